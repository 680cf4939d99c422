/*
 * Runs the map editor's engine side as one scheduler-driven iterator: a one-time setup, then a
 * loop that runs once per engine frame. The setup registers asset folders, reads shadow and shader
 * options from the ini, loads an empty level, points the camera straight down and fills the
 * texture dictionaries and thumbnail lists. Each pass of the loop then does several jobs in turn:
 * it makes the entity being placed follow the mouse, handles selecting and deleting with the
 * mouse, moves the camera, and nudges the selected entity. It also acts on the saveNow and loadNow
 * flags. Engine-side changes to a selected entity are mirrored into current_Map_Object through the
 * id in skills[18], so that saving writes the edited positions. UI controls are only touched
 * through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using AcknexWrapper;

namespace VRPGText
{
    public partial class Editor
    {
		/// <summary>
		/// Each yield of a ScheduleMethod hands control back to the Scheduler, which resumes the
		/// iterator later. Because of this the setup runs once, and the while loop keeps running
		/// until engine_frame stops returning 1. The loop keeps no state of its own between passes
		/// except traceEnd. Everything else it reads or changes lives in Editor fields such as
		/// tempEntity, flyingEntity, blockMode, saveNow, loadNow and current_Map_Object.
		/// </summary>
		public IEnumerable<ScheduleMethod> myMainMethod()
		{
            // These engine variables are set before any folder is added and before level_load, so
            // they are already in force when files start loading.
            EngVar.warn_level = 0;
			EngVar.tex_share = 1;
			// Each add_folder adds a search directory under the project path from yed_Ptr. Later
			// calls rely on this because they pass bare file names: effect_load("bump.fx"),
			// bmap_create("stone.png") and the texture names built below.
			EngFun.add_folder(yed_Ptr.returnPath() + "\\Models\\");
            EngFun.add_folder(yed_Ptr.returnPath() + "\\Models\\Skins\\");
            EngFun.add_folder(yed_Ptr.returnPath() + "\\Maps\\");
            EngFun.add_folder(yed_Ptr.returnPath() + "\\Maps\\Templates\\");
            EngFun.add_folder(yed_Ptr.returnPath() + "\\Maps\\Tiles\\");
            EngFun.add_folder(yed_Ptr.returnPath() + "\\Textures\\");
            EngFun.add_folder(yed_Ptr.returnPath() + "\\Textures\\Skymap\\");
            // These two folders are relative to the working directory, not to the project path.
            EngFun.add_folder(".\\code\\");
            EngFun.add_folder(".\\include\\");
            if (!ini.IniReadValue("Map Editor", "Shadow").Equals(""))
				EngVar.shadow_stencil = Convert.ToDouble(ini.IniReadValue("Map Editor", "Shadow"));

			else
				EngVar.shadow_stencil = 1;

			// Only the exact string "true" turns the blur on, because Equals is a case-sensitive
			// ordinal comparison. "True" or "1" leave it off.
			if (ini.IniReadValue("Map Editor", "Shadow_Blur").Equals("true"))
			{
				// blurStencil is a local variable, so this method keeps no reference to the
				// material after the block ends.
				MATERIAL blurStencil = MATERIAL.mtl_create();
				blurStencil.skill1 = EngFun.floatv(4);
				blurStencil.effect_load("st_stencilBlur.fx");
			}

			// shadow_lod is fixed at 0 and has no ini entry.
			EngVar.shadow_lod = 0;

			// Threshold follows the same rules as Shadow: an empty entry gives 50, and a
			// non-numeric entry throws.
			if (!ini.IniReadValue("Map Editor", "Threshold").Equals(""))
				EngVar.shadow_threshold = Convert.ToDouble(ini.IniReadValue("Map Editor", "Threshold"));
			else
				EngVar.shadow_threshold = 50;

			if (ini.IniReadValue("Map Editor", "Shader_NormalMap").Equals("true"))
			{
				// normalMap_Mat is not created here, so it has to exist already as a field. Only
				// its effect file is loaded.
				normalMap_Mat.effect_load("bump.fx");
			}

			if (ini.IniReadValue("Map Editor", "Shader_Gras").Equals("true"))
			{
				gras_Mat = MATERIAL.mtl_create();
			}
			gras_Mat.effect_load("animTree.fx");

			// fps_max caps the frame rate at 60, which also caps how often each key check below
			// can fire.
			EngVar.fps_max = 60;
			EngVar.sky_color.blue = 0;
			EngVar.sky_color.green = 0;
			EngVar.sky_color.blue = 0;
            // level_load(null) starts an empty world. The editor's map entities are then created
            // into it afterwards.
            EngFun.level_load(null);

            // current_Map_Object starts as an empty Editor_Object. The movement, delete and save
            // code below all read it.
            current_Map_Object = new Editor_Object();

			// The sun is reloaded after level_load, so it belongs to the newly loaded empty level.
			Sunlight.reloadSun();

			// The camera starts at height 150, looking straight down (tilt -90) with pan 0. Pan 0
			// matches rotateCamera 0, where W moves along +x.
			EngVar.camera.x = 0;
			EngVar.camera.y = 0;
			EngVar.camera.z = 150;
			EngVar.camera.pan = 0;
			EngVar.camera.tilt = -90;
			EngVar.camera.roll = 0;

			// mouse_range limits how far away mouse_ent can pick an entity. mouse_map sets
			// cursor_pcx as the pointer image.
			EngVar.mouse_range = 2000;
			EngVar.mouse_pointer = 2;
			EngVar.mouse_mode = 2;
			EngVar.mouse_map = cursor_pcx;
			// createEntities is queued through the thread-safe scheduler call because this method runs
			// on the engine side, not the UI thread.
			Scheduler.AddEventVoidThreadSafe(new EventVoid(createEntities));



			//Create the textures to work with
			BMAP_DICTIONARY = new Dictionary<string, BMAP>();
			// Both dictionaries are keyed by bare file name. Dictionary.Add throws if the same
			// name is added twice.
			BMAP_NORMAL_DICTIONARY = new Dictionary<string, BMAP>();

			// Every PNG in Textures is visited. A file not ending in "_n.png" gets a thumbnail, an
			// entry in both list views and a BMAP. Separately, if a file has a companion "_n.png",
			// that companion is loaded into BMAP_NORMAL_DICTIONARY.
			string[] allTextures = listFiles(yed_Ptr.returnPath() + "\\Textures\\", "*.png");
			foreach (string currentTexturePath in allTextures)
			{
				string s = currentTexturePath;
				// For example, "stone.png" takes this branch, while "stone_n.png" is skipped here
				// because it is treated as a normal map.
				if (!s.EndsWith("_n.png"))
				{
					//PREVIEW FILL
					Bitmap texture = new Bitmap(texture_width, texture_width);
					using (Graphics graph = Graphics.FromImage(texture))
					{
						// Backslashes are turned into forward slashes before the file is loaded
						// through Image.FromFile.
						graph.DrawImage(Image.FromFile(s.Replace('\\', '/')), new Rectangle(0, 0, texture.Width, texture.Height));
					}
					// The item added next uses i as its image index. The two stay in step only if
					// i equals the number of images already in imageList1 on entry, and i goes up
					// once per thumbnail added.
					imageList1.Images.Add(texture);
					// The text after the last backslash is the bare file name:
					// "C:\p\Textures\stone.png" gives "stone.png". The same name is used in
					// textureView, the sky list, the dictionary key and the bmap_create argument.
					textureView.Items.Add(s.Substring(s.LastIndexOf('\\') + 1, s.Length - s.LastIndexOf('\\') - 1), i);
					customSkin.textureSky_listView.Items.Add(s.Substring(s.LastIndexOf('\\') + 1, s.Length - s.LastIndexOf('\\') - 1), i);
					i++;
					// bmap_create gets only the bare name and finds the file through the search
					// folders added above.
					BMAP_DICTIONARY.Add(s.Substring(s.LastIndexOf('\\') + 1, s.Length - s.LastIndexOf('\\') - 1), BMAP.bmap_create(s.Substring(s.LastIndexOf('\\') + 1, s.Length - s.LastIndexOf('\\') - 1)));
				}
				// Cutting off the last four characters (".png") and appending "_n.png" builds the
				// companion name. For example, "...\stone.png" checks "...\stone_n.png".
				if (File.Exists(s.Substring(0, s.Length - 4) + "_n.png"))
				{
					string filename = s.Substring(s.LastIndexOf('\\') + 1, s.Length - s.LastIndexOf('\\') - 1);
					// The key keeps the "_n" suffix, so "stone.png" is stored under "stone_n.png".
					// Lookups therefore have to build that same suffixed name.
					BMAP_NORMAL_DICTIONARY.Add(filename.Substring(0, filename.Length - 4) + "_n.png", BMAP.bmap_create(filename.Substring(0, filename.Length - 4) + "_n.png"));
				}
			}
			// The grid-line texture is added by name after the loop. If a Textures file already
			// has this name, Add throws.
			BMAP_DICTIONARY.Add("YRPG_Template_Grid_Line.png", BMAP.bmap_create("YRPG_Template_Grid_Line.png"));
			// The sky dictionary is held on yed_Ptr and is rebuilt from scratch on every run.
			// Skymap textures get no thumbnail and no list entry.
			yed_Ptr.BMAP_SKY_DICTIONARY = new Dictionary<string, BMAP>();
			allTextures = listFiles(yed_Ptr.returnPath() + "\\Textures\\Skymap\\", "*.png");
			foreach (string currentTexturePath in allTextures)
			{
				string s = currentTexturePath;
				if (!s.EndsWith("_n.png"))
				{
					// Here too, "_n.png" files are skipped and keys are bare file names, resolved
					// through the Skymap search folder.
					yed_Ptr.BMAP_SKY_DICTIONARY.Add(s.Substring(s.LastIndexOf('\\') + 1, s.Length - s.LastIndexOf('\\') - 1), BMAP.bmap_create(s.Substring(s.LastIndexOf('\\') + 1, s.Length - s.LastIndexOf('\\') - 1)));
				}
			}
			// traceEnd is reused as the trace endpoint on every pass instead of creating a new
			// vector each frame.
			Vector traceEnd = new Vector();
			// The loop ends when engine_frame stops returning 1. Every path through the body
			// yields at least once, so the loop advances by frames rather than spinning.
			while (EngFun.engine_frame() == 1)
			{
				// Waiting at the top of each pass means input is read only after a frame has been
				// rendered.
				yield return ScheduleMethod.wait(1);
				// The entity being placed follows the cursor only while one exists, blockMode and
				// modelCreate are both off, and place mode is checked.
				if (flyingEntity != null && !blockMode && !modelCreate)
					if (Place_Mode_checkBox.Checked)
					{ 
					// When the cursor is outside the window (x or y below 1, or at or past the
					// screen size), the trace goes through the screen centre instead of the mouse.
					// On a 1024x768 screen that centre is (512, 384, 0), which vec_for_screen
					// turns into a world position for the camera.
					if (EngVar.mouse_cursor.x < 1 || EngVar.mouse_cursor.y < 1 || EngVar.mouse_cursor.x >= EngVar.screen_size.x || EngVar.mouse_cursor.y >= EngVar.screen_size.y){
						EngVar.you = flyingEntity;
						traceEnd.vec_set(new Vector(EngVar.screen_size.x / 2, EngVar.screen_size.y / 2, 0));
						traceEnd.vec_for_screen(EngVar.camera);
						// The checkbox chooses which groups c_ignore skips, using a 0-terminated
						// list of group numbers: groups 2 and 3 with trace mode 0, or only group 3
						// with the other mode.
						if (ignoreEntities.Checked)
						{
							AcknexWrapper.ENTITY.c_ignore(2, 3, 0);
							AcknexWrapper.ENTITY.c_trace(EngVar.camera.xyz, traceEnd, 0);
						}
						else
						{
							ENTITY.c_ignore(3, 0);
							ENTITY.c_trace(EngVar.camera.xyz, traceEnd, 2097154);
						}
						// The trace's hit point in EngVar.target becomes the entity's position.
						// Its pan is taken from entity_Rotation, which the R key changes in place
						// mode.
						flyingEntity.xyz.vec_set(EngVar.target);
						flyingEntity.pan = entity_Rotation;
							
					}
					else if ((EngVar.mouse_cursor.x > -1 || EngVar.mouse_cursor.y > -1) && (EngVar.mouse_cursor.x < EngVar.screen_size.x && EngVar.mouse_cursor.y < EngVar.screen_size.y))
					{
						// A temporary selection left over from block mode is deselected once, and
						// the flag is cleared so this happens only on the first pass.
						if (tempEntityFromBlockMode)
						{
							Scheduler.AddEventVoid(new EventVoid(deselectTempEntityMethod));
							tempEntityFromBlockMode = false;
						}
					// One more frame passes before the mouse ray is read for the trace.
					yield return ScheduleMethod.wait(1);
					// The endpoint is 4000 units along the mouse direction from the camera. For
					// example, a direction of (0,0,-1) with the camera at z 150 gives an endpoint
					// at z -3850.
					traceEnd.vec_set(EngVar.mouse_dir3d);
					traceEnd.vec_normalize(4000);
					traceEnd.vec_add(EngVar.camera.xyz);
					if (ignoreEntities.Checked)
					{
						AcknexWrapper.ENTITY.c_ignore(2, 3, 0);
						AcknexWrapper.ENTITY.c_trace(EngVar.camera.xyz, traceEnd, 0);
					}
					else
					{
						ENTITY.c_ignore(3, 0);
						ENTITY.c_trace(EngVar.camera.xyz, traceEnd, 2097154);
					}
					flyingEntity.xyz.vec_set(EngVar.target);
					flyingEntity.pan = entity_Rotation;
					}
				}
				// Selection is handled only outside place mode. It needs a right click without
				// left shift, over an entity with a live handle, while no entity is being read or
				// created.
				if (!Place_Mode_checkBox.Checked){
					//Selecting an existing entity
					if (!EngVar.key_shiftl && EngVar.mouse_right && EngVar.mouse_ent != null)
						if (!readEntityMode && !entityCreationMode)
							if (EngVar.mouse_ent.getIntPtr() != IntPtr.Zero)
							{
								// Only entities whose skills[19] is 2 or 3 are handled. Kind 2 is
								// matched against entityList through searchEntity, and kind 3
								// against tileList through searchTile, using skills[18] as the id.
								if (EngVar.mouse_ent.skills[19] == 2 || EngVar.mouse_ent.skills[19] == 3)
								{
									// The old selection is queued for deselection before the new
									// one is chosen.
									Scheduler.AddEventVoid(new EventVoid(deselectEntityMethod));
									// mouse_click is 6000 units along the mouse ray, starting from
									// mouse_pos3d.
									mouse_click.vec_set(EngVar.mouse_dir3d);
									mouse_click.vec_normalize(6000);
									mouse_click.vec_add(EngVar.mouse_pos3d);
									// tempEntity is reset, so a missed pick ends with nothing
									// selected. In block mode, an entity in group 1 under the
									// mouse is taken directly, without a trace.
									tempEntity = null;
									if (tempEntity == null && EngVar.mouse_ent.group == 1 && blockMode)
										tempEntity = EngVar.mouse_ent;
									if (tempEntity == null)
									{
										// Block mode ignores groups 2, 3 and 4 and takes the hit
										// entity. Otherwise groups 1, 3 and 4 are ignored and the
										// result is read from `you`, which c_trace sets to the
										// entity it hits.
										if (blockMode)
										{
											ENTITY.c_ignore(2, 3, 4, 0);
											ENTITY.c_trace(EngVar.camera.xyz, mouse_click, 0);
											tempEntity = EngVar.hit.entity;
										}
										else
										{
											ENTITY.c_ignore(1, 3, 4, 0);
											ENTITY.c_trace(EngVar.camera.xyz, mouse_click, 0);
											tempEntity = EngVar.you;
										}
									}
									// When nothing was hit, the selection and placement entity are
									// cleared and the entity panels are disabled. Each BeginInvoke
									// runs on the UI thread later, so this loop does not wait for
									// the controls to update.
									if (tempEntity == null)
									{
										whichEventForMapEditor.BeginInvoke((Action)(() =>
										{
											whichEventForMapEditor.SelectedIndex = -1;
										}));
										Scheduler.AddEventVoidThreadSafe(new EventVoid(removeFlyingEntityMethod));
										Scheduler.AddEventVoidThreadSafe(new EventVoid(deselectTempEntityMethod));
										entityLight_Groupbox.BeginInvoke((Action)(() =>
										{
											entityLight_Groupbox.Enabled = false;
										}));
										entityFlags_Group.BeginInvoke((Action)(() => 
										{ 
											entityFlags_Group.Enabled = false;
										}));
										ent_Pan.BeginInvoke((Action)(() =>
										{
											ent_Pan.Checked = false;
										}));
										entity_Scale.BeginInvoke((Action)(() =>
										{
											entity_Scale.Enabled = false;
										}));
										selectedEntity.BeginInvoke((Action)(() =>
										{
											selectedEntity.Text = "NONE";
										}));


										if (tempEntity_YRPGObject != null)
										{
											tempEntity_YRPGObject = null;
										}
									}

									// Entity data is read only when something was selected.
									// readEntityMode is cleared in both cases.
									if (tempEntity != null)
										Scheduler.AddEventVoidThreadSafe(new EventVoid(readyEntityData));
									readEntityMode = false;
								}
							}
				}
					//deleting an existing entity
					if (EngVar.key_shiftl && EngVar.key_del && selectedEntity.Text != "NONE" && !readEntityMode && EngVar.mouse_ent != null)
						if (EngVar.mouse_ent.getIntPtr() != IntPtr.Zero)
							if (EngVar.mouse_ent.skills[19] == 2 || EngVar.mouse_ent.skills[19] == 3)
							{
								// This walks every engine entity with ent_next, starting from
								// null. It removes each kind-2 entity whose file string equals the
								// selectedEntity text, which can be more than the one under the
								// mouse.
								EngVar.you = ENTITY.ent_next(null);
								while (EngVar.you != null)
								{
									ENTITY entityToRemove = null;
									if (EngVar.you.skills[19] == 2)
									{
										if (selectedEntity.Text == EngVar.you.str_for_entfile())
										{
											entityToRemove = EngVar.you;
										}
									}
									// The walk advances to the next entity before the current one
									// is removed, so ent_next is never called on an entity that
									// has already been removed.
									EngVar.you = ENTITY.ent_next(EngVar.you);
									if (entityToRemove != null)
									{
										// Each match is hidden and purged, then its record is
										// dropped from the map data by its skills[18] id, and only
										// then is the engine entity removed.
										entityToRemove.INVISIBLE = true;
										entityToRemove.ent_purge();
										removeEntity(entityToRemove.skills[18], current_Map_Object);
										entityToRemove.ent_remove();
									}
								}
							}


				// Key 0 reads the hit point through c_trace and passes it, rounded to whole 128-unit
				// cells, to fillEmptySpace. For example, target.x = 200 gives 200/128 = 1.5625,
				// which rounds to 2.
				if (EngVar.key_0)
				{
					Vector you = new Vector();
					mouse_click.vec_set(EngVar.mouse_dir3d);
					mouse_click.vec_normalize(4000);
					mouse_click.vec_add(EngVar.camera.xyz);
					// The trace runs 4000 units along the mouse ray, and its hit point lands in
					// EngVar.target for the rounding below.
					ENTITY.c_trace(EngVar.camera.xyz, mouse_click, 4112);

					double x = Math.Round((EngVar.target.x / 128), 0, MidpointRounding.AwayFromZero);
					double y = Math.Round((EngVar.target.y / 128), 0, MidpointRounding.AwayFromZero);
					fillEmptySpace(x, y);
					// The longer wait keeps a held 0 key from calling fillEmptySpace on every
					// frame.
					yield return ScheduleMethod.wait(20);
				}


				//CAMERA MOVEMENT
				if (EngVar.key_w && EngVar.key_shiftl)
				{
					// rotateCamera picks the world axis that W moves along: 0 is +x, 2 is -x, 1 is
					// +y and 3 is -y. Holding left shift uses map_MoveFast.
					if (rotateCamera == 0)
						EngVar.camera.x += Editor_Speed_Values.map_MoveFast;
					else if (rotateCamera == 2)
						EngVar.camera.x -= Editor_Speed_Values.map_MoveFast;
					else if (rotateCamera == 3)
						EngVar.camera.y -= Editor_Speed_Values.map_MoveFast;
					else if (rotateCamera == 1)
						EngVar.camera.y += Editor_Speed_Values.map_MoveFast;
				}
				else if (EngVar.key_w && !EngVar.key_shiftl)
				{
					if (rotateCamera == 0)
						EngVar.camera.x += Editor_Speed_Values.map_Move;
					else if (rotateCamera == 2)
						EngVar.camera.x -= Editor_Speed_Values.map_Move;
					else if (rotateCamera == 3)
						EngVar.camera.y -= Editor_Speed_Values.map_MoveFast;
					else if (rotateCamera == 1)
						EngVar.camera.y += Editor_Speed_Values.map_MoveFast;
				}

				// Home raises the tilt, and the result is clamped at 90. For example, a tilt of 85
				// plus a step of 10 gives 95, which is set back to 90.
				if (EngVar.key_home && EngVar.key_shiftl && EngVar.camera.tilt < 90)
				{
					EngVar.camera.tilt += Editor_Speed_Values.map_MoveFast;
					if (EngVar.camera.tilt > 90)
						EngVar.camera.tilt = 90;
				}
				else if (EngVar.key_home && EngVar.camera.tilt < 90)
				{
					EngVar.camera.tilt += Editor_Speed_Values.map_Move;
					if (EngVar.camera.tilt > 90)
						EngVar.camera.tilt = 90;
				}

				// End lowers the tilt, clamped at -90. The test against -91 still lets a tilt of
				// exactly -90 pass, but the clamp keeps it there.
				if (EngVar.key_end && EngVar.key_shiftl && EngVar.camera.tilt > -91)
				{
					EngVar.camera.tilt -= Editor_Speed_Values.map_MoveFast;
					if (EngVar.camera.tilt < -90)
						EngVar.camera.tilt = -90;
				}
				else if (EngVar.key_end && EngVar.camera.tilt > -91)
				{
					EngVar.camera.tilt -= Editor_Speed_Values.map_Move;
					if (EngVar.camera.tilt < -90)
						EngVar.camera.tilt = -90;
				}

				// S moves opposite to W for each rotateCamera value.
				if (EngVar.key_s && EngVar.key_shiftl)
				{
					if (rotateCamera == 0)
					EngVar.camera.x -= Editor_Speed_Values.map_MoveFast;
					else if (rotateCamera == 2)
						EngVar.camera.x += Editor_Speed_Values.map_MoveFast;
					else if (rotateCamera == 3)
						EngVar.camera.y += Editor_Speed_Values.map_MoveFast;
					else if (rotateCamera == 1)
						EngVar.camera.y -= Editor_Speed_Values.map_MoveFast;
				}
				else if (EngVar.key_s && !EngVar.key_shiftl)
				{
					if (rotateCamera == 0)
						EngVar.camera.x -= Editor_Speed_Values.map_Move;
					else if (rotateCamera == 2)
						EngVar.camera.x += Editor_Speed_Values.map_Move;
					else if (rotateCamera == 3)
						EngVar.camera.y += Editor_Speed_Values.map_MoveFast;
					else if (rotateCamera == 1)
						EngVar.camera.y -= Editor_Speed_Values.map_MoveFast;
				}

				// A moves sideways: 0 is +y, 2 is -y, 3 is +x and 1 is -x. D moves the opposite
				// way.
				if (EngVar.key_a && EngVar.key_shiftl)
				{
					if (rotateCamera == 0)
					EngVar.camera.y += Editor_Speed_Values.map_MoveFast;
					else if (rotateCamera == 2)
						EngVar.camera.y -= Editor_Speed_Values.map_MoveFast;
					else if (rotateCamera == 3)
						EngVar.camera.x += Editor_Speed_Values.map_MoveFast;
					else if (rotateCamera == 1)
						EngVar.camera.x -= Editor_Speed_Values.map_MoveFast;
				}
				else if (EngVar.key_a && !EngVar.key_shiftl)
				{
					if (rotateCamera == 0)
						EngVar.camera.y += Editor_Speed_Values.map_Move;
					else if (rotateCamera == 2)
						EngVar.camera.y -= Editor_Speed_Values.map_Move;
					else if (rotateCamera == 3)
						EngVar.camera.x += Editor_Speed_Values.map_MoveFast;
					else if (rotateCamera == 1)
						EngVar.camera.x -= Editor_Speed_Values.map_MoveFast;
				}

				if (EngVar.key_d && EngVar.key_shiftl)
				{
					if (rotateCamera == 0)
					EngVar.camera.y -= Editor_Speed_Values.map_MoveFast;
					else if (rotateCamera == 2)
						EngVar.camera.y += Editor_Speed_Values.map_MoveFast;
					else if (rotateCamera == 3)
						EngVar.camera.x -= Editor_Speed_Values.map_MoveFast;
					else if (rotateCamera == 1)
						EngVar.camera.x += Editor_Speed_Values.map_MoveFast;
				}
				else if (EngVar.key_d && !EngVar.key_shiftl)
				{
					if (rotateCamera == 0)
						EngVar.camera.y -= Editor_Speed_Values.map_Move;
					else if (rotateCamera == 2)
						EngVar.camera.y += Editor_Speed_Values.map_Move;
					else if (rotateCamera == 1)
						EngVar.camera.x += Editor_Speed_Values.map_Move;
					else if (rotateCamera == 3)
						EngVar.camera.x -= Editor_Speed_Values.map_MoveFast;
				}

				// PgUp and PgDn use right shift for the fast step, while W, A, S, D, Home and End
				// use left shift.
				if (EngVar.key_pgdn && EngVar.key_shiftr)
				{
					EngVar.camera.z -= Editor_Speed_Values.map_LiftFast;
				}
				else if (EngVar.key_pgdn && !EngVar.key_shiftr)
				{
					EngVar.camera.z -= Editor_Speed_Values.map_Lift;
				}

				if (EngVar.key_pgup && EngVar.key_shiftr)
				{
					EngVar.camera.z += Editor_Speed_Values.map_LiftFast;
				}
				else if (EngVar.key_pgup && !EngVar.key_shiftr)
				{
					EngVar.camera.z += Editor_Speed_Values.map_Lift;
				}

				// The mouse wheel change in mickey.z is added straight to the camera height.
				if (EngVar.mickey.z != 0)
				{
					EngVar.camera.z += EngVar.mickey.z;
				}

				//ENTITY MOVEMENT
				if (tempEntity != null && !Place_Mode_checkBox.Checked)
				{
					// Every nudge changes both the engine entity and its map record, found by the
					// skills[18] id: searchEntity for kind 2, searchTile for kind 3. This keeps
					// the saved position equal to the one on screen. The step is cast to decimal
					// because the record's position uses decimal. Plus raises the entity and slash
					// lowers it, with right shift for the fast step.
					if (EngVar.key_plus && tempEntity != null && EngVar.key_shiftr)
					{
						this.tempEntity.z += Editor_Speed_Values.ent_LiftFast;
						if (tempEntity.skills[19] == 2)
							searchEntity(tempEntity.skills[18], current_Map_Object).position.z += (decimal)Editor_Speed_Values.ent_LiftFast;
						if (tempEntity.skills[19] == 3)
							searchTile(tempEntity.skills[18], current_Map_Object).position.z += (decimal)Editor_Speed_Values.ent_LiftFast;
					}

					else if (EngVar.key_plus && tempEntity != null && !EngVar.key_shiftr)
					{
						this.tempEntity.z += Editor_Speed_Values.ent_Lift;
						if (tempEntity.skills[19] == 2)
							searchEntity(tempEntity.skills[18], current_Map_Object).position.z += (decimal)Editor_Speed_Values.ent_Lift;
						if (tempEntity.skills[19] == 3)
							searchTile(tempEntity.skills[18], current_Map_Object).position.z += (decimal)Editor_Speed_Values.ent_Lift;
					}
					if (EngVar.key_slash && tempEntity != null && EngVar.key_shiftr)
					{
						this.tempEntity.z -= Editor_Speed_Values.ent_LiftFast;
						if (tempEntity.skills[19] == 2)
							searchEntity(tempEntity.skills[18], current_Map_Object).position.z -= (decimal)Editor_Speed_Values.ent_LiftFast;
						if (tempEntity.skills[19] == 3)
							searchTile(tempEntity.skills[18], current_Map_Object).position.z -= (decimal)Editor_Speed_Values.ent_LiftFast;
					}

					else if (EngVar.key_slash && tempEntity != null && !EngVar.key_shiftr)
					{
						this.tempEntity.z -= Editor_Speed_Values.ent_Lift;
						if (tempEntity.skills[19] == 2)
							searchEntity(tempEntity.skills[18], current_Map_Object).position.z -= (decimal)Editor_Speed_Values.ent_Lift;
						if (tempEntity.skills[19] == 3)
							searchTile(tempEntity.skills[18], current_Map_Object).position.z -= (decimal)Editor_Speed_Values.ent_Lift;
					}

					// The arrow keys follow rotateCamera in the same way as the camera does. Up is
					// +x for 0, +y for 1, -x for 2 and -y for 3, and Down is the reverse. For
					// example, with rotateCamera 1, Up and an ent_Push of 8 add 8 to tempEntity.y
					// and to the record's position.y.
					if (EngVar.key_cuu && tempEntity != null && EngVar.key_shiftr)
					{
						if (rotateCamera == 0)
						{
							tempEntity.x += Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.x += (decimal)Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.x += (decimal)Editor_Speed_Values.ent_PushFast;
						}

						if (rotateCamera == 1)
						{
							tempEntity.y += Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.y += (decimal)Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.y += (decimal)Editor_Speed_Values.ent_PushFast;
						}

						if (rotateCamera == 2)
						{

							tempEntity.x -= Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.x -= (decimal)Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.x -= (decimal)Editor_Speed_Values.ent_PushFast;
						}

						if (rotateCamera == 3)
						{
							tempEntity.y -= Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.y -= (decimal)Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.y -= (decimal)Editor_Speed_Values.ent_PushFast;
						}
					}

					else if (EngVar.key_cuu && tempEntity != null && !EngVar.key_shiftr)
					{
						if (rotateCamera == 0)
						{
							tempEntity.x += Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.x += (decimal)Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.x += (decimal)Editor_Speed_Values.ent_Push;
						}

						if (rotateCamera == 1)
						{
							tempEntity.y += Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.y += (decimal)Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.y += (decimal)Editor_Speed_Values.ent_Push;
						}

						if (rotateCamera == 2)
						{

							tempEntity.x -= Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.x -= (decimal)Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.x -= (decimal)Editor_Speed_Values.ent_Push;
						}

						if (rotateCamera == 3)
						{
							tempEntity.y -= Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.y -= (decimal)Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.y -= (decimal)Editor_Speed_Values.ent_Push;
						}
					}

					if (EngVar.key_cud && tempEntity != null && EngVar.key_shiftr)
					{
						if (rotateCamera == 0)
						{
							tempEntity.x -= Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.x -= (decimal)Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.x -= (decimal)Editor_Speed_Values.ent_PushFast;
						}

						if (rotateCamera == 1)
						{
							tempEntity.y -= Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.y -= (decimal)Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.y -= (decimal)Editor_Speed_Values.ent_PushFast;
						}

						if (rotateCamera == 2)
						{

							tempEntity.x += Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.x += (decimal)Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.x += (decimal)Editor_Speed_Values.ent_PushFast;
						}

						if (rotateCamera == 3)
						{
							tempEntity.y += Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.y += (decimal)Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.y += (decimal)Editor_Speed_Values.ent_PushFast;
						}
					}

					else if (EngVar.key_cud && tempEntity != null && !EngVar.key_shiftr)
					{
						if (rotateCamera == 0)
						{
							tempEntity.x -= Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.x -= (decimal)Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.x -= (decimal)Editor_Speed_Values.ent_Push;
						}

						if (rotateCamera == 1)
						{
							tempEntity.y -= Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.y -= (decimal)Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.y -= (decimal)Editor_Speed_Values.ent_Push;
						}

						if (rotateCamera == 2)
						{

							tempEntity.x += Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.x += (decimal)Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.x += (decimal)Editor_Speed_Values.ent_Push;
						}

						if (rotateCamera == 3)
						{
							tempEntity.y += Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.y += (decimal)Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.y += (decimal)Editor_Speed_Values.ent_Push;
						}
					}

					// Left is +y for 0, -x for 1, -y for 2 and +x for 3. Right, below, is the
					// reverse.
					if (EngVar.key_cul && tempEntity != null && EngVar.key_shiftr)
					{
						if (rotateCamera == 0)
						{
							tempEntity.y += Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.y += (decimal)Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.y += (decimal)Editor_Speed_Values.ent_PushFast;
						}

						if (rotateCamera == 1)
						{
							tempEntity.x -= Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.x -= (decimal)Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.x -= (decimal)Editor_Speed_Values.ent_PushFast;
						}

						if (rotateCamera == 2)
						{

							tempEntity.y -= Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.y -= (decimal)Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.y -= (decimal)Editor_Speed_Values.ent_PushFast;
						}

						if (rotateCamera == 3)
						{
							tempEntity.x += Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.x += (decimal)Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.x += (decimal)Editor_Speed_Values.ent_PushFast;
						}
					}

					else if (EngVar.key_cul && tempEntity != null && !EngVar.key_shiftr)
					{
						if (rotateCamera == 0)
						{
							tempEntity.y += Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.y += (decimal)Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.y += (decimal)Editor_Speed_Values.ent_Push;
						}

						if (rotateCamera == 1)
						{
							tempEntity.x -= Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.x -= (decimal)Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.x -= (decimal)Editor_Speed_Values.ent_Push;
						}

						if (rotateCamera == 2)
						{

							tempEntity.y -= Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.y -= (decimal)Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.y -= (decimal)Editor_Speed_Values.ent_Push;
						}

						if (rotateCamera == 3)
						{
							tempEntity.x += Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.x += (decimal)Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.x += (decimal)Editor_Speed_Values.ent_Push;
						}
					}


					if (EngVar.key_cur && tempEntity != null && EngVar.key_shiftr)
					{
						if (rotateCamera == 0)
						{
							tempEntity.y -= Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.y -= (decimal)Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.y -= (decimal)Editor_Speed_Values.ent_PushFast;
						}

						if (rotateCamera == 1)
						{
							tempEntity.x += Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.x += (decimal)Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.x += (decimal)Editor_Speed_Values.ent_PushFast;
						}

						if (rotateCamera == 2)
						{
							tempEntity.y += Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.y += (decimal)Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.y += (decimal)Editor_Speed_Values.ent_PushFast;
						}

						if (rotateCamera == 3)
						{
							tempEntity.x -= Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.x -= (decimal)Editor_Speed_Values.ent_PushFast;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.x -= (decimal)Editor_Speed_Values.ent_PushFast;
						}
					}

					else if (EngVar.key_cur && tempEntity != null && !EngVar.key_shiftr)
					{
						if (rotateCamera == 0)
						{
							tempEntity.y -= Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.y -= (decimal)Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.y -= (decimal)Editor_Speed_Values.ent_Push;
						}

						if (rotateCamera == 1)
						{
							tempEntity.x += Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.x += (decimal)Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.x += (decimal)Editor_Speed_Values.ent_Push;
						}

						if (rotateCamera == 2)
						{
							tempEntity.y += Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.y += (decimal)Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.y += (decimal)Editor_Speed_Values.ent_Push;
						}

						if (rotateCamera == 3)
						{
							tempEntity.x -= Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 2)
								searchEntity(tempEntity.skills[18], current_Map_Object).position.x -= (decimal)Editor_Speed_Values.ent_Push;
							if (tempEntity.skills[19] == 3)
								searchTile(tempEntity.skills[18], current_Map_Object).position.x -= (decimal)Editor_Speed_Values.ent_Push;
						}
					}

					// R lowers the pan of the entity and of its record by the same amount. Here,
					// unlike the arrow keys, the fast step uses left shift.
					if (EngVar.key_r && tempEntity != null && EngVar.key_shiftl)
					{
						tempEntity.pan -= Editor_Speed_Values.ent_PanFast;
						if (tempEntity.skills[19] == 2)
							searchEntity(tempEntity.skills[18], current_Map_Object).pan -= Editor_Speed_Values.ent_PanFast;
						if (tempEntity.skills[19] == 3)
							searchTile(tempEntity.skills[18], current_Map_Object).pan -= Editor_Speed_Values.ent_PanFast;
					}

					else if (EngVar.key_r && tempEntity != null && !EngVar.key_shiftl)
					{
						tempEntity.pan -= Editor_Speed_Values.ent_Pan;
						if (tempEntity.skills[19] == 2)
							searchEntity(tempEntity.skills[18], current_Map_Object).pan -= Editor_Speed_Values.ent_Pan;
						if (tempEntity.skills[19] == 3)
							searchTile(tempEntity.skills[18], current_Map_Object).pan -= Editor_Speed_Values.ent_Pan;
					}

					//Delete temp entity
					if (EngVar.key_del && tempEntity != null && activateDelOption && !readEntityMode && !EngVar.mouse_right && tempEntity.getIntPtr() != IntPtr.Zero)
					{

						// A kind-2 entity is deleted only outside block mode. Its record goes into
						// entityUndoList marked "Delete", and the undo button is enabled, before
						// it is removed from the map data.
						if (tempEntity.skills[19] == 2 && !blockMode)
						{
							for (int i = 0; i < current_Map_Object.entityList.Count; i++)
							{
								if (current_Map_Object.entityList[i].id == tempEntity.skills[18])
								{
									entityUndoList.Add(current_Map_Object.entityList[i]);
									entityUndoList[entityUndoList.Count - 1].marked = "Delete";
									this.entityUndo_button.BeginInvoke((Action)(() =>
									{
										this.entityUndo_button.Enabled = true;
									}));
									// The order is: drop the record, hide and purge the entity,
									// wait a frame, remove it, wait a frame, then queue the
									// deselection and reset the entity panels.
									removeEntity(tempEntity.skills[18], current_Map_Object);
									tempEntity.INVISIBLE = true;
									tempEntity.ent_purge();
									yield return ScheduleMethod.waitForFrames(1);
									tempEntity.ent_remove();
									yield return ScheduleMethod.waitForFrames(1);
									Scheduler.AddEventVoidThreadSafe(new EventVoid(deselectTempEntityMethod));
									selectedEntity.BeginInvoke((Action)(() =>
									{
										selectedEntity.Text = "NONE";
									}));
									entityLight_Groupbox.BeginInvoke((Action)(() =>
									{
										entityLight_Groupbox.Enabled = false;
									}));
									entityFlags_Group.BeginInvoke((Action)(() =>
									{
										this.entityFlags_Group.Enabled = false;
									}));
									entity_Scale.BeginInvoke((Action)(() =>
									{
										entity_Scale.Enabled = false;
									}));
									ent_Pan.BeginInvoke((Action)(() =>
									{
										ent_Pan.Checked = false;
									}));
									entityMaxScale.BeginInvoke((Action)(() =>
									{
										entityMaxScale.Value = 1;
									}));
									lightRange_checkBox.BeginInvoke((Action)(() =>
									{
										lightRange_checkBox.Checked = false;
									}));
									changeOwnColor_checkBox.BeginInvoke((Action)(() =>
									{
										changeOwnColor_checkBox.Checked = false;
									}));
									lightRange_GroupBox.BeginInvoke((Action)(() =>
									{
										lightRange_GroupBox.Enabled = false;
									}));
									color_GroupBox.BeginInvoke((Action)(() =>
									{
										color_GroupBox.Enabled = false;
									}));
									// Clearing activateDelOption stops a held Del key from
									// deleting again until the flag is set once more.
									activateDelOption = false;
								}
							}
							yield return ScheduleMethod.wait(1);
						}

						else if (tempEntity.skills[19] == 3 && blockMode && tempEntity != null && activateDelOption && !readEntityMode && !EngVar.mouse_right && tempEntity.getIntPtr() != IntPtr.Zero)
							for (int i = 0; i < current_Map_Object.tileList.Count; i++)
							{
								// A kind-3 tile is deleted only in block mode. It gets the same
								// undo treatment as entities, through blockUndoList and
								// undo_button, and is removed with removeExistingTile by its
								// integer id.
								if (current_Map_Object.tileList[i].id == tempEntity.skills[18])
								{
									blockUndoList.Add(current_Map_Object.tileList[i]);
									blockUndoList[blockUndoList.Count - 1].marked = "Delete";
									this.undo_button.BeginInvoke((Action)(() =>
									{
										this.undo_button.Enabled = true;
									}));
									current_Map_Object.removeExistingTile(Convert.ToInt32(tempEntity.skills[18]));
									tempEntity.INVISIBLE = true;
									tempEntity.ent_purge();
									yield return ScheduleMethod.waitForFrames(1);
									tempEntity.ent_remove();
									yield return ScheduleMethod.waitForFrames(1);
									Scheduler.AddEventVoidThreadSafe(new EventVoid(deselectTempEntityMethod));
									// Setting i to the list count ends the for loop after the
									// first tile that matches.
									i = current_Map_Object.tileList.Count;
									activateDelOption = false;
									yield return ScheduleMethod.wait(1);
								}
							}

						// Every pass that handles Del waits longer before the next pass.
						yield return ScheduleMethod.wait(10);
					}
				}
				else
				{
					// In place mode the keys move the placement entity along fixed world axes,
					// ignoring rotateCamera. No map record is touched, because this entity is not
					// in current_Map_Object.
					if (flyingEntity != null && Place_Mode_checkBox.Checked)
					{
						if (EngVar.key_plus && flyingEntity != null && EngVar.key_shiftr)
							flyingEntity.z += Editor_Speed_Values.ent_LiftFast;
						else if (EngVar.key_plus && flyingEntity != null)
							flyingEntity.z += Editor_Speed_Values.ent_Lift;

						if (EngVar.key_slash && flyingEntity != null && EngVar.key_shiftr)
							flyingEntity.z -= Editor_Speed_Values.ent_LiftFast;
						else if (EngVar.key_slash && flyingEntity != null)
							flyingEntity.z -= Editor_Speed_Values.ent_Lift;

						if (EngVar.key_cuu && flyingEntity != null && EngVar.key_shiftr)
							flyingEntity.x += Editor_Speed_Values.ent_PushFast;
						else if (EngVar.key_cuu && flyingEntity != null)
							flyingEntity.x += Editor_Speed_Values.ent_Push;

						if (EngVar.key_cud && flyingEntity != null && EngVar.key_shiftr)
							flyingEntity.x -= Editor_Speed_Values.ent_PushFast;
						else if (EngVar.key_cud && flyingEntity != null)
							flyingEntity.x -= Editor_Speed_Values.ent_Push;

						if (EngVar.key_cul && flyingEntity != null && EngVar.key_shiftr)
							flyingEntity.y += Editor_Speed_Values.ent_PushFast;
						else if (EngVar.key_cul && flyingEntity != null)
							flyingEntity.y += Editor_Speed_Values.ent_Push;

						if (EngVar.key_cur && flyingEntity != null && EngVar.key_shiftr)
							flyingEntity.y -= Editor_Speed_Values.ent_PushFast;
						else if (EngVar.key_cur && flyingEntity != null)
							flyingEntity.y -= Editor_Speed_Values.ent_Push;

						// R changes entity_Rotation as well as the pan, because the follow code
						// above sets the pan from entity_Rotation on every pass. Changing only the
						// pan would be lost on the next pass.
						if (EngVar.key_r && flyingEntity != null && EngVar.key_shiftr)
							entity_Rotation -= Editor_Speed_Values.ent_PanFast;
						else if (EngVar.key_r && flyingEntity != null)
							entity_Rotation -= Editor_Speed_Values.ent_Pan;

						if (EngVar.key_r && flyingEntity != null && EngVar.key_shiftr)
							flyingEntity.pan -= Editor_Speed_Values.ent_PanFast;
						else if (EngVar.key_r && flyingEntity != null)
							flyingEntity.pan -= Editor_Speed_Values.ent_Pan;
					}
				}
					

				// Saving first promotes each stashed temp_ file: for example, Maps\temp_town.ymp
				// is read, written out as Maps\town.ymp, and then deleted. The open map is written
				// only if its .ymp file already exists.
				if (saveNow)
				{
					foreach (string mapName in allMaps)
					{
						if (File.Exists(yed_Ptr.returnPath() + "\\Maps\\temp_" + mapName + ".ymp"))
						{
							ymap opener = DeserializeXmlToYMAP(yed_Ptr.returnPath() + "\\Maps\\temp_" + mapName + ".ymp");

							SerializeYMAPToXML(opener, yed_Ptr.returnPath() + "\\Maps\\" + mapName + ".ymp");

							File.Delete(yed_Ptr.returnPath() + "\\Maps\\temp_" + mapName + ".ymp");

						}

					}


					if (current_Map_Object != null)
						if (File.Exists(yed_Ptr.returnPath() + "\\Maps\\" + current_Map_Object.mapDesignation + ".ymp"))
						{
							ymap saving = new ymap();
							saving.Editor_Object_Save = current_Map_Object;

							SerializeYMAPToXML(saving, yed_Ptr.returnPath() + "\\Maps\\" + current_Map_Object.mapDesignation + ".ymp");
						}

					// The project file saves the options, the speed values and the map list under
					// the project title. The texture script and options are written next, and the
					// flag is cleared last, so all of this happens once per request.
					yedMainObject.Editor_Options_Save = YRPGMap_Options;
					yedMainObject.Editor_Speed_Values_Save = Editor_Speed_Values;
					yedMainObject.YMAP_LIST = allMaps;
					SerializeYEDToXML(yedMainObject, yed_Ptr.returnPath() + "\\Maps\\" + justProjectTitle() + ".yed");
					writeTextureScript();
					saveOptions();
					saveNow = false;
				}

				if (loadNow)
				{
					// Loading clears the block undo list and disables the undo button and the
					// place-mode panel, so nothing from the previous map can be undone onto the
					// next one.
					blockUndoList.Clear();
					this.undo_button.BeginInvoke((Action)(() =>
					{
						this.undo_button.Enabled = false;
					}));
					PlaceMode_GroupBox.BeginInvoke((Action)(() =>
					{
						PlaceMode_GroupBox.Enabled = false;
					}));
					loadNow = false;
					
					// initializedMap is set as soon as a load starts, before the selected map has
					// been read.
					initializedMap = true;

					// The open map is stashed in temp_<designation>.ymp, which the save branch
					// later promotes to the real map file. A null or empty designation skips the
					// stash.
					if (current_Map_Object != null)
						if (current_Map_Object.mapDesignation != null)
							if (!current_Map_Object.mapDesignation.Equals(""))
							{
								ymap saving = new ymap();
								saving.Editor_Object_Save = current_Map_Object;

								SerializeYMAPToXML(saving, yed_Ptr.returnPath() + "\\Maps\\temp_" + saving.Editor_Object_Save.mapDesignation + ".ymp");
							}

					// Clearing the current map makes the saving code skip the open-map write until
					// a new map is selected. loadSelectedMap reads the selected map before the selection is
					// cleared below.
					current_Map_Object = null;
					mapTree.BeginInvoke(new Action(loadSelectedMap));
					mapTree.BeginInvoke((Action)(() =>
					{
						mapTree.SelectedNode = null;
					}));
					mapTree.BeginInvoke((Action)(() =>
					{
						mapTree.ExpandAll();
					}));
				}

				// This wait ends every pass, so each iteration of the loop lasts at least one
				// frame.
				yield return ScheduleMethod.wait(1);
			}

			// Once the engine stops producing frames, the iterator yields one last time and then
			// finishes.
			yield return ScheduleMethod.wait(1);
		}



    }
}
