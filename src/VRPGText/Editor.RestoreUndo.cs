/*
 * Applies stored settings to engine entities through the ENTITY wrapper. Each method takes a raw
 * pointer and sets flags, light, scale, pan and skills; it draws those values from a different
 * source: the newest undo record, the entity form's checkboxes, or the shared tempEnt record of a
 * loaded map. The methods share the form's fields tempFlag, thisEntity, tempUndoEnt and gras_Mat.
 * Only the undo path also writes a new record into current_Map_Object and pops the undo list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AcknexWrapper;

namespace VRPGText
{
    public partial class Editor : Form
    {
        //Saving Undos original Entity and the entity Undos transform action to it Method
        IEnumerable<ScheduleMethod> RestoreUndoEntity(nint p)
        {
            // A fresh Editor_Flags is built on every call, so flag values from an earlier restore
            // or placement never carry over into this one.
            tempFlag = new Editor_Flags();

            tempUndoEnt = ENTITY.createFromPointer(p);
            // Takes the newest undo record. The list must not be empty, or the index Count - 1 is
            // -1 and the indexer throws.
            tempUndoEntity = entityUndoList[entityUndoList.Count - 1];
            tempUndoEnt.FLAG2 = true;
            tempUndoEnt.POLYGON = true;
            tempUndoEnt.DYNAMIC = true;
            // The stored light vector feeds the colour channels directly: x goes to red, y to
            // green and z to blue.
            tempUndoEnt.red = (double)tempUndoEntity.lightRange_Value.x;
            tempUndoEnt.green = (double)tempUndoEntity.lightRange_Value.y;
            tempUndoEnt.blue = (double)tempUndoEntity.lightRange_Value.z;

            // LIGHT is only switched on here, never explicitly switched off when selfColor_Active
            // is false.
            if (tempUndoEntity.selfColor_Active) tempUndoEnt.LIGHT = true;

            // A single stored scale value is applied to all three axes, so a restored entity is
            // always scaled uniformly.
            tempUndoEnt.scale_x = tempUndoEntity.scale;
            tempUndoEnt.scale_y = tempUndoEntity.scale;
            tempUndoEnt.scale_z = tempUndoEntity.scale;

            tempUndoEnt.pan = tempUndoEntity.pan;

            // Lichtstärke
            if (tempUndoEntity.lightRange_Active)
                tempUndoEnt.lightrange = tempUndoEntity.lightStrength;

            // Group 2 and skills[19] = 2 below are set the same way in all three methods.
            tempUndoEnt.group = 2;

            // Each flag is copied to the engine entity and also mirrored into tempFlag as a 1 or a
            // 0. The passable branch sets tempFlag only when the flag is 1.
            if (tempUndoEntity.flags.overlay == 1)
            {
                tempUndoEnt.OVERLAY = true;
                tempFlag.overlay = 1;
            }
            else
            {
                tempUndoEnt.OVERLAY = false;
                tempFlag.overlay = 0;
            }

            if (tempUndoEntity.flags.passable == 1)
            {
                tempUndoEnt.PASSABLE = true;
                tempFlag.passable = 1;
            }
            else
            {
                tempUndoEnt.PASSABLE = false;
            }

            if (tempUndoEntity.flags.bright == 1)
            {
                tempUndoEnt.BRIGHT = true;
                tempFlag.bright = 1;
            }
            else
            {
                tempUndoEnt.BRIGHT = false;
                tempFlag.bright = 0;
            }

            if (tempUndoEntity.flags.translucent == 1)
            {
                tempUndoEnt.TRANSLUCENT = true;
                tempFlag.translucent = 1;
            }
            else
            {
                tempUndoEnt.TRANSLUCENT = false;
                tempFlag.translucent = 0;
            }

            if (tempUndoEntity.flags.shadow == 1)
            {
                tempUndoEnt.SHADOW = true;
                tempFlag.shadow = 1;
            }
            else
            {
                tempUndoEnt.SHADOW = false;
                tempFlag.shadow = 0;
            }

            if (tempUndoEntity.flags.unlit == 1)
            {
                tempUndoEnt.UNLIT = true;
                tempFlag.unlit = 1;
            }
            else
            {
                tempUndoEnt.UNLIT = false;
                tempFlag.unlit = 0;
            }

            // Waving grass uses the shared gras_Mat. Any other entity gets a newly created
            // material from MATERIAL.mtl_create.
            if (tempUndoEntity.flags.gras == 1)
            {
                tempUndoEnt.skills[16] = 1;
                tempFlag.gras = 1;

                tempUndoEnt.material = gras_Mat;
            }
            else
            {
                tempUndoEnt.skills[16] = 0;
                tempFlag.gras = 0;

                tempUndoEnt.material = MATERIAL.mtl_create();
            }


            tempUndoEnt.skills[19] = 2;

            // Reads the same last undo entry again. The record must be added before RemoveAt
            // below, because both this call and the skills[18] lookup depend on the list ends as
            // they are now.
            current_Map_Object.addNewEntity(entityUndoList[entityUndoList.Count - 1].model,
                entityUndoList[entityUndoList.Count - 1].lightRange_Active,
                entityUndoList[entityUndoList.Count - 1].selfColor_Active,
                entityUndoList[entityUndoList.Count - 1].lightStrength,
                entityUndoList[entityUndoList.Count - 1].lightRange_Value,
                entityUndoList[entityUndoList.Count - 1].position,
                entityUndoList[entityUndoList.Count - 1].pan,
                entityUndoList[entityUndoList.Count - 1].scale,
                entityUndoList[entityUndoList.Count - 1].flags,
                entityUndoList[entityUndoList.Count - 1].event_);
            // As when placing, skills[18] links the entity to the record just added.
            tempUndoEnt.skills[18] = current_Map_Object.entityList[current_Map_Object.entityList.Count - 1].id;

            // Popping only after the record is rebuilt means each undo entry is restored exactly
            // once.
            entityUndoList.RemoveAt(entityUndoList.Count - 1);

            // BeginInvoke queues enableEntityUndoIfAny on the thread that owns the button, because
            // WinForms controls must be updated from their own thread.
            entityUndo_button.BeginInvoke(new Action(enableEntityUndoIfAny));

            yield break;
        }

        //Creating the Entity from entitySelectionCombobox to it Method
        IEnumerable<ScheduleMethod> click_and_move(nint p)
        {
            // Builds a new entity from the current state of the form's checkboxes instead of from
            // a stored record.
            tempFlag = new Editor_Flags();

            thisEntity = ENTITY.createFromPointer(p);

            thisEntity.FLAG2 = true;
            thisEntity.POLYGON = true;
            thisEntity.DYNAMIC = true;
            // A newly placed entity starts with its colour channels at zero.
            thisEntity.red = 0d;
            thisEntity.green = 0d;
            thisEntity.blue = 0d;

            thisEntity.group = 2;

            int i = 0;
            // Copies exactly 11 values from whichEvent into skills[0] through skills[10], so
            // whichEvent needs at least 11 entries.
            for (i = 0; i < 11; i++)
            {
                thisEntity.skills[i] = whichEvent[i];
            }

            if (entityOverlay.Checked)
            {
                thisEntity.OVERLAY = true;
                tempFlag.overlay = 1;
            }
            else
            {
                thisEntity.OVERLAY = false;
                tempFlag.overlay = 0;
            }

            if (entityPassable.Checked)
            {
                thisEntity.PASSABLE = true;
                tempFlag.passable = 1;
            }
            else
            {
                thisEntity.PASSABLE = false;
            }

            if (entityBright.Checked)
            {
                thisEntity.BRIGHT = true;
                tempFlag.bright = 1;
            }
            else
            {
                thisEntity.BRIGHT = false;
                tempFlag.bright = 0;
            }

            if (entityTranslucent.Checked)
            {
                thisEntity.TRANSLUCENT = true;
                tempFlag.translucent = 1;
            }
            else
            {
                thisEntity.TRANSLUCENT = false;
                tempFlag.translucent = 0;
            }

            if (entityShadow.Checked)
            {
                thisEntity.SHADOW = true;
                tempFlag.shadow = 1;
            }
            else
            {
                thisEntity.SHADOW = false;
                tempFlag.shadow = 0;
            }

            if (ent_Unlit_CheckBox.Checked)
            {
                thisEntity.UNLIT = true;
                tempFlag.unlit = 1;
            }
            else
            {
                thisEntity.UNLIT = false;
                tempFlag.unlit = 0;
            }

            // Same grass rule as the undo path: gras_Mat when checked, otherwise a new material.
            if (ent_WavingGras_checkBox.Checked)
            {
                thisEntity.skills[16] = 1;
                tempFlag.gras = 1;
                thisEntity.material = gras_Mat;
            }
            else
            {
                thisEntity.skills[16] = 0;
                tempFlag.gras = 0;

                thisEntity.material = MATERIAL.mtl_create();
            }

            // This method never sets skills[18]; the undo path and the map loader set that link
            // explicitly.
            thisEntity.skills[19] = 2;

            yield break;
        }

        //Setting Entity values from editorLoadedMap_Entities to it Methods
        IEnumerable<ScheduleMethod> LoadMapEntity(nint p)
        {
            // Reads everything from the shared field tempEnt, so tempEnt must already hold the
            // record for this entity when the method runs.
            thisEntity = ENTITY.createFromPointer(p);

            thisEntity.POLYGON = true;
            thisEntity.DYNAMIC = true;
            thisEntity.group = 2;

            int i = 0;

            // With an empty event_ array no skills are written. Otherwise event_[i] goes into
            // skills[i] for each index, so the array length sets how many low skills get filled.
            if (tempEnt.event_.Length > 0)
            {
                i = 0;
                for (i = 0; i < tempEnt.event_.Length; i++)
                {
                    thisEntity.skills[i] = tempEnt.event_[i];
                }
            }

            if (tempEnt.flags.overlay == 1) { thisEntity.OVERLAY = true; }
            else thisEntity.OVERLAY = false;

            if (tempEnt.flags.passable == 1) { thisEntity.PASSABLE = true; }
            else thisEntity.PASSABLE = false;

            if (tempEnt.flags.bright == 1) { thisEntity.BRIGHT = true; }
            else thisEntity.BRIGHT = false;

            if (tempEnt.flags.translucent == 1) { thisEntity.TRANSLUCENT = true; }
            else thisEntity.TRANSLUCENT = false;

            if (tempEnt.flags.shadow == 1) { thisEntity.SHADOW = true; }
            else thisEntity.SHADOW = false;

            if (tempEnt.flags.unlit == 1) { thisEntity.UNLIT = true; }
            else thisEntity.UNLIT = false;

            if (tempEnt.flags.gras == 1) { thisEntity.skills[16] = 1; }
            else
            {
                thisEntity.skills[16] = 0;
            }

            // Only the map loader applies the invisible flag; it stores it as 1 or 0 in
            // skills[14].
            if (tempEnt.flags.invisible == 1) thisEntity.skills[14] = 1;//Ein/Ausblenden
            else thisEntity.skills[14] = 0;

            thisEntity.skills[19] = 2;
            // Links the engine entity to its map record through the record's id.
            thisEntity.skills[18] = tempEnt.id;

            // Lichtstärke
            if (tempEnt.lightRange_Active)
            {
                // Light range, colour and LIGHT are set only when lightRange_Active is true.
                // Otherwise the entity keeps whatever the engine gave it.
                thisEntity.lightrange = tempEnt.lightStrength;

                thisEntity.red = (double)tempEnt.lightRange_Value.x;
                thisEntity.green = (double)tempEnt.lightRange_Value.y;
                thisEntity.blue = (double)tempEnt.lightRange_Value.z;

                thisEntity.LIGHT = tempEnt.selfColor_Active;
            }

            thisEntity.pan = tempEnt.pan;

            thisEntity.scale_x = tempEnt.scale;
            thisEntity.scale_y = tempEnt.scale;
            thisEntity.scale_z = tempEnt.scale;

            //Gras Animation starten
            if (tempEnt.flags.gras == 1)
            {
                // Loaded grass gets gras_Mat and the value 50, converted with EngFun.floatv, in
                // raw_skill41 through raw_skill44.
                thisEntity.material = gras_Mat;
                thisEntity.raw_skill41 = EngFun.floatv(50);
                thisEntity.raw_skill42 = EngFun.floatv(50);
                thisEntity.raw_skill43 = EngFun.floatv(50);
                thisEntity.raw_skill44 = EngFun.floatv(50);
            }

            // Clears the shared readEntityMode flag once this record has been fully applied.
            readEntityMode = false;

            // Unlike the other two methods, this one ends by yielding a one-step wait to the
            // scheduler instead of finishing immediately.
            yield return ScheduleMethod.wait(1);
        }
    }
}
