/*
 * Drives entity mode on the loaded 0001_Town sample through an EditorSession. Each test loads the
 * map, switches to entity mode, and then places, selects, edits or deletes models. It does this
 * through the form's controls, simulated engine mouse and keys, and handlers called by name. The
 * checks compare the editor's Editor_Entity records with the engine entities, found by kind 2 and
 * record id. Both placing and selecting put the camera straight above a point and click the screen
 * centre.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AcknexWrapper;
using VRPGText;
using Xunit;

namespace YED.Tests
{
    /// <summary>
    /// Entity mode on the loaded sample map, whose tree stands at (256, 0, 64).
    /// </summary>
    [Collection("Engine")]
    public class EntityModeTests
    {
        /// <summary>
        /// Every test starts from a fresh workspace with the sample map loaded and entity mode
        /// switched on.
        /// </summary>
        static EditorSession EntityMode()
        {
            EditorSession session = new EditorSession();
            MapFileTests.LoadMap(session, "0001_Town.ymp");
            session.Handler("entityModeToolStripMenuItem_Click");
            return session;
        }

        /// <summary>
        /// Controls are read by their private field names, so a renamed control makes this fail
        /// when the test runs.
        /// </summary>
        static T Control<T>(EditorSession session, string name) => EditorSession.Field<T>(session.Editor, name);

        /// <summary>
        /// This returns the editor's live list, not a snapshot, so WaitFor conditions see records
        /// being added and removed.
        /// </summary>
        static List<Editor_Entity> Records(EditorSession session) => session.Editor.current_Map_Object.entityList;

        static T OnEntity<T>(EditorSession session, int id, Func<ENTITY, T> read)
        {
            // The entity is found in one engine routine and read in a second one. If no entity
            // matches, read is given null.
            ENTITY entity = session.EngineEntity(2, id);
            T value = default(T);
            session.OnEngine(() => value = read(entity));
            return value;
        }

        /// <summary>Place mode with this model chosen: the preview follows the mouse.</summary>
        static void ChooseModel(EditorSession session, string model)
        {
            // Place mode is switched on before the model is chosen.
            session.OnForm(() => Control<CheckBox>(session, "Place_Mode_checkBox").Checked = true);
            session.OnForm(() => Control<ListBox>(session, "listBox1").SelectedItem = model);
            // The preview counts as ready only when flyingEntity is set and listBox1 is enabled.
            session.WaitFor(() => Editor.flyingEntity != null && session.OnForm(() => Control<ListBox>(session, "listBox1").Enabled), "the preview");
        }

        static void Place(EditorSession session, double x, double y)
        {
            // The count is taken first because one click adds exactly one record.
            int before = Records(session).Count;
            // With the camera straight above (x, y) and the cursor at the screen centre, the click
            // lands on (x, y).
            session.CameraAbove(x, y);
            session.Click();
            session.WaitFor(() => Records(session).Count == before + 1, "the placed entity");
        }

        /// <summary>A right click on the entity under the camera selects it.</summary>
        static void Select(EditorSession session, double x, double y, int id)
        {
            session.CameraAbove(x, y);
            session.Click("mouse_right");
            // Selection is complete once the editor holds the record with this id and
            // activateDelOption is set.
            session.WaitFor(() => session.Editor.tempEntity_YRPGObject != null && session.Editor.tempEntity_YRPGObject.id == id
                && EditorSession.Field<bool>(session.Editor, "activateDelOption"), "the selection");
            session.Frames(3);
        }

        [Fact]
        public void APlacedModelKeepsThePanelsValuesInItsRecord()
        {
            using (EditorSession session = EntityMode())
            {
                // Entity mode enables the place-mode panel.
                Assert.True(session.OnForm(() => Control<GroupBox>(session, "PlaceMode_GroupBox").Enabled));
                ChooseModel(session, "rock.mdl");
                session.OnForm(() =>
                {
                    Control<CheckBox>(session, "randomScale_Checkbox").Checked = true;
                    Control<NumericUpDown>(session, "entityMaxScale").Value = 3;
                    Control<CheckBox>(session, "ent_Pan").Checked = true;
                    Control<CheckBox>(session, "lightRange_checkBox").Checked = true;
                    Control<TrackBar>(session, "entityLightrange_trackbar").Value = 40;
                    Control<TrackBar>(session, "entityRedVecTrack").Value = 200;
                    Control<TrackBar>(session, "entityBlueVecTrack").Value = 50;
                    session.Editor.whichEventForMapEditor.SelectedItem = "door_open";
                });
                // The tree stands at (256, 0), so (-256, -256) is empty ground.
                Place(session, -256, -256);

                // The tree already holds id 1, so the rock gets 2. The green track is left at 0,
                // which gives a colour of 200,0,50.
                Editor_Entity rock = Records(session).Last();
                Assert.Equal("2 rock.mdl -256,-256 True 40 200,0,50 door_open",
                    $"{rock.id} {rock.model} {rock.position.x},{rock.position.y} {rock.lightRange_Active} {rock.lightStrength} {rock.lightRange_Value.x},{rock.lightRange_Value.y},{rock.lightRange_Value.z} {rock.event_}");
                // Random scale keeps the value between 1 and entityMaxScale, here 3.
                Assert.InRange(rock.scale, 1, 3);
                // The engine keeps them as vars, to 1/1024.
                Assert.Equal(rock.scale, OnEntity(session, 2, e => e.scale_x), 1.0 / 1024);
                Assert.Equal(rock.pan, OnEntity(session, 2, e => e.pan), 1.0 / 1024);
                // Placing the rock pushes an undo entry marked Create.
                Assert.Equal("Create", session.Editor.entityUndoList.Last().marked);
            }
        }

        [Fact]
        public void ASelectedEntityMovesTurnsAndIsDeletedWithTheKeys()
        {
            using (EditorSession session = EntityMode())
            {
                // The sample tree at (256, 0) has record id 1.
                Select(session, 256, 0, 1);
                // The label shows the selected entity's model name.
                Assert.Equal("tree.mdl", session.OnForm(() => Control<Label>(session, "selectedEntity").Text));
                // UPDATER reads the keys every third engine frame, so each is held for four.
                session.Input("0 key_cuu=1", "4 key_cuu=0", "5 key_r=1", "9 key_r=0", "10 key_plus=1", "14 key_plus=0");
                // Two more Scheduler frames pass before the record is read.
                session.Frames(2);
                Editor_Entity tree = Records(session)[0];
                // Only the direction of each change is checked: key_cuu raises x above 256, key_r
                // turns the pan below its 45, and key_plus lifts z above 64.
                Assert.True(tree.position.x > 256 && tree.pan < 45 && tree.position.z > 64);
                // The record and the engine entity must agree exactly, compared as text.
                Assert.Equal($"{tree.position.x},{tree.position.z} {tree.pan}", OnEntity(session, 1, e => $"{e.x},{e.z} {e.pan}"));

                session.Input("0 key_del=1", "4 key_del=0");
                session.WaitFor(() => Records(session).Count == 0, "the deletion");
                // The engine entity is removed along with its record.
                Assert.Null(session.EngineEntity(2, 1));
                Assert.Equal("Delete", session.Editor.entityUndoList.Last().marked);
            }
        }

        [Fact]
        public void ShiftDelRemovesEveryEntityOfTheSelectedModel()
        {
            using (EditorSession session = EntityMode())
            {
                // The two new trees get ids 2 and 3, next to the sample tree's id 1.
                ChooseModel(session, "tree.mdl");
                Place(session, -256, -256);
                Place(session, -256, 256);
                // Place mode is switched off so that the right click below selects instead of
                // placing.
                session.OnForm(() => Control<CheckBox>(session, "Place_Mode_checkBox").Checked = false);
                session.Frames(2);
                Select(session, 256, 0, 1);
                // With no entity under the mouse only the selected one goes, as with Del alone.
                session.CameraAbove(1000, 1000);
                // Shift is held from the same frame as Del and released with it.
                session.Input("0 key_shiftl=1", "0 key_del=1", "4 key_del=0", "4 key_shiftl=0");
                session.WaitFor(() => Records(session).Count == 2, "the selected entity's removal");
                // Now the camera stands above tree 2, so a tree is under the mouse.
                Select(session, -256, -256, 2);
                // With a tree.mdl under the mouse, Shift+Del removes both remaining trees at once.
                session.Input("0 key_shiftl=1", "0 key_del=1", "4 key_del=0", "4 key_shiftl=0");
                session.WaitFor(() => Records(session).Count == 0, "the removal");
                Assert.Null(session.EngineEntity(2, 2));
                Assert.Null(session.EngineEntity(2, 3));
            }
        }

        [Fact]
        public void EachFlagBoxChangesTheEntityAndItsRecordAndComesBack()
        {
            using (EditorSession session = EntityMode())
            {
                Select(session, 256, 0, 1);
                // Each box is toggled once, and the asserts below expect every flag to be 1
                // afterwards.
                foreach (string box in new[] { "entityPassable", "entityBright", "entityTranslucent", "entityOverlay", "entityShadow", "ent_Unlit_CheckBox", "ent_WavingGras_checkBox", "entityInvisible_CheckBox" })
                {
                    CheckBox check = Control<CheckBox>(session, box);
                    session.OnForm(() => check.Checked = !check.Checked);
                    // The next box is toggled only after this one is enabled again.
                    session.WaitFor(() => session.OnForm(() => check.Enabled), box + " to come back");
                }
                // Setting Checked does not raise Click, so the handler is called by name.
                session.OnForm(() => session.Editor.entity_Player.Checked = true);
                session.Handler("entity_Player_Click");
                session.Frames(4);

                Editor_Flags flags = Records(session)[0].flags;
                Assert.Equal("passable 1 bright 1 translucent 1 overlay 1 shadow 1 unlit 1 gras 1 invisible 1 player 1",
                    $"passable {flags.passable} bright {flags.bright} translucent {flags.translucent} overlay {flags.overlay} shadow {flags.shadow} unlit {flags.unlit} gras {flags.gras} invisible {flags.invisible} player {flags.player}");
                // Gras, invisible and player have no engine flag and are kept as 1 in skills 16,
                // 14 and 17.
                Assert.Equal("True True True True True True 1 1 1", OnEntity(session, 1, e =>
                    $"{e.PASSABLE} {e.BRIGHT} {e.TRANSLUCENT} {e.OVERLAY} {e.SHADOW} {e.UNLIT} {e.skills[16]} {e.skills[14]} {e.skills[17]}"));
            }
        }

        [Fact]
        public void LightColourAndScaleChangeTheSelectedEntityAndItsRecord()
        {
            using (EditorSession session = EntityMode())
            {
                Select(session, 256, 0, 1);
                session.OnForm(() =>
                {
                    Control<CheckBox>(session, "lightRange_checkBox").Checked = true;
                    Control<TrackBar>(session, "entityLightrange_trackbar").Value = 70;
                    Control<CheckBox>(session, "changeOwnColor_checkBox").Checked = true;
                    Control<TrackBar>(session, "entityGreenVecTrack").Value = 120;
                    Control<NumericUpDown>(session, "entityScale").Value = 2.5m;
                });
                // Setting a TrackBar's Value in code does not raise Scroll, so both Scroll
                // handlers are called by name.
                session.Handler("entityLightrange_trackbar_Scroll");
                session.Handler("entityGreenVecTrack_Scroll");

                Editor_Entity tree = Records(session)[0];
                // The colour is kept in lightRange_Value, with green in y.
                Assert.Equal("True 70 True 120 2.5", $"{tree.lightRange_Active} {tree.lightStrength} {tree.selfColor_Active} {tree.lightRange_Value.y} {tree.scale}");
                // The engine shows the same light range, its LIGHT flag, the green value and
                // scale_x.
                Assert.Equal("70 True 120 2.5", OnEntity(session, 1, e => $"{e.lightrange} {e.LIGHT} {e.green} {e.scale_x}"));
            }
        }

        [Fact]
        public void TheChosenEventGoesIntoTheRecordAndTheSkills()
        {
            using (EditorSession session = EntityMode())
            {
                Select(session, 256, 0, 1);
                // The assert follows with no wait, so the record has to be updated during this
                // form call.
                session.OnForm(() => session.Editor.whichEventForMapEditor.SelectedItem = "chest_loot");

                Assert.Equal("chest_loot", Records(session)[0].event_);
                // Skills 0 to 10 hold the event's characters, one per skill. "chest_loot" has ten,
                // so the eleventh reads as a space.
                Assert.Equal("chest_loot ", OnEntity(session, 1, e => new string(Enumerable.Range(0, 11).Select(i => (char)e.skills[i]).ToArray())));
            }
        }

        [Fact]
        public void TheSkinDialogGivesATextureAndTheModelsOwnBack()
        {
            using (EditorSession session = EntityMode())
            {
                Select(session, 256, 0, 1);
                // This opens the editor's customSkin dialog.
                session.Handler("changeSkin_button_Click");
                session.OnForm(() =>
                {
                    // Assigning stone.png sets the entity's first skin to the bitmap from
                    // BMAP_DICTIONARY.
                    session.Editor.customSkin.textureSky_listView.Items.Cast<ListViewItem>().First(i => i.Text == "stone.png").Selected = true;
                    session.Editor.customSkin.assignTexture_Button.PerformClick();
                });
                Assert.Equal(session.Editor.BMAP_DICTIONARY["stone.png"], OnEntity(session, 1, e => e.ent_getskin(1)));

                // The original-texture button clears skin 1 back to null.
                session.OnForm(() => session.Editor.customSkin.originalTexture_button.PerformClick());
                Assert.Null(OnEntity(session, 1, e => e.ent_getskin(1)));
                // The skin dialog is closed before the session ends.
                session.OnForm(() => session.Editor.customSkin.Close());
            }
        }

        [Fact]
        public void UndoRemovesAPlacedEntityAndBringsBackADeletedOne()
        {
            using (EditorSession session = EntityMode())
            {
                ChooseModel(session, "rock.mdl");
                Place(session, -256, -256);
                // Undoing a Create removes both the record and the engine entity, and takes the
                // entry off the list.
                session.Handler("entityUndo_button_Click");
                session.WaitFor(() => Records(session).Count == 1, "the placement undone");
                Assert.Null(session.EngineEntity(2, 2));
                Assert.Empty(session.Editor.entityUndoList);

                // Place mode goes off so the right click can select the tree.
                session.OnForm(() => Control<CheckBox>(session, "Place_Mode_checkBox").Checked = false);
                session.Frames(2);
                Select(session, 256, 0, 1);
                session.Input("0 key_del=1", "4 key_del=0");
                session.WaitFor(() => Records(session).Count == 0, "the deletion");
                // Undoing the Delete brings back the tree's model, position, pan 45 and scale 1.5.
                session.Handler("entityUndo_button_Click");
                session.WaitFor(() => Records(session).Count == 1, "the tree to come back");
                Assert.Equal("tree.mdl 256,0,64 45 1.5", $"{Records(session)[0].model} {Records(session)[0].position.x},{Records(session)[0].position.y},{Records(session)[0].position.z} {Records(session)[0].pan} {Records(session)[0].scale}");
                // The restored entity is looked up by the record's current id, not by a fixed 1.
                Assert.Equal("256,0,64 45 1.5", OnEntity(session, Records(session)[0].id, e => $"{e.x},{e.y},{e.z} {e.pan} {e.scale_x}"));
                Assert.Empty(session.Editor.entityUndoList);
            }
        }
    }
}
