using System.Xml.Serialization;

namespace VRPGText
{
    /// <summary>
    /// One placed tile of a map: its texture, optional normal map, height (tileZ), position, pan
    /// and shape (tileType 1..7).
    /// </summary>
    public class Editor_Tile
    {
        public int id;
        public string picture = "";
        public bool normalMap = false;
        public double tileZ = 1;
        public vector position = new vector();
        public double pan = 0;
        public int tileType = 0;

        /// <summary>
        /// Undo tag ("Create" or "Delete"); undo entries share their objects with the tile list,
        /// so the tag stays out of the map files.
        /// </summary>
        [XmlIgnore]
        public string marked = "";

        public Editor_Tile()
        {
        }

        public Editor_Tile(int id, string picture, bool normalMap, double tileZ, vector position, double pan, int tileType)
        {
            this.id = id;
            this.picture = picture;
            this.normalMap = normalMap;
            this.tileZ = tileZ;
            this.position = position;
            this.pan = pan;
            this.tileType = tileType;
        }
    }
}
