/*
 * Undo and small editor actions written as iterators that return ScheduleMethod steps. Block and
 * entity undo pop the newest record from blockUndoList or entityUndoList, find the engine entity
 * tagged with the same id, drop its entry from current_Map_Object and remove it from the engine.
 * Tile undo instead recreates a tile from the newest block record. Button colors and enabled
 * states are changed through BeginInvoke, so the form's controls are touched on the thread that
 * owns them. EngVar.you is reused as the cursor that walks the engine's entity list, and the
 * camera rotation sets cameraIsRotating while it runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using MessageBox = System.Windows.Forms.MessageBox;
using AcknexWrapper;
using Vector = AcknexWrapper.Vector;
using Color = System.Drawing.Color;
using File = System.IO.File;

namespace VRPGText
{
    public partial class Editor : Form
    {

        /// <summary>
        /// Cdecl lets this delegate match a native function pointer that takes a source path and a
        /// target path; the strings use default marshalling.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void WMBSaver(string sourcePath, string targetPath);

        private delegate void saveEntityHndl();

        /// <summary>
        /// Removes the engine entity for the newest block undo record. The button turns Firebrick
        /// at the start and returns to the control color only once a match is removed. With an
        /// empty list or no matching entity it stays highlighted, and the record stays on the list.
        /// </summary>
        private IEnumerable<ScheduleMethod> Undoing()
        {
            undo_button.BeginInvoke(new Action(() => undo_button.BackColor = Color.Firebrick));
            if (blockUndoList.Count < 1) yield break;
            // The walk starts from the first engine entity. skills[19] == 3 marks the entities
            // this undo looks at, and skills[18] holds the id compared with the record.
            EngVar.you = ENTITY.ent_next(null);
            while (EngVar.you != null)
            {
                if (EngVar.you.skills[19] == 3)
                {
                    if (blockUndoList[blockUndoList.Count - 1].id == EngVar.you.skills[18])
                    {
                        // skills[22] == 1 is checked before removal, so a deselect is queued for
                        // an entity that is currently flagged; it goes through
                        // AddEventVoidThreadSafe rather than running inline.
                        if (EngVar.you.skills[22] == 1)
                        {
                            Scheduler.AddEventVoidThreadSafe(deselectEntityMethod);
                        }
                        // Only the first tile with the same id is removed. If none matches, the
                        // map list is left unchanged, but the undo record is still popped.
                        for (int i = 0; i < current_Map_Object.tileList.Count; i++)
                        {
                            if (current_Map_Object.tileList[i].id == blockUndoList[blockUndoList.Count - 1].id)
                            {
                                current_Map_Object.tileList.RemoveAt(i);
                                break;
                            }
                        }
                        blockUndoList.RemoveAt(blockUndoList.Count - 1);
                        undo_button.BeginInvoke(new Action(() => undo_button.BackColor = SystemColors.Control));
                        // The entity is hidden, purged and removed in this order. The break that
                        // follows ends the walk, so ent_next is never called with the removed
                        // entity.
                        EngVar.you.INVISIBLE = true;
                        EngVar.you.ent_purge();
                        EngVar.you.ent_remove();
                        break;
                    }
                }
                EngVar.you = ENTITY.ent_next(EngVar.you);
            }
        }

        /// <summary>
        /// Same walk as Undoing, but for skills[19] == 2, entityUndoList and entityList. Unlike
        /// Undoing, the color reset and enableEntityUndoIfAny are queued after the walk whether or
        /// not an entity matched; only an empty list leaves the button Firebrick.
        /// </summary>
        private IEnumerable<ScheduleMethod> UndoingEntity()
        {
            entityUndo_button.BeginInvoke(new Action(() =>  entityUndo_button.BackColor = Color.Firebrick));

            if (entityUndoList.Count < 1) yield break;
            EngVar.you = ENTITY.ent_next(null);
            while (EngVar.you != null)
            {
                if (EngVar.you.skills[19] == 2)
                {
                    if (entityUndoList[entityUndoList.Count - 1].id == EngVar.you.skills[18])
                    {
                        if (EngVar.you.skills[22] == 1)
                        {
                            Scheduler.AddEventVoidThreadSafe(deselectEntityMethod);
                        }
                        for (int i = 0; i < current_Map_Object.entityList.Count; i++)
                        {
                            if (current_Map_Object.entityList[i].id == entityUndoList[entityUndoList.Count - 1].id)
                            {
                                current_Map_Object.entityList.RemoveAt(i);
                                break;
                            }
                        }
                        entityUndoList.RemoveAt(entityUndoList.Count - 1);
                        EngVar.you.INVISIBLE = true;
                        EngVar.you.ent_purge();
                        EngVar.you.ent_remove();
                        break; 
                    }
                }
                EngVar.you = ENTITY.ent_next(EngVar.you);
            }

            entityUndo_button.BeginInvoke(new Action(() =>  entityUndo_button.BackColor = SystemColors.Control));
            // Both calls are queued on the same control, so they run in order: the color reset
            // first, then this one.
            entityUndo_button.BeginInvoke(new Action(enableEntityUndoIfAny));
        }

        /// <summary>
        /// Recreates the tile described by the newest block record, without searching existing
        /// entities, and holds the record in the shared tempTile field. block_Mode_Recreate is
        /// passed as the creation action. The model path is the returnPath result plus \Maps\Tiles\
        /// and a file chosen by tileType; for example, type 3 gives Cylinder.mdl at the record's
        /// position cast to double.
        /// </summary>
        private IEnumerable<ScheduleMethod> UndoingTile()
        {
            undo_button.BeginInvoke(new Action(() => undo_button.BackColor = Color.Firebrick));
            if (blockUndoList.Count < 1) yield break;
            tempTile = blockUndoList[blockUndoList.Count - 1];

            // Type 5 recreates Step.mdl, type 6 StepFlat.mdl. A type outside 1 to 7 creates nothing,
            // but its record is still popped below.
            if (tempTile.tileType == 1)
            {
                ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Tiles\" + "Tile.mdl", new Vector((double)tempTile.position.x, (double)tempTile.position.y, (double)tempTile.position.z), block_Mode_Recreate);
            }
            else if (tempTile.tileType == 2)
            {
                ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Tiles\" + "TileFlat.mdl", new Vector((double)tempTile.position.x, (double)tempTile.position.y, (double)tempTile.position.z), block_Mode_Recreate);
            }
            else if (tempTile.tileType == 3)
            {
                ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Tiles\" + "Cylinder.mdl", new Vector((double)tempTile.position.x, (double)tempTile.position.y, (double)tempTile.position.z), block_Mode_Recreate);
            }
            else if (tempTile.tileType == 4)
            {
                ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Tiles\" + "FlatCylinder.mdl", new Vector((double)tempTile.position.x, (double)tempTile.position.y, (double)tempTile.position.z), block_Mode_Recreate);
            }
            else if (tempTile.tileType == 5)
            {
                ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Tiles\" + "Step.mdl", new Vector((double)tempTile.position.x, (double)tempTile.position.y, (double)tempTile.position.z), block_Mode_Recreate);
            }
            else if (tempTile.tileType == 6)
            {
                ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Tiles\" + "StepFlat.mdl", new Vector((double)tempTile.position.x, (double)tempTile.position.y, (double)tempTile.position.z), block_Mode_Recreate);
            }
            else if (tempTile.tileType == 7)
            {
                ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Tiles\" + "Obstacle.mdl", new Vector((double)tempTile.position.x, (double)tempTile.position.y, (double)tempTile.position.z), block_Mode_Recreate);
            }

            // The record is popped whatever its type, and the button color is restored; an empty
            // list returns earlier and leaves the button Firebrick.
            blockUndoList.RemoveAt(blockUndoList.Count - 1);
            undo_button.BeginInvoke(new Action(() => undo_button.BackColor = SystemColors.Control));
        }

        /// <summary>
        /// Applies the invisible checkbox to skills[14] when selectedEntity does not read NONE. In
        /// place mode only flyingEntity changes. Outside place mode only tempEntity changes, and
        /// only if tempEntity_YRPGObject exists, so the engine skill, flags.invisible and the saved
        /// data stay in step.
        /// </summary>
        private IEnumerable<ScheduleMethod> EntFlags()
        {

            if (selectedEntity.Text != "NONE")
            {
                if (flyingEntity != null)
                {
                    if (Place_Mode_checkBox.Checked)
                    {
                        // With the invisible box clear and entityTranslucent checked, skills[14]
                        // keeps whatever value it had.
                        if (entityInvisible_CheckBox.Checked)
                            flyingEntity.skills[14] = 1;
                        else if (!entityTranslucent.Checked)
                            flyingEntity.skills[14] = 0;
                    }
                }
                if (tempEntity != null)
                {
                    if (!Place_Mode_checkBox.Checked)
                    {
                        if (entityInvisible_CheckBox.Checked)
                        {
                            if (tempEntity_YRPGObject != null)
                            {
                                tempEntity.skills[14] = 1;
                                tempEntity_YRPGObject.flags.invisible = 1;
                                // Saved right after both values change, so the stored object
                                // matches the engine entity.
                                saveTempEntity();
                            }
                        }
                        else if (!entityInvisible_CheckBox.Checked)
                        {
                            // This branch is reached whenever the box is clear, since its test is
                            // the negation of the check above.
                            if (tempEntity_YRPGObject != null)
                            {
                                tempEntity.skills[14] = 0;
                                tempEntity_YRPGObject.flags.invisible = 0;
                                saveTempEntity();
                            }
                        }
                    }
                }
            }
            // The invisible box is re-enabled on every path, including when nothing is selected.
            entityInvisible_CheckBox.BeginInvoke(new Action(enableInvisibleBox));
            // yield break makes this method an iterator even though it never waits.
            yield break;
        }

        /// <summary>
        /// Turns the camera 90 degrees in two 45-degree steps, one frame apart, with the button
        /// disabled and cameraIsRotating set for the duration; the loop runs for i = 0 and i = 45.
        /// </summary>
        private IEnumerable<ScheduleMethod> rotateCameraMethod()
        {
            rotateCamera_button.BeginInvoke(new Action(() => rotateCamera_button.Enabled = false));
            cameraIsRotating = true;
            for (int i = 0; i < 90; i += 45)
            {
                EngVar.camera.pan += 45;
                yield return ScheduleMethod.waitForFrames(1);
            }
            rotateCamera_button.BeginInvoke(new Action(() => rotateCamera_button.Enabled = true));
            // Any pan of 360 or more is reset to 0 rather than having 360 subtracted. From 270 the
            // pan goes 315, 360, then 0; from 300 it goes 345, 390, then 0.
            if (EngVar.camera.pan >= 360) EngVar.camera.pan = 0;
            cameraIsRotating = false;
            yield break;
        }
    }
}
