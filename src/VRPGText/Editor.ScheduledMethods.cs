/*
 * Scheduler coroutines for the Editor form: each method is an iterator of ScheduleMethod steps,
 * where yielding ScheduleMethod.wait(n) pauses it and yield break ends it. They share the form's
 * fields: flyingEntity (the place-mode entity), tempEntity and tempEntity_YRPGObject (the selected
 * entity and its stored data), skyEntity and current_Map_Object. The flag toggles copy a checkbox
 * state onto an engine entity, save the selected one, and then re-enable their checkbox on the UI
 * thread. Model swaps that hit an AccessViolationException queue a new run of themselves instead
 * of finishing.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AcknexWrapper;

#endregion

namespace VRPGText
{
    public partial class Editor : Form
    {
        #region Scheduled Methods

        //scheduled method to switch the bright flag of the placed or selected entity
        public IEnumerable<ScheduleMethod> entityBrightMethod()
        {
            // When the selection label reads "NONE" no flag is changed, but the checkbox is still
            // re-enabled below.
            if (selectedEntity.Text != "NONE")
            {
                // In place mode only the flying entity changes and nothing is saved.
                if (flyingEntity != null && Place_Mode_checkBox.Checked)
                {
                    if (entityBright.Checked)
                        flyingEntity.BRIGHT = true;
                    else if (!entityBright.Checked)
                        flyingEntity.BRIGHT = false;
                }
                // Outside place mode the selected entity changes, and its stored flag becomes 1 or
                // 0 and is saved only if it has a backing object.
                if (tempEntity != null && !Place_Mode_checkBox.Checked)
                {
                    if (entityBright.Checked)
                    {
                        tempEntity.BRIGHT = true;
                        if (tempEntity_YRPGObject != null)
                        {
                            tempEntity_YRPGObject.flags.bright = 1;
                            saveTempEntity();
                        }
                    }
                    else if (!entityBright.Checked)
                    {
                        tempEntity.BRIGHT = false;
                        if (tempEntity_YRPGObject != null)
                        {
                            tempEntity_YRPGObject.flags.bright = 0;
                            saveTempEntity();
                        }
                    }
                }
            }
            // BeginInvoke queues enableBrightBox on the checkbox's owning thread without blocking
            // this coroutine, and this runs whichever branch was taken.
            entityBright.BeginInvoke(new Action(enableBrightBox));

            // The whole toggle finishes in the first step with no wait.
            yield break;
        }

        //scheduled method to switch the shadow flag of the placed or selected entity
        public IEnumerable<ScheduleMethod> entityShadowMethod()
        {
            // Same logic as entityBrightMethod, applied to the SHADOW flag and flags.shadow.
            if (selectedEntity.Text != "NONE")
            {
                if (flyingEntity != null && Place_Mode_checkBox.Checked)
                {
                    if (entityShadow.Checked)
                        flyingEntity.SHADOW = true;
                    else if (!entityShadow.Checked)
                        flyingEntity.SHADOW = false;
                }
                if (tempEntity != null && !Place_Mode_checkBox.Checked)
                {
                    if (entityShadow.Checked)
                    {
                        tempEntity.SHADOW = true;
                        if (tempEntity_YRPGObject != null)
                        {
                            tempEntity_YRPGObject.flags.shadow = 1;
                            saveTempEntity();
                        }
                    }
                    else if (!entityShadow.Checked)
                    {
                        tempEntity.SHADOW = false;
                        if (tempEntity_YRPGObject != null)
                        {
                            tempEntity_YRPGObject.flags.shadow = 0;
                            saveTempEntity();
                        }
                    }
                }
            }
            // Re-enables the shadow checkbox on its UI thread, even when nothing was selected.
            entityShadow.BeginInvoke(new Action(enableShadowBox));

            yield break;
        }

        //scheduled method to create a ground entity
        public IEnumerable<ScheduleMethod> createSelectableGround()
        {
            // Loads the 8x8 template model from the Maps\Templates folder under yed_Ptr's path,
            // with a default Vector and no event handler.
            groundEntity = ENTITY.ent_create(yed_Ptr.returnPath() + "\\Maps\\Templates\\8x8.mdl", new Vector(),
                null);

            yield return ScheduleMethod.wait(1);
        }

        public IEnumerable<ScheduleMethod> updateEntityVersionMethod()
        {
            // Only waits one step and changes nothing.
            yield return ScheduleMethod.wait(1);
        }

        //scheduled method to create the entity that follows the mouse with the chosen model
        public IEnumerable<ScheduleMethod> changeFlyingEntityModelMethod()
        {
            // Waits one step before touching any entity.
            yield return ScheduleMethod.wait(1);

            modelCreate = true;
            // modelCreate is set just above, so this branch is always entered.
            if (modelCreate)
            {
                if (flyingEntity == null && Place_Mode_checkBox.Checked)
                {
                    try
                    {
                        // The new entity is created at EngVar.target with click_and_move as its
                        // event, then scaled uniformly on all three axes by entityScale.
                        flyingEntity = ENTITY.ent_create(modelToChoose, EngVar.target, new EventIntPtr(click_and_move));
                        flyingEntity.scale_xyz.vec_set(new Vector(Convert.ToDouble(entityScale.Value),
                            Convert.ToDouble(entityScale.Value), Convert.ToDouble(entityScale.Value)));
                    }
                    catch (AccessViolationException)
                    {
                        // A new run of this method is queued and this one ends, so modelCreate
                        // stays true and the model list is not re-enabled until a later run gets
                        // through.
                        Scheduler.AddEventVoid(new EventVoid(changeFlyingEntityModelMethod));
                        yield break;
                    }
                    modelCreate = false;
                }
                else if (flyingEntity != null && Place_Mode_checkBox.Checked)
                {
                    try
                    {
                        // The old entity is hidden, purged, removed and its pointer released
                        // before a replacement is made.
                        flyingEntity.INVISIBLE = true;
                        flyingEntity.ent_purge();
                        flyingEntity.ent_remove();
                        flyingEntity.ptr_remove();
                        // A bare entity of the new model, with no position or event, is created
                        // and torn down the same way before the final one is created.
                        flyingEntity = ENTITY.ent_create(modelToChoose, null, null);
                        flyingEntity.INVISIBLE = true;
                        flyingEntity.ent_purge();
                        flyingEntity.ent_remove();
                        flyingEntity.ptr_remove();
                        flyingEntity = ENTITY.ent_create(modelToChoose, EngVar.target, new EventIntPtr(click_and_move));
                        flyingEntity.scale_xyz.vec_set(new Vector(Convert.ToDouble(entityScale.Value),
                            Convert.ToDouble(entityScale.Value), Convert.ToDouble(entityScale.Value)));
                    }
                    catch (AccessViolationException)
                    {
                        Scheduler.AddEventVoid(new EventVoid(changeFlyingEntityModelMethod));
                        yield break;
                    }
                    modelCreate = false;
                }
            }
            // Reached only when no exception cut the run short, and re-enables the model list on
            // its UI thread.
            listBox1.BeginInvoke(new Action(enableModelList));
        }

        //scheduled method to embed the engine window and set the video size
        public IEnumerable<ScheduleMethod> embedEngineWindowMethod()
        {
            // The video size is set only after a 60-step wait that follows embedding, using the
            // embedded window's current width and height.
            EmbedWindow();
            yield return ScheduleMethod.wait(60);
            EngFun.video_set(engine_Window.Width, engine_Window.Height, 0, 0);
        }

        //scheduled method to remove the entity that follows the mouse
        public IEnumerable<ScheduleMethod> removeFlyingEntityMethod()
        {
            // The entity is hidden, purged and removed, but the flyingEntity field keeps its
            // reference.
            if (flyingEntity != null)
            {
                flyingEntity.INVISIBLE = true;
                flyingEntity.ent_purge();
                flyingEntity.ent_remove();
            }

            yield return ScheduleMethod.wait(1);
        }

        //scheduled method to deselect the selected entity
        public IEnumerable<ScheduleMethod> deselectTempEntityMethod()
        {
            // Deselection runs as its own scheduled event, while the selection is reset at once to
            // DummyEntity with no backing object, so later flag toggles do not save.
            Scheduler.AddEventVoid(new EventVoid(deselectEntityMethod));
            tempEntity = DummyEntity;
            tempEntity_YRPGObject = null;

            yield return ScheduleMethod.wait(1);
        }

        //scheduled method to scale the sky down
        public IEnumerable<ScheduleMethod> skyScaleDownMethod()
        {
            // The step is read again from yed_Ptr on every call, and each axis is reduced by it,
            // so a scale of 1 with a step of 0.1 becomes 0.9; nothing stops it from reaching zero
            // or below.
            skyScale = yed_Ptr.skyScale;
            if (skyEntity != null)
            {
                skyEntity.scale_x -= skyScale;
                skyEntity.scale_y -= skyScale;
                skyEntity.scale_z -= skyScale;
                if (current_Map_Object != null)
                {
                    // Only scale_x is stored, because the three axes always change by the same
                    // amount.
                    current_Map_Object.skyAttributes.scale_Sky = skyEntity.scale_x;
                }
            }

            yield return ScheduleMethod.wait(1);
        }

        //scheduled method to scale the sky up
        public IEnumerable<ScheduleMethod> skyScaleUpMethod()
        {
            // Adds the step to every axis, so a scale of 1 with a step of 0.1 becomes 1.1.
            skyScale = yed_Ptr.skyScale;
            if (skyEntity != null)
            {
                skyEntity.scale_x += skyScale;
                skyEntity.scale_y += skyScale;
                skyEntity.scale_z += skyScale;
                if (current_Map_Object != null)
                {
                    current_Map_Object.skyAttributes.scale_Sky = skyEntity.scale_x;
                }
            }

            yield return ScheduleMethod.wait(1);
        }

        //scheduled method to move the sky down
        public IEnumerable<ScheduleMethod> skyLevelDownMethod()
        {
            // skyEntity only acts as a guard here: the loop walks every engine entity through the
            // shared EngVar.you pointer and lowers each one whose file name matches ENVITUBE.MDL,
            // ignoring case.
            skyLevel = yed_Ptr.skyLevel;
            if (skyEntity != null)
            {
                EngVar.you = ENTITY.ent_next(null);
                while (EngVar.you != null)
                {
                    if (EngVar.you.str_for_entname().Equals("ENVITUBE.MDL", StringComparison.OrdinalIgnoreCase))
                    {
                        EngVar.you.z -= skyLevel;
                        if (current_Map_Object != null)
                        {
                            // With several matches, the stored height is that of the last one
                            // visited.
                            current_Map_Object.skyAttributes.position_z_Sky = EngVar.you.z;
                        }
                    }
                    // Advances the walk, and the loop stops once ent_next returns null.
                    EngVar.you = ENTITY.ent_next(EngVar.you);
                }
            }

            yield return ScheduleMethod.wait(1);
        }

        #endregion
    }
}
