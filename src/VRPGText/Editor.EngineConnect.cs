/*
 * Runs the level editor's per-frame engine loop as a coroutine that yields ScheduleMethod waits to
 * the Scheduler, and closes the engine once engine_frame stops returning 1. On each pass it moves
 * the entity being placed (flyingEntity) to where a trace from the camera lands, and picks or
 * deletes entities on mouse and key input. It also moves and tilts the camera from keys, and
 * nudges either the picked entity (tempEntity) or the placed one. Form fields such as loadNow and
 * checkEntitiesForHeroes act as one-shot requests: each is answered by queueing a scheduler event
 * and then cleared. emptyLevel hides, purges and removes every entity it walks between level_mark
 * and level_free.
 */
using AcknexWrapper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Media;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace VRPGText
{
    public partial class Editor : Form
    {

        /// <summary>
        /// One loop pass is one engine frame. Every yield hands control back to the Scheduler, so
        /// form fields and key states read after a wait can differ from those read before it.
        /// </summary>
        public IEnumerable<ScheduleMethod> EngineConnect()
        {
            // pt is the end point of the placement trace. It is replaced with a fresh Vector at
            // the start of each pass so that no value from the previous frame leaks in.
            Vector pt = new Vector();

            while (EngFun.engine_frame() == 1)
            {
                yield return ScheduleMethod.wait(1);

                pt = new Vector();

                // Placement tracking needs a flying entity, place mode ticked, and neither
                // blockMode nor modelCreate set. When it runs, the entity's position is
                // overwritten with the trace result every frame.
                if (flyingEntity != null && !blockMode && !modelCreate && Place_Mode_checkBox.Checked)
                {
                    // The cursor counts as off the view when x or y is below 1 or at or past
                    // screen_size. For example, on a 1024-wide screen a cursor at x 1024 takes
                    // this branch, and the entity follows the centre of the screen instead of the
                    // mouse.
                    if (EngVar.mouse_cursor.x < 1 || EngVar.mouse_cursor.y < 1 || EngVar.mouse_cursor.x >= EngVar.screen_size.x || EngVar.mouse_cursor.y >= EngVar.screen_size.y)
                    {
                        // flyingEntity is stored in EngVar.you before the trace, so the trace's
                        // ignore mode can refer to it.
                        EngVar.you = flyingEntity;

                        // The screen centre at depth 0, for example (640, 360, 0) on a 1280x720
                        // view, is turned by vec_for_screen for the camera into the world end
                        // point of the trace.
                        pt.vec_set(new Vector(EngVar.screen_size.x / 2, EngVar.screen_size.y / 2, 0));

                        pt.vec_for_screen(EngVar.camera);

                        // c_ignore takes a list of groups that ends with 0. When ignoreEntities is
                        // ticked, group 2 is ignored as well as group 3. The unticked mode 2097154
                        // is the selection mode 2097152 used below plus the 2 used here.
                        if (ignoreEntities.Checked)
                        {
                            ENTITY.c_ignore(2, 3, 0);
                            ENTITY.c_trace(EngVar.camera.xyz, pt, 2);
                        }
                        else
                        {
                            ENTITY.c_ignore(3, 0);
                            ENTITY.c_trace(EngVar.camera.xyz, pt, 2097154);
                        }

                        // EngVar.target holds the point where the trace ended. pan is taken from
                        // entity_Rotation so a rotation chosen with R is kept when the entity
                        // moves.
                        flyingEntity.xyz.vec_set(EngVar.target);

                        flyingEntity.pan = entity_Rotation;
                    }
                    else if ((EngVar.mouse_cursor.x > -1 || EngVar.mouse_cursor.y > -1) && EngVar.mouse_cursor.x < EngVar.screen_size.x && EngVar.mouse_cursor.y < EngVar.screen_size.y)
                    {
                        // The reset is queued once, and clearing the flag keeps later frames from
                        // queueing it again.
                        if (tempEntityFromBlockMode)
                        {
                            Scheduler.AddEventVoid(new EventVoid(resetTempEntity));
                            tempEntityFromBlockMode = false;
                        }

                        yield return ScheduleMethod.wait(1);

                        // The mouse direction is scaled to length 4000 and added to the camera
                        // position, giving a point 4000 units along the ray. For example, a camera
                        // at (0,0,100) with direction (1,0,0) gives (4000,0,100). The ticked trace
                        // here uses mode 16, not the 2 used for the centre trace.
                        pt.vec_set(EngVar.mouse_dir3d);
                        pt.vec_normalize(4000);
                        pt.vec_add(EngVar.camera.xyz);

                        if (ignoreEntities.Checked)
                        {
                            ENTITY.c_ignore(2, 3, 0);
                            ENTITY.c_trace(EngVar.camera.xyz, pt, 16);
                        }
                        else
                        {
                            ENTITY.c_ignore(3, 0);
                            ENTITY.c_trace(EngVar.camera.xyz, pt, 2097154);
                        }

                        flyingEntity.xyz.vec_set(EngVar.target);
                        flyingEntity.pan = entity_Rotation;
                    }
                }

                // Any NullReferenceException in this block is swallowed, for example when
                // mouse_ent is null at the Shift+Del test. The rest of the block is then skipped
                // for that frame.
                try
                {
                    // Picking runs outside place mode, on a right click without left shift, when
                    // the mouse is over an entity and no read is in progress. Skill 19 must be 2
                    // or 3, the values the delete branch below handles as ordinary entities and
                    // map tiles.
                    if (!Place_Mode_checkBox.Checked)
                        if (!EngVar.key_shiftl && EngVar.mouse_right && EngVar.mouse_ent != null && !readEntityMode)
                            if (!EngVar.mouse_ent.getIntPtr().Equals(IntPtr.Zero))
                                if (EngVar.mouse_ent.skills[19].Equals(2) || EngVar.mouse_ent.skills[19].Equals(3))
                                {
                                    // The pick ray is 6000 units long. The entity it hits becomes
                                    // tempEntity, and readEntityMode is set, which blocks picking
                                    // and both delete paths. This method never resets
                                    // readEntityMode.
                                    mouse_click.vec_set(EngVar.mouse_dir3d);
                                    mouse_click.vec_normalize(6000);
                                    mouse_click.vec_add(EngVar.camera.xyz);

                                    ENTITY.c_trace(EngVar.camera.xyz, mouse_click, 2097152);
                                    readEntityMode = true;
                                    tempEntity = EngVar.hit.entity;

                                    // The save is queued only when the trace actually hit an
                                    // entity.
                                    if (tempEntity != null)
                                        Scheduler.AddEventVoidThreadSafe(new EventVoid(saveEntityHandle));
                                }

                    // Left shift + Del removes every entity whose skill 19 is 2 and whose entity
                    // file string equals the name shown in selectedEntity. It also requires that
                    // the entity under the mouse has skill 19 of 2 or 3.
                    if (EngVar.key_shiftl && EngVar.key_del && selectedEntity.Text != "NONE" && !readEntityMode)
                        if (!EngVar.mouse_ent.getIntPtr().Equals(IntPtr.Zero))
                            if (EngVar.mouse_ent.skills[19].Equals(2) || EngVar.mouse_ent.skills[19].Equals(3))
                            {
                                // ent_next(null) starts the walk at the first entity.
                                EngVar.you = ENTITY.ent_next(null);

                                while (EngVar.you != null)
                                {
                                    ENTITY you = null;

                                    if (EngVar.you.skills[19].Equals(2))
                                    {
                                        if (selectedEntity.Text == EngVar.you.str_for_entfile())
                                        {
                                            you = EngVar.you;
                                        }
                                    }

                                    // The walk moves on before the match is removed, so ent_next
                                    // is never called on a removed entity.
                                    EngVar.you = ENTITY.ent_next(EngVar.you);

                                    if (you != null)
                                    {
                                        you.INVISIBLE = true;
                                        you.ent_purge();
                                        you.ent_remove();
                                    }
                                }
                            }
                }
                catch (NullReferenceException) { }

                // Key 0 traces 4000 units along the mouse ray and turns the hit point into a
                // 128-unit grid index. For example, target x of 200 gives 1.5625, which rounds to
                // 2. A target x of 192 gives 1.5, which rounds away from zero to 2, and -192 gives
                // -2.
                if (EngVar.key_0)
                {
                    mouse_click.vec_set(EngVar.mouse_dir3d);
                    mouse_click.vec_normalize(4000);
                    mouse_click.vec_add(EngVar.camera.xyz);

                    ENTITY.c_trace(EngVar.camera.xyz, mouse_click, 4112);

                    double x = System.Math.Round((EngVar.target.x / 128), 0, MidpointRounding.AwayFromZero);
                    double y = System.Math.Round((EngVar.target.y / 128), 0, MidpointRounding.AwayFromZero);
                    fillEmptySpace(x, y);
                    // The 20-step wait means a held 0 key calls fillEmptySpace again only after
                    // that wait, not every frame.
                    yield return ScheduleMethod.wait(20);
                }

                // This runs on every frame in which 9 is held over an entity: the entity's skin is
                // cloned and skin 1 is set to Texture.
                if (EngVar.key_9 && EngVar.mouse_ent != null)
                {
                    EngVar.mouse_ent.ent_cloneskin();
                    EngVar.mouse_ent.ent_setskin(Texture, 1);
                }

                // W/S and A/D move the camera along the world x and y axes, not relative to its
                // pan. Left shift switches to the fast step.
                if (EngVar.key_w)
                {
                    if (EngVar.key_shiftl)
                        EngVar.camera.x += VRPGText.Editor_Speed_Values.map_MoveFast;
                    else
                        EngVar.camera.x += VRPGText.Editor_Speed_Values.map_Move;
                }

                // Tilt is held within -90..90. For example, a tilt of 85 plus a step of 10 gives
                // 95, which is clamped to 90.
                if (EngVar.key_home)
                {
                    if (EngVar.key_shiftl && EngVar.camera.tilt < 90)
                    {
                        EngVar.camera.tilt += VRPGText.Editor_Speed_Values.map_MoveFast;

                        if (EngVar.camera.tilt > 90)
                            EngVar.camera.tilt = 90;
                    }
                    else if (EngVar.camera.tilt < 90)
                    {
                        EngVar.camera.tilt += VRPGText.Editor_Speed_Values.map_Move;

                        if (EngVar.camera.tilt > 90)
                            EngVar.camera.tilt = 90;
                    }
                }

                if (EngVar.key_end)
                {
                    // The -91 guard still lets a tilt of -90 in; the subtraction then goes past
                    // -90 and the clamp brings it back to -90.
                    if (EngVar.key_shiftl && EngVar.camera.tilt > -91)
                    {
                        EngVar.camera.tilt -= VRPGText.Editor_Speed_Values.map_MoveFast;

                        if (EngVar.camera.tilt < -90)
                            EngVar.camera.tilt = -90;
                    }
                    else if (EngVar.camera.tilt > -91)
                    {
                        EngVar.camera.tilt -= VRPGText.Editor_Speed_Values.map_Move;

                        if (EngVar.camera.tilt < -90)
                            EngVar.camera.tilt = -90;
                    }
                }

                if (EngVar.key_s)
                {
                    if (EngVar.key_shiftl)
                        EngVar.camera.x -= VRPGText.Editor_Speed_Values.map_MoveFast;
                    else
                        EngVar.camera.x -= VRPGText.Editor_Speed_Values.map_Move;
                }

                if (EngVar.key_a)
                {
                    if (EngVar.key_shiftl)
                        EngVar.camera.y += VRPGText.Editor_Speed_Values.map_MoveFast;
                    else
                        EngVar.camera.y += VRPGText.Editor_Speed_Values.map_Move;
                }

                if (EngVar.key_d)
                {
                    if (EngVar.key_shiftl)
                        EngVar.camera.y -= VRPGText.Editor_Speed_Values.map_MoveFast;
                    else
                        EngVar.camera.y -= VRPGText.Editor_Speed_Values.map_Move;
                }

                // Page Up and Page Down lift the camera, and here the fast step comes from right
                // shift, not left.
                if (EngVar.key_pgdn)
                {
                    if (EngVar.key_shiftr)
                        EngVar.camera.z -= VRPGText.Editor_Speed_Values.map_LiftFast;
                    else
                        EngVar.camera.z -= VRPGText.Editor_Speed_Values.map_Lift;
                }

                if (EngVar.key_pgup)
                {

                    if (EngVar.key_shiftr)
                        EngVar.camera.z += VRPGText.Editor_Speed_Values.map_LiftFast;
                    else
                        EngVar.camera.z += VRPGText.Editor_Speed_Values.map_Lift;
                }

                // Because this second Page Up block also runs, one frame with Page Up held adds 2
                // × map_Lift, or 2 × map_LiftFast with right shift.
                if (EngVar.key_pgup)
                {

                    if (EngVar.key_shiftr)
                        EngVar.camera.z += VRPGText.Editor_Speed_Values.map_LiftFast;
                    else
                        EngVar.camera.z += VRPGText.Editor_Speed_Values.map_Lift;
                }

                // The mouse wheel delta is added straight to the camera height, with no speed
                // factor.
                if (EngVar.mickey.z != 0)
                {
                    EngVar.camera.z += EngVar.mickey.z;
                }

                // Outside place mode, the picked entity is nudged: plus and slash move z, the
                // arrow keys move x and y, and R turns pan. Right shift picks the fast step for
                // moves, but left shift does so for R.
                if (tempEntity != null && !Place_Mode_checkBox.Checked)
                {

                    if (EngVar.key_plus)
                        if (tempEntity != null)
                            if (EngVar.key_shiftr)
                                tempEntity.z += VRPGText.Editor_Speed_Values.ent_LiftFast;
                            else
                                tempEntity.z += VRPGText.Editor_Speed_Values.ent_Lift;

                    if (EngVar.key_slash)
                        if (tempEntity != null)
                            if (EngVar.key_shiftr)
                                tempEntity.z -= VRPGText.Editor_Speed_Values.ent_LiftFast;
                            else
                                tempEntity.z -= VRPGText.Editor_Speed_Values.ent_Lift;

                    if (EngVar.key_cuu)
                        if (tempEntity != null)
                            if (EngVar.key_shiftr)
                                tempEntity.x += VRPGText.Editor_Speed_Values.ent_PushFast;
                            else
                                tempEntity.x += VRPGText.Editor_Speed_Values.ent_Push;

                    if (EngVar.key_cud)
                        if (tempEntity != null)
                            if (EngVar.key_shiftr)
                                tempEntity.x -= VRPGText.Editor_Speed_Values.ent_PushFast;
                            else
                                tempEntity.x -= VRPGText.Editor_Speed_Values.ent_Push;

                    if (EngVar.key_cul)
                        if (tempEntity != null)
                            if (EngVar.key_shiftr)
                                tempEntity.y += VRPGText.Editor_Speed_Values.ent_PushFast;
                            else
                                tempEntity.y += VRPGText.Editor_Speed_Values.ent_Push;

                    if (EngVar.key_cur)
                        if (tempEntity != null)
                            if (EngVar.key_shiftr)
                                tempEntity.y -= VRPGText.Editor_Speed_Values.ent_PushFast;
                            else
                                tempEntity.y -= VRPGText.Editor_Speed_Values.ent_Push;

                    if (EngVar.key_r)
                        if (tempEntity != null)
                            if (EngVar.key_shiftl)
                                tempEntity.pan -= VRPGText.Editor_Speed_Values.ent_PanFast;
                            else
                                tempEntity.pan -= VRPGText.Editor_Speed_Values.ent_Pan;

                    // Deleting the picked entity needs Del, activateDelOption set, no read in
                    // progress and the right button up.
                    if (EngVar.key_del && tempEntity != null && activateDelOption && !readEntityMode)
                        if (!EngVar.mouse_right)
                            if (!tempEntity.getIntPtr().Equals(0))
                            {
                                // An ordinary entity is deleted only outside block mode. It is
                                // hidden and purged, and frame waits are placed around ent_remove
                                // before the reset is queued.
                                if (tempEntity.skills[19] == 2 && blockMode == false)
                                {
                                    tempEntity.INVISIBLE = true;
                                    tempEntity.ent_purge();
                                    yield return ScheduleMethod.waitForFrames(1);
                                    tempEntity.ent_remove();
                                    yield return ScheduleMethod.waitForFrames(1);

                                    Scheduler.AddEventVoidThreadSafe(new EventVoid(resetTempEntity));

                                    // BeginInvoke posts each control change to the thread that
                                    // owns the control without waiting for it. The selection is
                                    // shown as "NONE" and the entity panels are hidden.
                                    selectedEntity.BeginInvoke(new Action(() => { selectedEntity.Text = "NONE"; }));
                                    entityLight_Groupbox.BeginInvoke(new Action(() => { entityLight_Groupbox.Visible = false; }));
                                    entityFlags_Group.BeginInvoke(new Action(() => { entityFlags_Group.Visible = false; }));
                                    entity_Scale.BeginInvoke(new Action(() => { entity_Scale.Visible = false; }));
                                    ent_Pan.BeginInvoke(new Action(() => { ent_Pan.Visible = false; }));
                                    entityMaxScale.BeginInvoke(new Action(() => { entityMaxScale.Visible = false; }));
                                    lightRange_checkBox.BeginInvoke(new Action(() => { lightRange_checkBox.Visible = false; }));
                                    changeOwnColor_checkBox.BeginInvoke(new Action(() => { changeOwnColor_checkBox.Visible = false; }));
                                    lightRange_GroupBox.BeginInvoke(new Action(() => { lightRange_GroupBox.Visible = false; }));
                                    color_GroupBox.BeginInvoke(new Action(() => { color_GroupBox.Visible = false; }));

                                    // Clearing activateDelOption stops further Del presses from
                                    // doing anything until other code sets it again.
                                    activateDelOption = false;
                                    yield return ScheduleMethod.wait(10);
                                }
                                else if (tempEntity.skills[19] == 3 && blockMode && tempEntity != null && activateDelOption && !readEntityMode)
                                {
                                    if (!EngVar.mouse_right)
                                        if (!tempEntity.getIntPtr().Equals(0))
                                        {
                                            for (int i = 0; i < current_Map_Object.tileList.Count; i++)
                                            {
                                                if (current_Map_Object.tileList[i].id == tempEntity.skills[18])
                                                {
                                                    // The tile is removed from the map data before its
                                                    // entity is removed from the engine.
                                                    current_Map_Object.removeExistingTile(Convert.ToInt32(tempEntity.skills[18]));

                                                    tempEntity.INVISIBLE = true;
                                                    tempEntity.ent_purge();
                                                    yield return ScheduleMethod.waitForFrames(1);
                                                    tempEntity.ent_remove();
                                                    yield return ScheduleMethod.waitForFrames(1);

                                                    Scheduler.AddEventVoidThreadSafe(new EventVoid(resetTempEntity));
                                                    // Setting i to Count ends the for loop after the
                                                    // first matching id, so at most one tile is removed
                                                    // per delete.
                                                    i = current_Map_Object.tileList.Count;
                                                    activateDelOption = false;
                                                    yield return ScheduleMethod.wait(1);
                                                }
                                            }
                                        }
                                }

                                // This 10-step wait runs after either delete branch, and also when
                                // neither skill value matched.
                                yield return ScheduleMethod.wait(10);
                            }
                }
                else if (flyingEntity != null && Place_Mode_checkBox.Checked)
                {
                    if (EngVar.key_plus)
                        if (flyingEntity != null)
                            if (EngVar.key_shiftr)
                                flyingEntity.z += VRPGText.Editor_Speed_Values.ent_LiftFast;
                            else
                                flyingEntity.z += VRPGText.Editor_Speed_Values.ent_Lift;

                    if (EngVar.key_slash)
                        if (flyingEntity != null)
                            if (EngVar.key_shiftr)
                                flyingEntity.z -= VRPGText.Editor_Speed_Values.ent_LiftFast;
                            else
                                flyingEntity.z -= VRPGText.Editor_Speed_Values.ent_Lift;

                    if (EngVar.key_cuu)
                        if (flyingEntity != null)
                            if (EngVar.key_shiftr)
                                flyingEntity.x += VRPGText.Editor_Speed_Values.ent_PushFast;
                            else
                                flyingEntity.x += VRPGText.Editor_Speed_Values.ent_Push;

                    if (EngVar.key_cud)
                        if (flyingEntity != null)
                            if (EngVar.key_shiftr)
                                flyingEntity.x -= VRPGText.Editor_Speed_Values.ent_PushFast;
                            else
                                flyingEntity.x -= VRPGText.Editor_Speed_Values.ent_Push;

                    if (EngVar.key_cul)
                        if (flyingEntity != null)
                            if (EngVar.key_shiftr)
                                flyingEntity.y += VRPGText.Editor_Speed_Values.ent_PushFast;
                            else
                                flyingEntity.y += VRPGText.Editor_Speed_Values.ent_Push;

                    if (EngVar.key_cur)
                        if (flyingEntity != null)
                            if (EngVar.key_shiftr)
                                flyingEntity.y -= VRPGText.Editor_Speed_Values.ent_PushFast;
                            else
                                flyingEntity.y -= VRPGText.Editor_Speed_Values.ent_Push;

                    // R lowers entity_Rotation as well as pan. Tracking reapplies entity_Rotation
                    // each frame, so the turn is kept when the entity moves.
                    if (EngVar.key_r)
                        if (flyingEntity != null)
                            if (EngVar.key_shiftr)
                                entity_Rotation -= VRPGText.Editor_Speed_Values.ent_PanFast;
                            else
                                entity_Rotation -= VRPGText.Editor_Speed_Values.ent_Pan;

                    if (EngVar.key_r)
                        if (flyingEntity != null)
                            if (EngVar.key_shiftr)
                                flyingEntity.pan -= VRPGText.Editor_Speed_Values.ent_PanFast;
                            else
                                flyingEntity.pan -= VRPGText.Editor_Speed_Values.ent_Pan;
                }

                // loadNow is a one-shot request: initializedMap is set, createNewMap is queued
                // thread-safe, and the flag is cleared so the map is created once.
                if (loadNow)
                {
                    initializedMap = true;

                    Scheduler.AddEventVoidThreadSafe(new EventVoid(createNewMap));
                    loadNow = false;
                }

                // The hero check is queued with AddEventVoid rather than the thread-safe variant,
                // and the flag is cleared so it runs once per request.
                if (checkEntitiesForHeroes)
                {
                    Scheduler.AddEventVoid(new EventVoid(checkEntForPlayerFlag));
                    checkEntitiesForHeroes = false;
                    yield return ScheduleMethod.wait(1);
                }

                yield return ScheduleMethod.wait(1);
            }

            // Reached only when engine_frame returns something other than 1.
            EngFun.engine_close();
        }

        /// <summary>
        /// Walks every entity from the first one, hiding, purging and removing each, between
        /// level_mark and level_free. It then waits 5 scheduler steps before the coroutine ends.
        /// </summary>
        public IEnumerable<ScheduleMethod> emptyLevel()
        {
            EngVar.you = ENTITY.ent_next(null);
            EngFun.level_mark();

            while (EngVar.you != null)
            {
                ENTITY you = EngVar.you;

                // The iterator is moved on before the current entity is removed, as in the
                // deletion loop in EngineConnect.
                EngVar.you = ENTITY.ent_next(you);

                // The same hide, purge and remove order is used as in EngineConnect's deletion
                // loop, but here without frame waits between the steps.
                you.INVISIBLE = true;
                you.ent_purge();
                you.ent_remove();
            }

            EngFun.level_free();
            yield return ScheduleMethod.wait(5);
        }

    }

}
