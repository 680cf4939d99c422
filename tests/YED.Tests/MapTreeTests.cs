/*
 * Drives the map tree's context-menu handlers in a running editor and checks the tree, the saved
 * .ymp files and the project file Sample.yed. Handlers run on the form's thread through
 * EditorSession.Handler. Those that open a modal dialog are wrapped in Answer, which types a name
 * and presses OK or the given button from another thread. Most changes reach disk through
 * save_Icon_Click before files are read with MapFileTests.ReadMap. The tests expect map files
 * named by a four-digit number and a designation, where renames keep the number and new maps and
 * pastes take the next one.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VRPGText;
using Xunit;

namespace YED.Tests
{
    /// <summary>
    /// The map tree's context menu: containers, YMAPs, copy and paste, and the map properties
    /// dialog, through the Editor's handlers; files are checked after a save.
    /// </summary>
    [Collection("Engine")]
    public class MapTreeTests
    {
        /// <summary>
        /// Texts of the top-level nodes, the root containers, read on the form's thread.
        /// </summary>
        static string[] Roots(EditorSession session) => session.OnForm(() => session.Editor.mapTree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

        /// <summary>
        /// Child texts of the first node with this text anywhere in the tree. Find searches
        /// depth-first, and an unknown name yields a null node, so the call fails.
        /// </summary>
        static string[] Maps(EditorSession session, string container) =>
            session.OnForm(() => EditorSession.Find(session.Editor.mapTree.Nodes, container).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

        /// <summary>
        /// Raw project text; the tests only check whether a map's name appears in it.
        /// </summary>
        static string Project(EditorSession session) => File.ReadAllText(Path.Combine(session.MapsFolder, "Sample.yed"));

        [Fact]
        public void ANewContainerIsAddedUnderTheSelection()
        {
            using (EditorSession session = new EditorSession())
            {
                session.Select(null);
                session.Answer(() => session.Handler("newOneToolStripMenuItem_Click"), "Forest");

                Assert.Equal(new[] { "World", "Forest" }, Roots(session));
            }
        }

        [Fact]
        public void RenamingAContainerMovesItsMaps()
        {
            using (EditorSession session = new EditorSession())
            {
                session.Select("World");
                session.Answer(() => session.Handler("renameToolStripMenuItem_Click_1"), "Crypts", DialogResult.Cancel);
                Assert.Equal(new[] { "World" }, Roots(session));
                session.Answer(() => session.Handler("renameToolStripMenuItem_Click_1"), "Land");
                session.Handler("save_Icon_Click");

                Assert.Equal(new[] { "Land" }, Roots(session));
                Assert.Equal(new[] { "Land" }, MapFileTests.ReadMap(session, "0001_Town").Editor_Object_Save.mapContainer);
            }
        }

        [Fact]
        public void RemovingAContainerDeletesItsMapsAndRewritesTheProject()
        {
            using (EditorSession session = new EditorSession())
            {
                session.Select("World");
                session.Answer(() => session.Handler("removeToolStripMenuItem_Click"));

                Assert.Empty(Roots(session));
                Assert.False(File.Exists(Path.Combine(session.MapsFolder, "0001_Town.ymp")));
                Assert.DoesNotContain("0001_Town", Project(session));
            }

            // World\North goes with its own map alone: the map in World and the one in
            // Dungeon\North stay.
            string workspace = EditorSession.NewWorkspace();
            // Written before the editor starts, so it loads three maps with these container paths.
            // WriteMap also lists each map in the project.
            EditorSession.WriteMap(workspace, "0001_Town", "World", "North");
            EditorSession.WriteMap(workspace, "0002_Farm", "World");
            EditorSession.WriteMap(workspace, "0003_Cave", "Dungeon", "North");
            string maps = Path.Combine(workspace, "Sample", "Maps");
            // A given workspace is kept on Dispose, so the test deletes it at the end.
            using (EditorSession session = new EditorSession(workspace: workspace))
            {
                // Chosen by position, because two containers are named North and Select takes the
                // first match by text.
                session.OnForm(() => session.Editor.mapTree.SelectedNode = session.Editor.mapTree.Nodes[0].Nodes[0]);
                session.Answer(() => session.Handler("removeToolStripMenuItem_Click"));

                Assert.Equal(new[] { "0002_Farm.ymp" }, Maps(session, "World"));
                // Existence in the order Town, Farm, Cave: only the map under World\North is
                // deleted.
                Assert.Equal(new[] { false, true, true }, new[] { "0001_Town", "0002_Farm", "0003_Cave" }.Select(m => File.Exists(Path.Combine(maps, m + ".ymp"))));
                Assert.DoesNotContain("0001_Town", Project(session));
            }
            Directory.Delete(workspace, true);
        }

        [Fact]
        public void CreatingAMapWritesItUnderTheContainerWithItsProperties()
        {
            using (EditorSession session = new EditorSession())
            {
                session.Select("World");
                session.Handler("createToolStripMenuItem_Click");
                Editor_Map_Properties dialog = session.Editor.Editor_Map_Properties;
                Assert.False(session.OnForm(() => session.Editor.Enabled));
                session.OnForm(() =>
                {
                    EditorSession.Field<TextBox>(dialog, "designation_textBox").Text = "Castle";
                    EditorSession.Field<ComboBox>(dialog, "size_comboBox").SelectedItem = "Custom";
                    EditorSession.Field<NumericUpDown>(dialog, "customSizeX_numericUpDown").Value = 4;
                    EditorSession.Field<NumericUpDown>(dialog, "customSizeY_numericUpDown").Value = 3;
                    EditorSession.Field<CheckBox>(dialog, "encounter_checkBox").Checked = true;
                    EditorSession.Field<TextBox>(dialog, "enemyGroup_textBox").Text = "wolves";
                    // The music player lists the Music folder; its choice and volume go into the dialog.
                    dialog.Controls.OfType<Button>().First(b => b.Text == "...").PerformClick();
                    session.Editor.Form2.listBox7.SelectedItem = "theme.wav";
                    session.Editor.Form2.trackBar1.Value = 40;
                    // A track bar raises Scroll only on user input, so after setting Value its
                    // handler, and the list's double-click handler, are invoked directly.
                    typeof(MusicForm).GetMethod("trackBar1_Scroll", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(session.Editor.Form2, new object[] { null, System.EventArgs.Empty });
                    typeof(MusicForm).GetMethod("listBox7_MouseDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(session.Editor.Form2, new object[] { null, null });
                });
                // MusicForm.engine is static and should be playing the chosen file; it is stopped
                // at the end of the test.
                Assert.True(MusicForm.engine.IsPlaying);
                session.OnForm(() => dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick());
                session.Handler("save_Icon_Click");

                // OK re-enables the editor and clears prop_On. The new map takes number 0002,
                // after the sample's 0001_Town.
                Assert.Equal(new[] { "0001_Town.ymp", "0002_Castle.ymp" }, Maps(session, "World"));
                Assert.True(session.OnForm(() => session.Editor.Enabled));
                Assert.False(session.Editor.prop_On);
                Editor_Object castle = MapFileTests.ReadMap(session, "0002_Castle").Editor_Object_Save;
                Assert.Equal(new[] { "World" }, castle.mapContainer);
                Assert.Equal("Custom 4 3 theme.wav 40 True wolves", $"{castle.size} {castle.customSizeX} {castle.customSizeY} {castle.mapMusic} {castle.musicVolume} {castle.encounter_On} {castle.enemyGroup}");
                Assert.Contains("<string>0002_Castle</string>", Project(session));
                MusicForm.engine.StopPlayback();
            }
        }

        [Fact]
        public void PropertiesOfTheOpenMapGoIntoTheMapAndItsGround()
        {
            using (EditorSession session = new EditorSession())
            {
                MapFileTests.LoadMap(session, "0001_Town.ymp");
                session.Select("0001_Town.ymp");
                session.Handler("propertiesToolStripMenuItem_Click");
                Editor_Map_Properties dialog = session.Editor.Editor_Map_Properties;
                // A size of 64 gets the 64x64 ground, here and when the saved map is loaded again.
                session.OnForm(() =>
                {
                    EditorSession.Field<ComboBox>(dialog, "size_comboBox").SelectedItem = "64";
                    dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                });
                // The ground is rebuilt on the engine thread, so its entity name is polled.
                session.WaitFor(() => MapFileTests.EntityNames(session).Contains("64x64.mdl"), "the 64x64 ground");
                session.Handler("save_Icon_Click");
                MapFileTests.LoadMap(session, "0001_Town.ymp");
                Assert.Equal(new[] { "64x64.mdl" }, MapFileTests.EntityNames(session).Where(n => n.Contains("x")).ToArray());
                session.Select("0001_Town.ymp");
                session.Handler("propertiesToolStripMenuItem_Click");
                dialog = session.Editor.Editor_Map_Properties;
                session.OnForm(() =>
                {
                    EditorSession.Field<ComboBox>(dialog, "size_comboBox").SelectedItem = "Custom";
                    EditorSession.Field<NumericUpDown>(dialog, "customSizeX_numericUpDown").Value = 2;
                    EditorSession.Field<NumericUpDown>(dialog, "customSizeY_numericUpDown").Value = 2;
                    dialog.enviSoundVolume_numericUpDown.Value = 30;
                    dialog.environmentSound_comboBox.SelectedItem = "wind.wav";
                    dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                });
                session.WaitFor(() => session.Editor.current_Map_Object.gridLine.Count > 0, "the grid");
                session.Handler("save_Icon_Click");

                Editor_Object town = MapFileTests.ReadMap(session, "0001_Town").Editor_Object_Save;
                Assert.Equal("Custom 2 2 wind.wav 30", $"{town.size} {town.customSizeX} {town.customSizeY} {town.enviSound} {town.enviVolume}");
                Assert.Equal(4, town.gridLine.Select(g => $"{g.position.x},{g.position.y}").Distinct().Count());
                // One TileFlat.mdl entity more than there are grid lines is expected.
                Assert.Equal(town.gridLine.Count + 1, MapFileTests.EntityNames(session).Count(n => n == "TileFlat.mdl"));
            }
        }

        [Fact]
        public void RenamingAMapKeepsItsNumber()
        {
            using (EditorSession session = new EditorSession())
            {
                session.Select("0001_Town.ymp");
                session.Handler("contextMenuStrip1_Opening", new System.ComponentModel.CancelEventArgs());
                Assert.True(session.OnForm(() => EditorSession.Field<ToolStripMenuItem>(session.Editor, "renameYMAPToolStripMenuItem1").Enabled));
                session.Answer(() => session.Handler("renameToolStripMenuItem1_Click"), "Castle");
                session.Handler("save_Icon_Click");

                Assert.Equal(new[] { "0001_Castle.ymp" }, Maps(session, "World"));
                Assert.Equal("0001_Castle", MapFileTests.ReadMap(session, "0001_Castle").Editor_Object_Save.mapDesignation);
                Assert.Contains("<string>0001_Castle</string>", Project(session));
            }
        }

        [Fact]
        public void RemovingAMapTakesItOutOfTheTreeAndTheFiles()
        {
            using (EditorSession session = new EditorSession())
            {
                session.Select("0001_Town.ymp");
                session.Answer(() => session.Handler("removeToolStripMenuItem1_Click"));
                session.Handler("save_Icon_Click");

                Assert.Empty(Maps(session, "World"));
                Assert.False(File.Exists(Path.Combine(session.MapsFolder, "0001_Town.ymp")));
                Assert.DoesNotContain("0001_Town", Project(session));
            }
        }

        [Fact]
        public void APastedCopyGetsTheNextNumberUnderTheSelectedContainer()
        {
            using (EditorSession session = new EditorSession())
            {
                session.Answer(() => session.Handler("newOneToolStripMenuItem_Click"), "Forest");
                session.Select("0001_Town.ymp");
                session.Handler("copyToolStripMenuItem_Click");
                session.Select("Forest");
                session.Handler("pasteToolStripMenuItem_Click");
                session.Handler("save_Icon_Click");

                Assert.Equal(new[] { "0002_Town.ymp" }, Maps(session, "Forest"));
                Editor_Object copy = MapFileTests.ReadMap(session, "0002_Town").Editor_Object_Save;
                Assert.Equal(new[] { "Forest" }, copy.mapContainer);
                Assert.Equal(4, copy.tileList.Count);
                Assert.Contains("<string>0002_Town</string>", Project(session));
            }
        }
    }
}
