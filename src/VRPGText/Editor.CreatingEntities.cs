/*
 * An endless coroutine for the map editor's mouse handling: it highlights the entity under the
 * cursor in block mode and acts on left clicks. A click can place the chosen model at the traced
 * target point, drop a grid-snapped tile, or start a fill at a snapped grid cell. Between steps it
 * yields wait(n), so the scheduler runs other work in between. The local e carries the highlighted
 * entity from one pass to the next, so its normal material can be restored later. Each placed
 * model is added to current_Map_Object and to the undo list, and its record id is stored back on
 * the entity.
 */
using System;
using System.Windows.Forms;
using AcknexWrapper;
using static System.Math;
using static AcknexWrapper.ScheduleMethod;
using System.Collections.Generic;

namespace VRPGText
{
	public partial class Editor : System.Windows.Forms.Form
	{
		/// <summary>
		/// Never returns; every pass through the loop ends with a one-frame wait, and some branches
		/// wait longer before that.
		/// </summary>
		public IEnumerable<ScheduleMethod> createEntities()
		{
			// Declared outside the loop so the highlighted entity survives between passes; null
			// means nothing is highlighted.
			ENTITY e = null;
			while (true)
			{
				// Update the cursor's position
				EngVar.mouse_pos.x = EngVar.mouse_cursor.x;
				EngVar.mouse_pos.y = EngVar.mouse_cursor.y;
				// Wait until the cursor is inside the game window
				while (EngVar.mouse_cursor.x > EngVar.screen_size.x || EngVar.mouse_cursor.y > EngVar.screen_size.y || EngVar.mouse_cursor.x < 0 || EngVar.mouse_cursor.y < 0)
				{
					yield return wait(1);
				}
				if (blockMode)
				{
					// The ray end point is mouse_pos3d plus the mouse direction scaled to 4000
					// units, for example direction (0,1,0) from (10,0,0) gives (10,4000,0).
					mouse_click.vec_set(EngVar.mouse_dir3d);
					mouse_click.vec_normalize(4000.0);
					mouse_click.vec_add(EngVar.mouse_pos3d);
					ENTITY.c_ignore(2, 3, 0);
					// The entity hit by this trace is then read through EngVar.you.
					ENTITY.c_trace(EngVar.camera.xyz, mouse_click, 0);

					if (EngVar.you != null)
					{
						// A skill 22 value of 1 shows the selection material; only a value of 0
						// takes the highlight path below.
						if (EngVar.you.skills[22] == 1)
							EngVar.you.material = selectEntityPicture;

						if (EngVar.you.skills[22] == 0)
						{
							// Before highlighting a new entity, the previous one gets its normal
							// material back: normalMap_Mat when skill 21 is 1, otherwise a newly created
							// material.
							if (e != null)
							{
								if (e.skills[22] == 0)
								{
									if (e != EngVar.you)
									{
										if (e.skills[21] == 1)
										{
											e.material = normalMap_Mat;
										}
										else
										{
											e.material = AcknexWrapper.MATERIAL.mtl_create();
										}
									}
								}
							}
							// Entities whose name contains "x" are never marked, but the previous
							// one has already been restored by then.
							if (EngVar.you.skills[22] == 0 && !EngVar.you.str_for_entname().Contains("x"))
							{
								e = EngVar.you;
								e.material = markedEntityPicture;
							}
						}

					}
				}
				else
				{
					// On leaving block mode, the last highlight is restored once, and e is cleared
					// so it isn't restored again on the next pass.
					if (e != null)
					{
						if (e.skills[21] == 1)
						{
							e.material = normalMap_Mat;
						}
						else
						{
							e.material = AcknexWrapper.MATERIAL.mtl_create();
						}

						e = null;
					}
				}
				if (EngVar.mouse_left && !modelCreate && initializedMap && !fillEmptySpace_ON)
				{
					// When nothing is under the mouse, the fill name stays empty and the fill
					// height stays zero.
					fillEntity_Name = "";
					fillEntity_Z = 0;
					if (EngVar.mouse_ent != null)
					{
						fillEntity_Name = EngVar.mouse_ent.str_for_entname();
						fillEntity_Z = EngVar.mouse_ent.z;
					}

					mouse_click.vec_set(EngVar.mouse_dir3d);
					mouse_click.vec_normalize(4000.0);
					mouse_click.vec_add(EngVar.mouse_pos3d);
					// In block mode neither trace runs here; the tile branches below run their own
					// traces.
					if (ignoreEntities.Checked && !blockMode)
					{
						ENTITY.c_ignore(2, 3, 0);
						ENTITY.c_trace(EngVar.camera.xyz, mouse_click, 0);
					}
					else if (!ignoreEntities.Checked && !blockMode)
					{
						ENTITY.c_ignore(3, 0);
						ENTITY.c_trace(EngVar.camera.xyz, mouse_click, 0x200002);
					}

					// Placement happens five frames later and uses EngVar.target as left by the
					// trace.
					yield return wait(5);
					// Free model placement needs Place mode and none of these four tile boxes
					// checked.
					if (!blockMode && !flatCylinderTile.Checked && !CylinderTile.Checked && !flatCubeTile.Checked && !CubeTile.Checked && Place_Mode_checkBox.Checked)
					{
						entityCreationMode = true;
						// Skills 17 and 14 and, unless a random pan is chosen, the pan are copied
						// from flyingEntity.
						thisEntity = ENTITY.ent_create(modelToChoose, EngVar.target, click_and_move);
						thisEntity.FLAG2 = false;
						thisEntity.skills[17] = flyingEntity.skills[17];
						thisEntity.skills[14] = flyingEntity.skills[14];

						double scale;
						if (randomScale_Checkbox.Checked)
						{
							// A random scale lies between the two scale fields and is applied
							// equally on all three axes.
							scale = GetRandomNumber(Convert.ToDouble(entityScale.Value), Convert.ToDouble(entityMaxScale.Value));
							thisEntity.scale_xyz.vec_set(new Vector(scale, scale, scale));
						}
						else
						{
							scale = Convert.ToDouble(entityScale.Value);
							thisEntity.scale_xyz.vec_set(new Vector(scale, scale, scale));
						}

						double ent_pan = 0;

						if (ent_Pan.Checked)
						{
							ent_pan = GetRandomNumber(1, 360);
							thisEntity.pan = ent_pan;
						}
						else
						{
							thisEntity.pan = flyingEntity.pan;
							ent_pan = thisEntity.pan;
						}
						var tempVec = new vector();
						// The colour, light and player values are read through Invoke on the UI
						// thread, so they are in place before the record is added.
						entityRedVecTrack.Invoke(new Action(() =>
							tempVec.x = decimal.Parse(entityRedVecTrack.Value.ToString())
						));
						entityGreenVecTrack.Invoke(new Action(() =>
							tempVec.y = decimal.Parse(entityGreenVecTrack.Value.ToString())
						));
						entityBlueVecTrack.Invoke(new Action(() =>
							tempVec.z = decimal.Parse(entityBlueVecTrack.Value.ToString())
						));
						var tempLight = 0;
						entityBlueVecTrack.Invoke(new Action(() =>
							tempLight = Convert.ToInt32(entityLightrange_trackbar.Value)
						));
						// This runs on the UI thread before tempFlag is passed to addNewEntity.
						entity_Player.Invoke(new Action(copyPlayerFlag));
						current_Map_Object.addNewEntity(
							thisEntity.str_for_entfile(),
							lightRange_checkBox.Checked,
							changeOwnColor_checkBox.Checked,
							tempLight,
							new vector(tempVec.x, tempVec.y, tempVec.z),
							new vector((decimal)thisEntity.x, (decimal)thisEntity.y, (decimal)thisEntity.z),
							ent_pan, scale, tempFlag, selectedEvent);
						// The new record is taken as the last item in entityList; its undo entry
						// is marked "Create".
						entityUndoList.Add(current_Map_Object.entityList[current_Map_Object.entityList.Count - 1]);
						entityUndoList[entityUndoList.Count - 1].marked = "Create";

						// BeginInvoke queues the button update without waiting for the UI thread.
						entityUndo_button.BeginInvoke(new Action(() =>
						{
							entityUndo_button.Enabled = true;
						}));

						// Skill 18 links the engine entity to its map record through the record
						// id.
						thisEntity.skills[18] = current_Map_Object.entityList[current_Map_Object.entityList.Count - 1].id;

						entityCreationMode = false;
						// After a placement, the loop pauses ten frames before it can read the
						// button again.
						yield return wait(10);
					}
					if (blockMode && TextureNow != null && brushTiles)
					{
						if (!TextureNow.Equals(""))
						{
							ENTITY.c_ignore(2, 3, 0);
							ENTITY.c_trace(EngVar.mouse_pos3d, mouse_click, Flags.USE_POLYGON);
							// Snaps to a 128-unit grid: x=200 gives 1.5625, which rounds to 2 and
							// yields 256; x=192 gives exactly 1.5, which rounds away from zero to
							// 256, and -192 gives -256.
							var posX = Round(EngVar.target.x / 128, 0, MidpointRounding.AwayFromZero);
							var posY = Round(EngVar.target.y / 128, 0, MidpointRounding.AwayFromZero);
							// The first checked box in this order wins, and tileType records which
							// one it was.
							if (CubeTile.Checked)
							{
								tileType = 1;
								thisEntity = ENTITY.ent_create(yed_Ptr.returnPath() + "\\Maps\\Tiles\\Tile.mdl", new Vector(posX * 128, posY * 128, EngVar.target.z), block_Mode);
							}
							else if (flatCubeTile.Checked)
							{
								tileType = 2;
								ENTITY.ent_create(yed_Ptr.returnPath() + "\\Maps\\Tiles\\TileFlat.mdl", new Vector(posX * 128, posY * 128, EngVar.target.z), block_Mode);
							}
							else if (CylinderTile.Checked)
							{
								tileType = 3;
								ENTITY.ent_create(yed_Ptr.returnPath() + "\\Maps\\Tiles\\Cylinder.mdl", new Vector(posX * 128, posY * 128, EngVar.target.z), block_Mode);
							}
							else if (flatCylinderTile.Checked)
							{
								tileType = 4;
								ENTITY.ent_create(yed_Ptr.returnPath() + "\\Maps\\Tiles\\FlatCylinder.mdl", new Vector(posX * 128, posY * 128, EngVar.target.z), block_Mode);
							}
							else if (stepTile.Checked)
							{
								tileType = 5;
								// Step tiles snap to a 64-unit grid instead: x=100 gives 1.5625,
								// which rounds to 2 and yields 128.
								var posX2 = Round(EngVar.target.x / 64, 0, MidpointRounding.AwayFromZero);
								var posY2 = Round(EngVar.target.y / 64, 0, MidpointRounding.AwayFromZero);
								yield return wait(1);
								ENTITY.ent_create(yed_Ptr.returnPath() + "\\Maps\\Tiles\\Step.mdl", new Vector(posX2 * 64, posY2 * 64, EngVar.target.z), block_Mode);
							}
							else if (flatStepTile.Checked)
							{
								tileType = 6;
								var posX2 = Round(EngVar.target.x / 64, 0, MidpointRounding.AwayFromZero);
								var posY2 = Round(EngVar.target.y / 64, 0, MidpointRounding.AwayFromZero);

								ENTITY.ent_create(yed_Ptr.returnPath() + "\\Maps\\Tiles\\StepFlat.mdl", new Vector(posX2 * 64, posY2 * 64, EngVar.target.z), block_Mode);
							}
							else if (obstacleTile.Checked)
							{
								tileType = 7;
								ENTITY.ent_create(yed_Ptr.returnPath() + "\\Maps\\Tiles\\Obstacle.mdl", new Vector(posX * 128, posY * 128, EngVar.target.z), block_Mode);
							}
							yield return wait(2);
						}
					}
					else if (EngVar.mouse_ent != null && blockMode && TextureNow != null && !brushTiles)
					{
						if (!TextureNow.Equals(""))
						{
							// Fill mode traces a longer 5000-unit ray with a box. The hit height
							// becomes fillEntity_Z, and the target, snapped to the 128 grid in
							// cell units, is passed to fillEmptySpace.
							mouse_click.vec_set(EngVar.mouse_dir3d);
							mouse_click.vec_normalize(5000.0);
							mouse_click.vec_add(EngVar.mouse_pos3d);
							ENTITY.c_ignore(2, 3, 0);
							ENTITY.c_trace(EngVar.camera.xyz, mouse_click, Flags.USE_BOX);
							fillEntity_Z = EngVar.hit.z;
							var posX = Round(EngVar.target.x / 128, 0, MidpointRounding.AwayFromZero);
							var posY = Round(EngVar.target.y / 128, 0, MidpointRounding.AwayFromZero);
							fillEmptySpace(posX, posY);
						}
					}
				}
				// Without this yield the endless loop would never hand control back to the
				// scheduler.
				yield return wait(1);
			}
		}
	}
}
