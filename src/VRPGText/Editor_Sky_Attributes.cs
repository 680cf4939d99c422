/*
 * Holds sky settings as public fields, starting with no sky and an empty texture name.
 */
namespace VRPGText {
    public class Editor_Sky_Attributes 
    {
        public bool noSky = true;
        public double scale_Sky = 2.6025390625;
        public double position_z_Sky = -4520;
        public string texture_Sky = "";
    }
}
