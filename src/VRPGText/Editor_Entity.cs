using System.Xml.Serialization;

namespace VRPGText
{
    /// <summary>
    /// One placed model of a map: its file under the project's Models folder, light, own colour
    /// (lightRange_Value holds red, green, blue), position, pan, scale, flags and event.
    /// </summary>
    public class Editor_Entity
    {
        public int id;
        public string model = "";
        public bool lightRange_Active = false;
        public bool selfColor_Active = false;
        public int lightStrength = 0;
        public vector lightRange_Value = new vector();
        public vector position = new vector();
        public double pan = 0;
        public double scale = 1;
        public Editor_Flags flags = new Editor_Flags();
        public string event_ = "";

        /// <summary>
        /// Undo tag ("Create" or "Delete"), kept out of the map files like Editor_Tile.marked.
        /// </summary>
        [XmlIgnore]
        public string marked = "";

        public Editor_Entity()
        {
        }

        public Editor_Entity(int id)
        {
            this.id = id;
        }

        public Editor_Entity(int id, string model, bool lightRange_Active, bool selfColor_Active, int lightStrength, vector lightRange_Value, vector position, double pan, double scale, Editor_Flags flags, string event_)
        {
            this.id = id;
            this.model = model;
            this.lightRange_Active = lightRange_Active;
            this.selfColor_Active = selfColor_Active;
            this.lightStrength = lightStrength;
            this.lightRange_Value = lightRange_Value;
            this.position = position;
            this.pan = pan;
            this.scale = scale;
            this.flags = flags;
            this.event_ = event_;
        }
    }
}
