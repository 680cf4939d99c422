/*
 * Checks that an Editor_Object fills freed record ids again: after three tiles and three entities
 * are added and one of each is removed, the next tile and entity take the gaps, and only a tile
 * added with no gap left gets a new highest id.
 */
using System.Linq;
using AcknexWrapper;
using VRPGText;
using Xunit;

namespace YED.Tests
{
    /// <summary>
    /// A map's records get the lowest id that is free, so loadMap's id-1 slots stay in range.
    /// </summary>
    public class EditorObjectTests
    {
        [Fact]
        public void NewTilesAndEntitiesTakeTheLowestFreeId()
        {
            Editor_Object map = new Editor_Object();
            Vector zero = new Vector();
            for (int i = 0; i < 3; i++)
            {
                map.addNewTile("grass.png", false, zero, 1, 1, 0);
                map.addNewEntity("tree.mdl", false, false, 0, new vector(), new vector(), 0, 1, new Editor_Flags(), "");
            }
            map.removeExistingTile(1);
            map.removeExistingEntity(2);

            map.addNewTile("grass.png", false, zero, 1, 1, 0);
            map.addNewEntity("tree.mdl", false, false, 0, new vector(), new vector(), 0, 1, new Editor_Flags(), "");
            // The gap has been taken again and ids 1 to 3 are all in use, so this tile gets 4.
            map.addNewTile("grass.png", false, zero, 1, 1, 0);

            // The ids are sorted because only which ids exist is checked, not the order of the
            // lists.
            Assert.Equal(new[] { 1, 2, 3, 4 }, map.tileList.Select(t => t.id).OrderBy(id => id));
            Assert.Equal(new[] { 1, 2, 3 }, map.entityList.Select(e => e.id).OrderBy(id => id));
        }
    }
}
