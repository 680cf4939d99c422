/*
 * Starts the editor on a default workspace, then on a freshly written one, and reads the form's
 * title, texture list, event choices and map tree through session.OnForm to compare them with
 * expected text. The second workspace checks that a subfolder node is listed ahead of a map file
 * in the same folder.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace YED.Tests
{
    /// <summary>
    /// Sharing the "Engine" collection makes xUnit run these tests one at a time alongside
    /// SchedulerTests, never in parallel.
    /// </summary>
    [Collection("Engine")]
    public class StartupTests
    {
        [Fact]
        public void TheEditorShowsTheWorkspacesTexturesEventsAndMaps()
        {
            using (EditorSession session = new EditorSession())
            {
                Assert.Equal("YED - Sample", session.OnForm(() => session.Editor.Text));
                // The texture names are sorted before comparing, so the list view's own order does
                // not matter.
                Assert.Equal(new[] { "grass.png", "stone.png" }, session.OnForm(() => session.Editor.textureView.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray()));
                // The event choices are compared in their order, with an empty entry first.
                Assert.Equal(new[] { "", "door_open", "chest_loot" }, session.OnForm(() => session.Editor.whichEventForMapEditor.Items.Cast<object>().Select(o => o.ToString()).ToArray()));
                Assert.Equal("World", session.OnForm(() => session.Editor.mapTree.Nodes[0].Text));
                Assert.Equal("0001_Town.ymp", session.OnForm(() => session.Editor.mapTree.Nodes[0].Nodes[0].Text));
            }

            // A map in World\North listed before a map in World itself.
            string workspace = EditorSession.NewWorkspace();
            EditorSession.WriteMap(workspace, "0001_Town", "World", "North");
            EditorSession.WriteMap(workspace, "0002_Farm", "World");
            using (EditorSession session = new EditorSession(workspace: workspace))
            {
                // The child texts are joined with spaces, so the folder node "North" must come
                // before the map "0002_Farm.ymp".
                Assert.Equal("North 0002_Farm.ymp", session.OnForm(() => string.Join(" ", session.Editor.mapTree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text))));
                Assert.Equal("0001_Town.ymp", session.OnForm(() => session.Editor.mapTree.Nodes[0].Nodes[0].Nodes[0].Text));
            }
            // The workspace and its contents are deleted recursively once the session has been
            // disposed.
            Directory.Delete(workspace, true);
        }
    }
}
