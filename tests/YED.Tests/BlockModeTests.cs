/*
 * Exercises the editor's block mode on the sample map 0001_Town by feeding mouse and key lines to
 * the engine, then checking both sides of each change: the Editor_Tile records in the open map's
 * tileList and the engine entities tagged kind 3 with the record's id. Each test starts from
 * BlockMode. EditorSession then moves the camera and sends clicks and keys, and WaitFor polls the
 * tile list until the engine thread has acted. The sample holds four tiles, so the first placed
 * tile is expected as the fifth record, with id 5.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AcknexWrapper;
using VRPGText;
using Xunit;

namespace YED.Tests
{
    /// <summary>
    /// Block mode on the loaded sample map: the clicks and keys of the 3D view come through the
    /// engine's input file, and createEntities and UPDATER act on them.
    /// </summary>
    [Collection("Engine")]
    public class BlockModeTests
    {
        /// <summary>
        /// Loads the map, enters block mode through the menu handler, then selects the named
        /// texture and checks the named tile-shape box in one call on the form's thread. First
        /// throws if no list item has that text. The caller disposes the returned session.
        /// </summary>
        static EditorSession BlockMode(string texture, string tileBox)
        {
            EditorSession session = new EditorSession();
            MapFileTests.LoadMap(session, "0001_Town.ymp");
            session.Handler("blockModeToolStripMenuItem_Click");
            session.OnForm(() =>
            {
                session.Editor.textureView.Items.Cast<ListViewItem>().First(i => i.Text == texture).Selected = true;
                EditorSession.Field<CheckBox>(session.Editor, tileBox).Checked = true;
            });
            return session;
        }

        static List<Editor_Tile> Tiles(EditorSession session) => session.Editor.current_Map_Object.tileList;

        /// <summary>The engine entity of the tile record with this id: file, position, pan, height.</summary>
        static string TileEntity(EditorSession session, int id)
        {
            // Kind 3 marks tiles. Null comes back when no entity carries the id, which is how the
            // delete and undo tests check removal.
            ENTITY e = session.EngineEntity(3, id);
            string found = null;
            // Fields are read inside an engine routine. The string joins file name, x,y,z, pan and
            // scale_z with single spaces, as the expected values spell them.
            if (e != null) session.OnEngine(() => found = $"{e.str_for_entname()} {e.x},{e.y},{e.z} {e.pan} {e.scale_z}");
            return found;
        }

        [Fact]
        public void TheBrushPlacesATileOfTheChosenTypeAndTextureOnTheGrid()
        {
            using (EditorSession session = BlockMode("stone.png", "flatCubeTile"))
            {
                session.OnForm(() => EditorSession.Field<RadioButton>(session.Editor, "texture64x64_radioButton").Checked = true);
                Assert.Equal(64, session.OnForm(() => session.Editor.imageList1.ImageSize.Width));
                Assert.Equal(2, session.OnForm(() => session.Editor.textureView.Items.Count));
                session.OnForm(() => session.Editor.textureView.Items.Cast<ListViewItem>().First(i => i.Text == "stone.png").Selected = true);
                session.CameraAbove(400, 500);
                session.Click();
                session.WaitFor(() => Tiles(session).Count == 5, "the tile");

                Editor_Tile tile = Tiles(session).Last();
                Assert.Equal("5 2 stone.png 384,512,0", $"{tile.id} {tile.tileType} {tile.picture} {tile.position.x},{tile.position.y},{tile.position.z}");
                Assert.Equal("TileFlat.mdl 384,512,0 0 1", TileEntity(session, 5));
                Assert.Equal("Create", session.Editor.blockUndoList.Last().marked);
            }
        }

        /// <summary>
        /// Reads the editor's private highlight material by reflection and compares it with the
        /// tile entity's material. A missing entity makes the comparison throw inside OnEngine,
        /// which rethrows it here.
        /// </summary>
        static bool Marked(EditorSession session, int id)
        {
            bool marked = false;
            MATERIAL highlight = EditorSession.Field<MATERIAL>(session.Editor, "markedEntityPicture");
            ENTITY tile = session.EngineEntity(3, id);
            session.OnEngine(() => marked = tile.material == highlight);
            return marked;
        }

        [Fact]
        public void TheTileUnderTheMouseIsHighlighted()
        {
            using (EditorSession session = BlockMode("grass.png", "CubeTile"))
            {
                session.CameraAbove(128, 0);
                session.Frames(4);
                Assert.True(Marked(session, 2));
                session.CameraAbove(128, 128);
                session.Frames(4);
                Assert.True(Marked(session, 4));
                Assert.False(Marked(session, 2));
            }
        }

        /// <summary>A right click on the tile under the camera selects it.</summary>
        static void SelectTile(EditorSession session, double x, double y, int id)
        {
            session.CameraAbove(x, y);
            session.Click("mouse_right");
            session.WaitFor(() => session.Editor.tempTile_YRPGObject != null && session.Editor.tempTile_YRPGObject.id == id
                && EditorSession.Field<bool>(session.Editor, "activateDelOption"), "the selection");
        }

        [Fact]
        public void TheHeightBoxSetsNewTilesAndTheSelectedOne()
        {
            using (EditorSession session = BlockMode("grass.png", "CubeTile"))
            {
                session.OnForm(() => EditorSession.Field<NumericUpDown>(session.Editor, "scaleZ_Block").Value = 2);
                session.CameraAbove(-256, -256);
                session.Click();
                session.WaitFor(() => Tiles(session).Count == 5, "the tile");
                Assert.Equal("Tile.mdl -256,-256,0 0 2", TileEntity(session, 5));
                Assert.Equal(2, Tiles(session).Last().tileZ);

                SelectTile(session, 128, 0, 2);
                session.OnForm(() => EditorSession.Field<NumericUpDown>(session.Editor, "scaleZ_Block").Value = 3);
                Assert.Equal("Tile.mdl 128,0,0 0 3", TileEntity(session, 2));
                Assert.Equal(3, Tiles(session).First(t => t.id == 2).tileZ);
            }
        }

        [Fact]
        public void TheNormalMapBoxAddsTheTexturesNormalMapAndStaysUsable()
        {
            using (EditorSession session = BlockMode("grass.png", "CubeTile"))
            {
                CheckBox normalMap = EditorSession.Field<CheckBox>(session.Editor, "useNormalMap_checkBox");
                Assert.False(session.OnForm(() => normalMap.Enabled));
                session.OnForm(() => session.Editor.textureView.Items.Cast<ListViewItem>().First(i => i.Text == "stone.png").Selected = true);
                Assert.True(session.OnForm(() => normalMap.Enabled));
                session.OnForm(() => normalMap.Checked = true);
                session.CameraAbove(-256, -256);
                session.Click();
                session.WaitFor(() => Tiles(session).Count == 5, "the tile");

                Assert.True(Tiles(session).Last().normalMap);
                BMAP normal = null;
                ENTITY tile = session.EngineEntity(3, 5);
                session.OnEngine(() => normal = tile.ent_getskin(2));
                Assert.Equal(session.Editor.BMAP_NORMAL_DICTIONARY["stone_n.png"], normal);
            }
        }

        [Fact]
        public void ASelectedTileMovesTurnsAndIsDeletedWithTheKeys()
        {
            using (EditorSession session = BlockMode("grass.png", "CubeTile"))
            {
                SelectTile(session, 128, 0, 2);
                // UPDATER reads the keys every third engine frame, so each is held for four.
                session.Input("0 key_cuu=1", "4 key_cuu=0", "5 key_r=1", "9 key_r=0", "10 key_plus=1", "14 key_plus=0");
                session.Frames(2);
                Editor_Tile tile = Tiles(session).First(t => t.id == 2);
                Assert.True(tile.position.x > 128 && tile.pan < 0 && tile.position.z > 0);
                Assert.Equal($"Tile.mdl {tile.position.x},{tile.position.y},{tile.position.z} {tile.pan} 1", TileEntity(session, 2));

                // Delete drops the sample's four tiles to three, removes the entity and ends the
                // undo list with a Delete entry.
                session.Input("0 key_del=1", "4 key_del=0");
                session.WaitFor(() => Tiles(session).Count == 3, "the deletion");
                Assert.Null(TileEntity(session, 2));
                Assert.Equal("Delete", session.Editor.blockUndoList.Last().marked);
            }
        }

        [Fact]
        public void UndoRemovesAPlacedTileAndBringsBackADeletedStep()
        {
            using (EditorSession session = BlockMode("grass.png", "CubeTile"))
            {
                session.CameraAbove(-256, -256);
                session.Click();
                session.WaitFor(() => Tiles(session).Count == 5, "the tile");
                session.Handler("undo_button_Click");
                session.WaitFor(() => Tiles(session).Count == 4, "the placement undone");
                Assert.Null(TileEntity(session, 5));
                Assert.Empty(session.Editor.blockUndoList);

                session.OnForm(() => EditorSession.Field<CheckBox>(session.Editor, "stepTile").Checked = true);
                session.Click();
                session.WaitFor(() => Tiles(session).Count == 5, "the step");
                SelectTile(session, -256, -256, 5);
                session.Input("0 key_r=1", "4 key_r=0", "5 key_del=1", "9 key_del=0");
                session.WaitFor(() => Tiles(session).Count == 4, "the deletion");
                session.Handler("undo_button_Click");
                session.WaitFor(() => Tiles(session).Count == 5, "the step to come back");
                Assert.True(Tiles(session).Last().pan < 0);
                Assert.StartsWith($"Step.mdl -256,-256,0 {Tiles(session).Last().pan} ", TileEntity(session, 5));
                Assert.Single(session.Editor.blockUndoList);
            }
        }

        /// <summary>
        /// Fill should flood connected empty ground cells from the clicked one, stopping at placed
        /// tiles, and key 0 does the same from the cell under the cursor. The two middle tiles
        /// leave one side column of two cells per fill.
        /// </summary>
        [Fact]
        public void FillCoversTheEmptyGroundFromTheClickedCellAndKey0FromTheCellUnderTheMouse()
        {
            using (EditorSession session = BlockMode("grass.png", "CubeTile"))
            {
                // Without the sample's tiles: a ground grid of three columns and two rows (the
                // map's Custom size), split by two tiles in its middle column, the second flat.
                session.OnEngine(() =>
                {
                    // Entities are gathered first and removed afterwards, so ent_next is never
                    // handed an already removed entity.
                    List<ENTITY> tiles = new List<ENTITY>();
                    for (ENTITY e = ENTITY.ent_next(null); e != null; e = ENTITY.ent_next(e))
                        if (e.skills[19] == 3) tiles.Add(e);
                    tiles.ForEach(e => e.ent_remove());
                    Editor_Object map = session.Editor.current_Map_Object;
                    map.tileList.Clear();
                    map.size = "Custom"; map.customSizeX = 3; map.customSizeY = 1;
                    // The empty loop drives the returned steps to their end inside this routine.
                    foreach (ScheduleMethod step in session.Editor.create_localForeign_terrain()) { }
                });
                // Places a cube at (0, 0), then, with the flat box checked, a tile at (0, -128).
                // Each wait counts from the size before its own click.
                foreach (double y in new double[] { 0, -128 })
                {
                    session.CameraAbove(0, y);
                    if (y < 0) session.OnForm(() => EditorSession.Field<CheckBox>(session.Editor, "flatCubeTile").Checked = true);
                    int before = Tiles(session).Count;
                    session.Click();
                    session.WaitFor(() => Tiles(session).Count == before + 1, "a middle tile");
                }

                // With no tile shape checked, a fill places nothing and the editor goes on.
                session.OnForm(() => EditorSession.Field<CheckBox>(session.Editor, "flatCubeTile").Checked = false);
                session.Handler("fillTiles_Button_Click");
                session.CameraAbove(-128, 0);
                session.Click();
                session.Frames(30);
                Assert.Equal(2, Tiles(session).Count);

                session.OnForm(() => EditorSession.Field<CheckBox>(session.Editor, "CubeTile").Checked = true);
                session.Handler("fillTiles_Button_Click");
                session.CameraAbove(-128, 0);
                session.Click();
                // The left column adds two cells, 2 + 2 = 4. Key 0 over (128, -128) then fills the
                // right column to 6, and the extra frames show nothing more comes.
                session.WaitFor(() => Tiles(session).Count == 4, "the left column");
                session.CameraAbove(128, -128);
                session.Input("0 key_0=1", "4 key_0=0");
                session.WaitFor(() => Tiles(session).Count == 6, "the right column");
                session.Frames(30);

                // Skip(2) drops the two middle tiles. Ordinal sorting makes the order the fill
                // visits cells irrelevant; all four filled tiles are expected at z 64.
                Assert.Equal(new[] { "-128,-128,64", "-128,0,64", "128,-128,64", "128,0,64" },
                    Tiles(session).Skip(2).Select(t => $"{t.position.x},{t.position.y},{t.position.z}").OrderBy(p => p, System.StringComparer.Ordinal));
                // After a fill, clicks are taken again.
                session.Handler("brushTiles_Button_Click");
                session.CameraAbove(640, 640);
                session.Click();
                session.WaitFor(() => Tiles(session).Count == 7, "a tile after the fill");

                // A fill on a cube spreads over the cubes of its height, not over the flat tile.
                session.Handler("fillTiles_Button_Click");
                // Filling from the cube at (-128, 0) should add five tiles (7 to 12), none stacked
                // above the flat tile at (0, -128).
                session.CameraAbove(-128, 0);
                session.Click();
                session.WaitFor(() => Tiles(session).Count == 12, "the fill over the cubes");
                session.Frames(30);
                Assert.DoesNotContain(Tiles(session), t => t.position.x == 0 && t.position.y == -128 && t.position.z > 64);
            }
        }
    }
}
