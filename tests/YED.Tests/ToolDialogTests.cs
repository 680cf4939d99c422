/*
 * Drives the editor's camera keys and tool windows through an EditorSession on the sample town
 * map. Each test fires handlers or queued input, lets the engine run a few frames, then reads
 * state on the form thread with OnForm and inside the engine with OnEngine. It checks that the
 * editor's map record, the engine's variables and, when saving, the written file all agree. Being
 * in the xUnit "Engine" collection keeps these tests from running in parallel with the other
 * engine tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AcknexWrapper;
using VRPGText;
using Xunit;

namespace YED.Tests
{
    /// <summary>
    /// The camera keys and the tool windows (sky, sun, fog, entity position, speed) on the loaded
    /// sample map.
    /// </summary>
    [Collection("Engine")]
    public class ToolDialogTests
    {
        /// <summary>
        /// Builds a fresh session with the sample map loaded; each test disposes it with a using
        /// block.
        /// </summary>
        static EditorSession Loaded()
        {
            EditorSession session = new EditorSession();
            MapFileTests.LoadMap(session, "0001_Town.ymp");
            return session;
        }

        /// <summary>
        /// Shorthand for EditorSession.Field, so tests can reach a form's controls and fields by
        /// their member name.
        /// </summary>
        static T Control<T>(object owner, string name) => EditorSession.Field<T>(owner, name);

        /// <summary>
        /// Reads the camera inside the engine callback and returns it as x, y, z, pan, tilt, which
        /// the assertions index as 0 to 4.
        /// </summary>
        static double[] Camera(EditorSession session)
        {
            double[] camera = null;
            session.OnEngine(() => camera = new[] { EngVar.camera.x, EngVar.camera.y, EngVar.camera.z, EngVar.camera.pan, EngVar.camera.tilt });
            return camera;
        }

        [Fact]
        public void EachToolWindowOpensFromItsIcon()
        {
            using (EditorSession session = Loaded())
            {
                session.Handler("sky_Icon_Click");
                session.Handler("sun_Icon_Click");
                session.Handler("fog_Icon_Click");
                session.Handler("entityRotation_Icon_Click");
                session.Handler("config_Icon_Click");

                // Joins the five Visible flags into one string, so a single assertion shows which
                // window failed to open; the sky window is reached by field name and the speed
                // window through the static Editor.Editor_Speed.
                Assert.Equal("True True True True True", session.OnForm(() => string.Join(" ", Control<Form>(session.Editor, "Editor_Sky").Visible,
                    session.Editor.Sunlight.Visible, session.Editor.Fog.Visible, session.Editor.EntityPosition.Visible, Editor.Editor_Speed.Visible)));
            }
        }

        [Fact]
        public void TheCameraKeysAndTheRotateButtonMoveTheCamera()
        {
            using (EditorSession session = Loaded())
            {
                double[] start = Camera(session);
                // UPDATER reads the keys every third engine frame, so each is held for several.
                session.Input("0 key_w=1", "6 key_w=0", "7 key_pgup=1", "7 key_pgdn=1", "13 key_pgup=0", "13 key_pgdn=0",
                    "14 key_home=1", "20 key_home=0", "21 mickey=0,0,30", "27 mickey=0,0,0");
                // Two more frames let the last key release and wheel reading take effect before
                // the camera is read.
                session.Frames(2);
                double[] moved = Camera(session);
                Assert.True(moved[0] > start[0], "W moves forward");
                Assert.True(moved[4] > start[4], "Home tilts up");
                // PgUp and PgDn held together cancel out; the wheel lifts.
                Assert.Equal(0, (moved[2] - start[2]) % 30);
                Assert.True(moved[2] > start[2]);

                // The rotate button turns the view, and four frames give the turn time to finish
                // before W is pressed again.
                session.Handler("rotateCamera_button_Click");
                session.Frames(4);
                session.Input("0 key_w=1", "6 key_w=0");
                session.Frames(2);
                double[] turned = Camera(session);
                // At pan 90 the forward direction lies along y, so W must now raise y rather than
                // x.
                Assert.Equal(90, turned[3]);
                Assert.True(turned[1] > moved[1], "W moves along the turned view");
            }
        }

        [Fact]
        public void TheSkyWindowSetsTheSkyAndItIsSavedWithTheMap()
        {
            using (EditorSession session = Loaded())
            {
                session.Handler("skySettingToolStripMenuItem_Click");
                Form sky = Control<Form>(session.Editor, "Editor_Sky");
                Assert.True(session.OnForm(() => sky.Visible));
                session.OnForm(() =>
                {
                    ListView list = Control<ListView>(sky, "textureSky_listView");
                    list.Items.Cast<ListViewItem>().First(i => i.Text == "sky.png").Selected = true;
                    // The list click handler is not public, so it is found by reflection and
                    // called with no sender, as a mouse click would call it.
                    sky.GetType().GetMethod("textureSky_listView_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(sky, new object[] { null, EventArgs.Empty });
                    Control<Button>(sky, "assignTexture_Button").PerformClick();
                    Control<CheckBox>(sky, "hideSky_checkBox").Checked = false;
                    Control<Button>(sky, "horizontUP_Button").PerformClick();
                    Control<Button>(sky, "scaleUP_Button").PerformClick();
                });
                // Four frames let the engine apply the skin, visibility, height and scale set from
                // the form thread.
                session.Frames(4);
                ENTITY skyEntity = Control<ENTITY>(session.Editor, "skyEntity");
                string engine = null;
                // The skin is compared by identity with the bitmap the editor keeps for "sky.png"
                // in its dictionary.
                session.OnEngine(() => engine = $"{skyEntity.ent_getskin(1) == session.Editor.BMAP_SKY_DICTIONARY["sky.png"]} {skyEntity.INVISIBLE} {skyEntity.z} {skyEntity.scale_x:0.###}");
                Assert.Equal("True False -4470 2.702", engine);

                session.Handler("save_Icon_Click");
                // Reads the saved map file back to confirm that the save wrote the same sky values
                // the engine shows.
                Editor_Sky_Attributes saved = MapFileTests.ReadMap(session, "0001_Town").Editor_Object_Save.skyAttributes;
                Assert.Equal("sky.png False -4470 2.702", $"{saved.texture_Sky} {saved.noSky} {saved.position_z_Sky} {saved.scale_Sky:0.###}");

                // Loading the map again builds the sky from what was saved.
                MapFileTests.LoadMap(session, "0001_Town.ymp");
                // The field is read again so the check sees whatever entity the reload left there,
                // not the one captured before.
                skyEntity = Control<ENTITY>(session.Editor, "skyEntity");
                // After the reload, the check only requires some skin to be set, not the
                // dictionary's instance.
                session.OnEngine(() => engine = $"{skyEntity.ent_getskin(1) != null} {skyEntity.INVISIBLE} {skyEntity.z} {skyEntity.scale_x:0.###}");
                Assert.Equal("True False -4470 2.702", engine);
            }
        }

        [Fact]
        public void TheSunWindowEditsTheMapsSunAndTheEngines()
        {
            using (EditorSession session = Loaded())
            {
                session.Handler("sun_Icon_Click");
                Assert.True(session.OnForm(() => session.Editor.Sunlight.Visible));
                session.OnForm(() =>
                {
                    Control<NumericUpDown>(session.Editor.Sunlight, "sunlight").Value = 80;
                    Control<NumericUpDown>(session.Editor.Sunlight, "sun_tilt").Value = 45;
                    Control<NumericUpDown>(session.Editor.Sunlight, "sun_red").Value = 200;
                });
                // Two frames let the value changes reach both the map record and the engine's sun
                // variables.
                session.Frames(2);
                Editor_Object map = session.Editor.current_Map_Object;
                Assert.Equal("80 45 200", $"{map.sunlight} {map.sunlight_tilt} {map.suncolor.x}");
                string engine = null;
                session.OnEngine(() => engine = $"{EngVar.sun_light} {EngVar.sun_angle.tilt} {EngVar.sun_color.red}");
                Assert.Equal("80 45 200", engine);
                // Closing the window must hide it; the next check reads Visible on the form
                // thread.
                session.OnForm(() => session.Editor.Sunlight.Close());
                Assert.False(session.OnForm(() => session.Editor.Sunlight.Visible));
            }
        }

        [Fact]
        public void TheFogWindowEditsTheMapsFogAndTheCameras()
        {
            using (EditorSession session = Loaded())
            {
                session.Handler("fogToolStripMenuItem1_Click");
                Editor_Fog fog = session.Editor.Fog;
                session.OnForm(() =>
                {
                    fog.trackBar1.Value = 1000;
                    fog.trackBar2.Value = 8000;
                    fog.comboBox1.SelectedIndex = 2;
                    // Runs the window's values_Changed handler directly, with the combo box as
                    // sender, after the three values are set.
                    fog.GetType().GetMethod("values_Changed", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(fog, new object[] { fog.comboBox1, EventArgs.Empty });
                });
                session.Frames(2);
                Editor_Object map = session.Editor.current_Map_Object;
                Assert.Equal("1000 8000 2", $"{map.fog_Begin} {map.fog_End} {map.fog_Color}");
                // The end value is also mirrored in the window's text field.
                Assert.Equal("8000", session.OnForm(() => fog.fogEndText.Text));
                string engine = null;
                session.OnEngine(() => engine = $"{EngVar.camera.fog_start} {EngVar.camera.fog_end} {EngVar.fog_color}");
                // The engine's fog colour holds the combo box index, 2, as the map record does.
                Assert.Equal("1000 8000 2", engine);
            }
        }

        [Fact]
        public void TheEntityPositionWindowMovesTheSelectedEntityAndItsRecord()
        {
            using (EditorSession session = Loaded())
            {
                session.Handler("entityModeToolStripMenuItem_Click");
                // Puts the camera above x 256, y 0, where the right click picks the sample map's
                // first entity.
                session.CameraAbove(256, 0);
                session.Click("mouse_right");
                // Selection happens in the engine asynchronously, so the test waits until the
                // editor records the picked object.
                session.WaitFor(() => session.Editor.tempEntity_YRPGObject != null, "the selection");
                session.Handler("entityRotationToolStripMenuItem_Click");
                Form position = session.Editor.EntityPosition;
                // The window opens showing the selected entity's x, 256, which proves the right
                // entity was picked.
                Assert.Equal(256, session.OnForm(() => Control<NumericUpDown>(position, "position_x").Value));
                session.OnForm(() =>
                {
                    Control<NumericUpDown>(position, "position_x").Value = 300;
                    Control<NumericUpDown>(position, "pan").Value = 90;
                });
                session.Frames(2);

                // The first entity in the map's list is the one picked at x 256; both its record
                // and the engine entity must show the edit.
                Editor_Entity tree = session.Editor.current_Map_Object.entityList[0];
                Assert.Equal("300 90", $"{tree.position.x} {tree.pan}");
                string engine = null;
                session.OnEngine(() => engine = $"{session.Editor.tempEntity.x} {session.Editor.tempEntity.pan}");
                Assert.Equal("300 90", engine);
            }
        }

        [Fact]
        public void SpeedsAreSavedInTheProjectAndReadBackAtStart()
        {
            // A fresh workspace keeps the saved project file separate from other tests; it is
            // deleted at the end.
            string workspace = EditorSession.NewWorkspace();
            using (EditorSession session = new EditorSession(workspace))
            {
                session.Handler("speedSettingsToolStripMenuItem_Click");
                session.OnForm(() => Editor.Editor_Speed.move.Value = 12);
                // The static speed value changes as soon as the control does, before any save.
                Assert.Equal(12, Editor_Speed_Values.map_Move);
                session.Handler("save_Icon_Click");
                // Saving writes the project's speeds into Sample.yed in the maps folder as XML
                // elements.
                Assert.Contains("<map_move>12</map_move>", File.ReadAllText(Path.Combine(session.MapsFolder, "Sample.yed")));
            }
            using (EditorSession session = new EditorSession(workspace))
            {
                // A second session on the same workspace must read 12 back at start, both into the
                // static value and into the speed window's control.
                Assert.Equal(12, Editor_Speed_Values.map_Move);
                Assert.Equal(12, session.OnForm(() => Editor.Editor_Speed.move.Value));
            }
            Directory.Delete(workspace, true);
        }
    }
}
