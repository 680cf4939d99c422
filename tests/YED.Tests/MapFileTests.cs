/*
 * Loads the sample's 0001_Town map by selecting its tree node and calling the load handler, then
 * checks which engine entities it builds. It also saves through the save handler and checks the
 * map and project files. A second editor is then started on the same workspace to confirm it
 * rebuilds identical records, placements and speed values. Records and Placed turn the records and
 * the engine's tiles and models into sorted text lines, so comparisons do not depend on list
 * order. LoadMap and Records are also used by other test classes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AcknexWrapper;
using VRPGText;
using Xunit;

namespace YED.Tests
{
    /// <summary>
    /// This class shares the Engine collection, so it never runs at the same time as other engine
    /// tests.
    /// </summary>
    [Collection("Engine")]
    public class MapFileTests
    {
        /// <summary>The live engine entities' file names, on the engine thread.</summary>
        internal static List<string> EntityNames(EditorSession session)
        {
            List<string> names = new List<string>();
            // Entities are walked on the engine thread, from ent_next(null) until it returns null.
            session.OnEngine(() =>
            {
                for (ENTITY e = ENTITY.ent_next(null); e != null; e = ENTITY.ent_next(e))
                    names.Add(e.str_for_entname());
            });
            return names;
        }

        internal static void LoadMap(EditorSession session, string node)
        {
            // The map's tree node has to be selected before button3's handler loads it.
            session.Select(node);
            session.Handler("button3_Click");
            // The load button stays disabled until loadMap has built the map.
            session.WaitFor(() => session.OnForm(() => EditorSession.Field<System.Windows.Forms.Button>(session.Editor, "button3").Enabled), "the map to load");
        }

        [Fact]
        public void LoadingAMapBuildsItsTilesEntitiesSkyAndGround()
        {
            using (EditorSession session = new EditorSession())
            {
                LoadMap(session, "0001_Town.ymp");

                List<string> names = EntityNames(session);
                // Counted by file name: three Tile.mdl and one each of the other four models.
                Assert.Equal(3, names.Count(n => n == "Tile.mdl"));
                Assert.Equal(1, names.Count(n => n == "TileFlat.mdl"));
                Assert.Equal(1, names.Count(n => n == "tree.mdl"));
                Assert.Equal(1, names.Count(n => n == "EnviTube.mdl"));
                Assert.Equal(1, names.Count(n => n == "16x16.mdl"));
                // Loading puts the map's name in the window title.
                Assert.Equal("YED - 0001_Town", session.OnForm(() => session.Editor.Text));
            }
        }

        /// <summary>Tile and entity records as text, with the values a map keeps.</summary>
        internal static string[] Records(Editor_Object map) =>
            map.tileList.Select(t => $"tile {t.id} {t.tileType} {t.picture} {t.normalMap} {t.position.x},{t.position.y},{t.position.z} {t.pan} {t.tileZ}")
            .Concat(map.entityList.Select(e => $"entity {e.id} {e.model} {e.position.x},{e.position.y},{e.position.z} {e.pan} {e.scale} {e.flags.passable}{e.flags.bright}{e.flags.translucent}{e.flags.overlay}{e.flags.shadow}{e.flags.unlit}{e.flags.gras}{e.flags.player}{e.flags.invisible} {e.lightRange_Active} {e.lightStrength} {e.selfColor_Active} {e.lightRange_Value.x},{e.lightRange_Value.y},{e.lightRange_Value.z} {e.event_}"))
            .OrderBy(r => r).ToArray();

        /// <summary>The engine's tiles and models as text: file, position, pan and height.</summary>
        internal static string[] Placed(EditorSession session)
        {
            List<string> placed = new List<string>();
            session.OnEngine(() =>
            {
                // Only entities of kind 2 and 3 are listed, and any other engine entity is
                // skipped.
                for (ENTITY e = ENTITY.ent_next(null); e != null; e = ENTITY.ent_next(e))
                    if (e.skills[19] == 2 || e.skills[19] == 3)
                        placed.Add($"{e.str_for_entname()} {e.x},{e.y},{e.z} {e.pan} {e.scale_z}");
            });
            return placed.OrderBy(p => p).ToArray();
        }

        internal static ymap ReadMap(EditorSession session, string designation)
        {
            // The saved .ymp is read back with XmlSerializer as a ymap.
            using (FileStream file = File.OpenRead(Path.Combine(session.MapsFolder, designation + ".ymp")))
                return (ymap)new System.Xml.Serialization.XmlSerializer(typeof(ymap)).Deserialize(file);
        }

        [Fact]
        public void SavingWritesTheMapsAndTheProjectAndARestartLoadsTheSame()
        {
            // The workspace is made here so both sessions can share it. A session given a
            // workspace keeps it, so this test deletes it at the end.
            string workspace = EditorSession.NewWorkspace();
            string[] records, placed;
            using (EditorSession session = new EditorSession(workspace: workspace))
            {
                LoadMap(session, "0001_Town.ymp");
                records = Records(session.Editor.current_Map_Object);
                placed = Placed(session);
                // ent_Push is a static value, and the save writes it to the project as
                // entity_move.
                Editor_Speed_Values.ent_Push = 7;
                session.Handler("save_Icon_Click");

                // The records read back from the saved file must match the live ones line for
                // line.
                Assert.Equal(records, Records(ReadMap(session, "0001_Town").Editor_Object_Save));
                string project = File.ReadAllText(Path.Combine(session.MapsFolder, "Sample.yed"));
                Assert.Contains("<string>0001_Town</string>", project);
                Assert.Contains("<entity_move>7</entity_move>", project);
            }
            // The new session runs Editor_Speed_Values' type initializer again, so the 7 checked
            // below has to come from the saved project.
            using (EditorSession session = new EditorSession(workspace: workspace))
            {
                LoadMap(session, "0001_Town.ymp");
                Assert.Equal(records, Records(session.Editor.current_Map_Object));
                Assert.Equal(placed, Placed(session));
                Assert.Equal(7, Editor_Speed_Values.ent_Push);
            }
            // The shared workspace is deleted only after both sessions are disposed.
            Directory.Delete(workspace, true);
        }
    }
}
