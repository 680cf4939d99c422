/*
 * Rebuilds and edits the engine scene for the map editor through AcknexWrapper, driven by
 * coroutines marked [SchedulerMethod] that yield ScheduleMethod.wait to hand frames back to the
 * scheduler. The methods walk engine entities with ENTITY.ent_next, starting from null and using
 * the shared EngVar.you as the cursor, so only one such walk can be in progress at a time. Map
 * data comes from current_Map_Object, which the load routine turns into tile, model, sky and
 * ground entities. Fields such as tempTile, tempEnt and tempEntity hold the record of the current
 * pass while its entity is created. Form controls are changed only through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml.Serialization;
using AcknexWrapper;
using System.Collections;
using System.Linq.Expressions;

namespace VRPGText
{
	public partial class Editor : Form
	{
		/// <summary>
		/// Copies skyLevel from yed_Ptr and, only when skyEntity is set, adds it to the height of
		/// every entity named ENVITUBE.MDL, compared without case. The shift is relative, so two
		/// runs with skyLevel 50 move a sky at z 200 first to 250 and then to 300.
		/// </summary>
		[SchedulerMethod]
		public IEnumerable<ScheduleMethod> adjustSkyLevel()
		{
			skyLevel = yed_Ptr.skyLevel;
			if (skyEntity != null)
			{
				EngVar.you = ENTITY.ent_next(null);
				while (EngVar.you != null)
				{
					if (EngVar.you.str_for_entname().Equals("ENVITUBE.MDL", StringComparison.OrdinalIgnoreCase))
					{
						EngVar.you.z = EngVar.you.z + skyLevel;
						if (current_Map_Object != null)
						{
							// The new height is stored in the map's sky attributes, which the load
							// routine uses to place a newly created sky.
							current_Map_Object.skyAttributes.position_z_Sky = EngVar.you.z;
						}
					}
					EngVar.you = ENTITY.ent_next(EngVar.you);
				}
			}
			yield return ScheduleMethod.wait(1);
		}

		/// <summary>
		/// Tears down every engine entity, then rebuilds the scene from current_Map_Object: fog,
		/// tiles, models, sky and ground. It finishes by re-enabling the load controls.
		/// </summary>
		[SchedulerMethod]
		private IEnumerable<ScheduleMethod> loadMap()
		{
			// loadProcess starts at 0, is raised by one after the ground step and is then set to
			// 100 at the end.
			loadProcess = 0;
			i = 0;

			// Every entity that has a file is hidden before teardown, so the old scene disappears
			// at once.
			EngVar.you = ENTITY.ent_next(null);
			List<IntPtr> ents_existing = new List<IntPtr>();
			while (EngVar.you != null)
			{
				if (EngVar.you.str_for_entfile() != null)
				{
					EngVar.you.INVISIBLE = true;
				}
				EngVar.you = ENTITY.ent_next(EngVar.you);
			}
			// Tool windows are hidden through BeginInvoke so each change runs on that window's own
			// thread.
			if (Fog.Visible == true)
			{
				Fog.BeginInvoke(new Action(hideFogWindow));
			}
			if (Editor_Sky.Visible == true)
			{
				Editor_Sky.BeginInvoke(new Action(hideSkyWindow));
			}
			if (Sunlight.Visible == true)
			{
				Sunlight.BeginInvoke(new Action(hideSunlightWindow));
			}
			if (EntityPosition.Visible == true)
			{
				EntityPosition.BeginInvoke(new Action(hideEntityPositionWindow));
			}
			if (Editor_Speed.Visible == true)
			{
				Fog.BeginInvoke(new Action(() =>
				{
					Editor_Speed.Visible = false;
				}));
			}
			// Both arrays and entityContainer are indexed by id - 1, so ids count from 1. Every
			// tile id must lie from 1 to dataAmount, and every entity id from 1 to entityAmount,
			// or the copy loops throw. With tile ids 1, 3 and 4 and a dataAmount of 4, slot 1
			// keeps "" and false.
			int dataAmount = findLatestID(0, current_Map_Object);
			int entityAmount = findLatestIDEntity(0, current_Map_Object);
			bool[] normalMap = new bool[dataAmount];
			string[] tileStringArray = new string[dataAmount];

			//info: List represents a container that can dynamically grow in size, and it is also easy to access; otherwise, an array could be used
			List<Editor_Entity> entityContainer = new List<Editor_Entity>();

			i = 0;
			while (i < dataAmount)
			{
				tileStringArray[i] = "";
				normalMap[i] = false;
				i++;
			}
			i = 0;

			// Placeholder entries with id -1 fill the list so the copy loop below can write to any
			// slot by its id.
			while (i < entityAmount)
			{
				entityContainer.Add(new Editor_Entity(-1));
				i++;
			}
			foreach (Editor_Tile tile in current_Map_Object.tileList)
			{
				tileStringArray[tile.id - 1] = tile.picture;
				normalMap[tile.id - 1] = tile.normalMap;
			}

			// Sorts the map's own entity list by id, ascending and in place, so the creation loop
			// further down also runs in id order.
			current_Map_Object.entityList.Sort(delegate (Editor_Entity x, Editor_Entity y)
			{
				return x.id.CompareTo(y.id);
			});

			/*
			 * Add latest Entity
			 * 
			 */
			foreach (Editor_Entity tempEnt in current_Map_Object.entityList)
			{
				entityContainer[tempEnt.id - 1].id = tempEnt.id;
				entityContainer[tempEnt.id - 1].lightStrength = tempEnt.lightStrength;
				entityContainer[tempEnt.id - 1].lightRange_Value.x = tempEnt.lightRange_Value.x;
				entityContainer[tempEnt.id - 1].lightRange_Value.y = tempEnt.lightRange_Value.y;
				entityContainer[tempEnt.id - 1].lightRange_Value.z = tempEnt.lightRange_Value.z;
				entityContainer[tempEnt.id - 1].position = tempEnt.position;
			}
			EngVar.tex_share = 1;

			/*
			 * Purges all entities, so that the Array won't have to handle reoccurring files of the
			 * same path.
			 * 
			 */
			EngVar.you = ENTITY.ent_next(null);
			// Removes every remaining entity. It first purges the bitmap of skin 1 and clears the
			// material.
			while (EngVar.you != null)
			{
				ENTITY you = EngVar.you;
				// The iterator is moved on before the current entity is removed.
				EngVar.you = ENTITY.ent_next(you);
				if (you.ent_getskin(1) != null)
					you.ent_getskin(1).bmap_purge();
				you.material = null;
				you.ent_remove();
			}
			skyEntity = null;
			groundEntity = null;
			// One frame passes between removal and the level cache handling.
			yield return ScheduleMethod.wait(1);
			// The loop body runs at most once; a break ends it early for an empty map and also at
			// its end.
			while (true)
			{
				// A level marked by an earlier load is freed and replaced by an empty one. A
				// non-empty map marks the level again below, so each mark is freed by the next
				// load.
				if (marked_cache)
				{
					EngFun.level_free();
					EngFun.level_load(null);
					marked_cache = false;
				}
				ents_existing.Clear();
				ents_existing = null;
				yield return ScheduleMethod.wait(1);
				// A map designated "Empty" ends the load here, with the scene cleared.
				if (current_Map_Object.mapDesignation.Equals("Empty"))
				{
					break;
				}
				if (!marked_cache)
				{
					EngFun.level_mark();
					marked_cache = true;
				}
				// A fog colour above 0 turns fog on with the map's begin and end distances. Zero
				// or a negative value sets the fog colour to 0.
				if (current_Map_Object.fog_Color > 0)
				{
					EngVar.fog_color = current_Map_Object.fog_Color;
					EngVar.camera.fog_start = current_Map_Object.fog_Begin;
					EngVar.camera.fog_end = current_Map_Object.fog_End;
				}
				else
				{
					EngVar.fog_color = 0;
				}
				if (skyEntity != null)
				{
					skyEntity.INVISIBLE = true;
					if (skyEntity.ent_getskin(1) != null)
						skyEntity.ent_getskin(1).bmap_purge();
					skyEntity.ent_purge();
					skyEntity.ent_remove();
					skyEntity.ptr_remove();
				}
				if (groundEntity != null)
				{
					groundEntity.INVISIBLE = true;
					if (groundEntity.ent_getskin(1) != null)
						groundEntity.ent_getskin(1).bmap_purge();
					groundEntity.ent_purge();
					groundEntity.ent_remove();
					groundEntity.ptr_remove();
				}
				// Tile types 1 to 7 each create one model from Maps\Tiles with the block_Mode_Load
				// event. A tile of any other type creates nothing.
				foreach (Editor_Tile tile in current_Map_Object.tileList)
				{
					tempTile = tile;
					if (tile.tileType == 1)
					{
						ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Tiles\Tile.mdl", new Vector((double)tile.position.x + 0, (double)tile.position.y + 0, (double)tile.position.z),
						new EventIntPtr(block_Mode_Load));
					}
					else if (tile.tileType == 2)
					{
						ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Tiles\TileFlat.mdl", new Vector((double)tile.position.x + 0, (double)tile.position.y + 0, (double)tile.position.z),
						new EventIntPtr(block_Mode_Load));
					}
					else if (tile.tileType == 3)
					{
						ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Tiles\Cylinder.mdl", new Vector((double)tile.position.x + 0, (double)tile.position.y + 0, (double)tile.position.z),
						new EventIntPtr(block_Mode_Load));
					}
					else if (tile.tileType == 4)
					{
						ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Tiles\FlatCylinder.mdl", new Vector((double)tile.position.x + 0, (double)tile.position.y + 0, (double)tile.position.z),
						new EventIntPtr(block_Mode_Load));
					}
					else if (tile.tileType == 5)
					{
						ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Tiles\Step.mdl", new Vector((double)tile.position.x + 0, (double)tile.position.y + 0, (double)tile.position.z),
						new EventIntPtr(block_Mode_Load));
					}
					else if (tile.tileType == 6)
					{
						ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Tiles\StepFlat.mdl", new Vector((double)tile.position.x + 0, (double)tile.position.y + 0, (double)tile.position.z),
						new EventIntPtr(block_Mode_Load));
					}
					else if (tile.tileType == 7)
					{
						ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Tiles\Obstacle.mdl", new Vector((double)tile.position.x + 0, (double)tile.position.y + 0, (double)tile.position.z),
						new EventIntPtr(block_Mode_Load));
					}
				}
				tempTile = null;
				foreach (Editor_Entity currentEnt in current_Map_Object.entityList)
				{
					// tempEnt is read by the LoadMapEntity event of the created entity, so
					// it has to point at the current record first.
					tempEnt = currentEnt;
					if (File.Exists(yed_Ptr.returnPath() + @"\Models\" + tempEnt.model))
					{
						tempEntity = ENTITY.ent_create(tempEnt.model, new Vector((double)currentEnt.position.x + 0, (double)currentEnt.position.y + 0, (double)currentEnt.position.z),
						new EventIntPtr(LoadMapEntity));
					}
					else
					{
						// A model missing from the Models folder produces an error box and skips
						// only that entity; the loop goes on with the next record.
						MessageBox.Show("There was a problem during the loading process. The model with the name " + tempEnt.model + " was not found within the model folder. The affected Entity was not loaded.", "Loading Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				currentMap = mapToChoose;

				BeginInvoke(new Action(showMapTitle));
				// The camera is reset to look straight down (tilt -90) from 1000 units above the
				// origin.
				EngVar.camera.x = 0;
				EngVar.camera.y = 0;
				EngVar.camera.z = 1000;
				EngVar.camera.pan = 0;
				EngVar.camera.tilt = -90;
				EngVar.camera.roll = 0;
				bool checkForSky = false;
				bool checkForGround = false;
				// Scans the new scene for a sky entity, matched without case, and for a ground
				// grid, matched by exact, case-sensitive name.
				EngVar.you = ENTITY.ent_next(null);
				while (EngVar.you != null)
				{
					if (EngVar.you.str_for_entname().Equals("ENVITUBE.MDL", StringComparison.OrdinalIgnoreCase))
					{
						checkForSky = true;
						skyEntity = EngVar.you;
						if (current_Map_Object.skyTexture != "")
						{
						}
					}
					else if (EngVar.you.str_for_entname().Equals("8x8.mdl") ||
						EngVar.you.str_for_entname().Equals("16x16.mdl") ||
						EngVar.you.str_for_entname().Equals("32x32.mdl") ||
						EngVar.you.str_for_entname().Equals("64x64.mdl"))
					{
						checkForGround = true;
					}
					EngVar.you = ENTITY.ent_next(EngVar.you);
				}
				if (!checkForSky)
				{
					// A sky is created only when none was found. It is placed at the stored sky
					// height and scaled evenly.
					skyEntity = ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Templates\EnviTube.mdl", new Vector(0, 0, current_Map_Object.skyAttributes.position_z_Sky), new EventIntPtr(sky_Mode));
					skyEntity.scale_x = current_Map_Object.skyAttributes.scale_Sky;
					skyEntity.scale_y = current_Map_Object.skyAttributes.scale_Sky;
					skyEntity.scale_z = current_Map_Object.skyAttributes.scale_Sky;

					// The sky's visibility follows the hide-sky checkbox, unless a texture is set
					// and noSky is false. In that case the texture is applied, the sky stays
					// visible and the checkbox is unticked. With the box ticked and texture_Sky
					// empty, the sky is invisible.
					bool hideSky = Editor_Sky.hideSky_checkBox.Checked;
					if (!current_Map_Object.skyAttributes.texture_Sky.Equals("") && !current_Map_Object.skyAttributes.noSky)
					{
						BMAP skin = BMAP.bmap_create(current_Map_Object.skyAttributes.texture_Sky);
						skyEntity.ent_setskin(skin, 1);
						hideSky = false;
						BeginInvoke(new Action(() =>
						{
							Editor_Sky.hideSky_checkBox.Checked = false;
						}));
					}
					if (hideSky)
					{
						skyEntity.INVISIBLE = true;
					}
				}
				yield return ScheduleMethod.wait(1);
				// With no ground found and a size other than "Custom", a grid model is chosen by
				// the size string "8", "16", "32" or "64". It gets a fresh material, group 4, the
				// grid-line skin and skills[19] set to 1.
				if (!checkForGround && current_Map_Object.size.Equals("Custom") == false)
				{
					if (current_Map_Object.size.Equals("8"))
					{
						groundEntity = ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Templates\8x8.mdl", new Vector(), null);

					}
					if (current_Map_Object.size.Equals("16"))
					{
						groundEntity = ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Templates\16x16.mdl", new Vector(), null);
					}
					if (current_Map_Object.size.Equals("32"))
					{
						groundEntity = ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Templates\32x32.mdl", new Vector(), null);
					}
					if (current_Map_Object.size.Equals("64"))
					{
						groundEntity = ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Templates\64x64.mdl", new Vector(), null);
					}
					groundEntity.material = MATERIAL.mtl_create();
					groundEntity.group = 4;
					groundEntity.ent_setskin(BMAP_DICTIONARY["YRPG_Template_Grid_Line.png"], 1);
					groundEntity.skills[19] = 1;
				}
				else
				{
					// Otherwise, one flat tile per stored grid line is created at height 0 with
					// the create_tempGround event.
					foreach (Editor_Grid gridLine in current_Map_Object.gridLine)
					{
						ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Tiles\TileFlat.mdl", new Vector((double)gridLine.position.x + 0, (double)gridLine.position.y + 0, 0),
						new EventIntPtr(create_tempGround));
					}
				}
				loadProcess++;
				Sunlight.reloadSun();
				normalMap = null;
				tileStringArray = null;
				entityContainer.Clear();
				loadProcess = 100;
				// Five frames pass before ground is set to true and the controls are re-enabled.
				yield return ScheduleMethod.wait(5);
				current_Map_Object.ground = true;
				// The combined delegate runs enableLoadButton, enableMapTree and
				// enablePlaceModeGroup, in that order, on button3's thread.
				button3.BeginInvoke(new Action(enableLoadButton) + enableMapTree + enablePlaceModeGroup);
				yield return ScheduleMethod.wait(1);
				break;
			}
		}

		/// <summary>
		/// Walks the entities for one with skills[17] equal to 1, the player flag that togglePlayer
		/// writes. On the first hit it clears checkEntitiesForHeroes and stops the walk.
		/// </summary>
		[SchedulerMethod]
		private IEnumerable<ScheduleMethod> checkForHeroes()
		{
			EngVar.you = ENTITY.ent_next(null);
			while (EngVar.you != null)
			{
				if (EngVar.you.skills[17] == 1)
				{
					found = true;
					checkEntitiesForHeroes = false;
					break;
				}
				EngVar.you = ENTITY.ent_next(EngVar.you);
			}
			found = false;
			yield return ScheduleMethod.wait(1);
		}

		/// <summary>
		/// Writes the player checkbox state to skills[17] when the selection label is not "NONE".
		/// In place mode the write goes to flyingEntity. Otherwise it goes to tempEntity and, if
		/// present, to its flags.player, which saveTempEntity then stores.
		/// </summary>
		[SchedulerMethod]
		private IEnumerable<ScheduleMethod> togglePlayer()
		{
			if (selectedEntity.Text != "NONE")
			{
				if (flyingEntity != null && Place_Mode_checkBox.Checked == true)
				{
					if (entity_Player.Checked)
						flyingEntity.skills[17] = 1;
					else if (!entity_Player.Checked)
						flyingEntity.skills[17] = 0;
				}

				if (tempEntity != null && Place_Mode_checkBox.Checked == false)
				{
					if (entity_Player.Checked)
					{
						tempEntity.skills[17] = 1;
						if (tempEntity_YRPGObject != null)
						{
							tempEntity_YRPGObject.flags.player = 1;
							saveTempEntity();
						}
					}
					else if (!entity_Player.Checked)
					{
						tempEntity.skills[17] = 0;
						if (tempEntity_YRPGObject != null)
						{
							tempEntity_YRPGObject.flags.player = 0;
							saveTempEntity();
						}
					}
				}
			}

			// The checkbox is re-enabled in every case, including when nothing is selected.
			entity_Player.BeginInvoke(new Action(enablePlayerBox));
			yield break;
		}

		/// <summary>
		/// Applies the waving-grass checkbox to tempEntity, outside place mode only.
		/// </summary>
		[SchedulerMethod]
		private IEnumerable<ScheduleMethod> toggleWavingGras()
		{
			if (selectedEntity.Text != "NONE")
			{
				if (flyingEntity != null && Place_Mode_checkBox.Checked == true)
				{
					if (ent_WavingGras_checkBox.Checked)
					{
					}
					else if (!ent_WavingGras_checkBox.Checked)
					{
					}
				}
				if (tempEntity != null && Place_Mode_checkBox.Checked == false)
				{
					// Turning grass on sets skills[16] to 1, sets skills 41 to 44 to 50 through
					// floatv and assigns gras_Mat. The flag is mirrored into flags.gras and saved.
					if (ent_WavingGras_checkBox.Checked)
					{
						tempEntity.skills[16] = 1;
						tempEntity.raw_skill41 = EngFun.floatv(50);
						tempEntity.raw_skill42 = EngFun.floatv(50);
						tempEntity.raw_skill43 = EngFun.floatv(50);
						tempEntity.raw_skill44 = EngFun.floatv(50);
						tempEntity.material = gras_Mat;
						if (tempEntity_YRPGObject != null)
						{
							tempEntity_YRPGObject.flags.gras = 1;
							saveTempEntity();
						}
					}
					else if (!ent_WavingGras_checkBox.Checked)
					{
						// Turning grass off resets skills[16] and gives the entity a new material.
						// Skills 41 to 44 keep their values.
						tempEntity.skills[16] = 0;
						tempEntity.material = MATERIAL.mtl_create();
						if (tempEntity_YRPGObject != null)
						{
							tempEntity_YRPGObject.flags.gras = 0;
							saveTempEntity();
						}
					}
				}
			}
			// The grass checkbox is re-enabled whatever branch ran.
			ent_WavingGras_checkBox.BeginInvoke(new Action(enableWavingGrasBox));
			yield break;
		}
	}
}
