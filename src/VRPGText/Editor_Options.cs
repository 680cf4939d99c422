namespace VRPGText
{
    /// <summary>
    /// The editor's speed options as saved in the project file; the defaults are those of
    /// Editor_Speed_Values.
    /// </summary>
    public class Editor_Options
    {
        public double entity_pan = 5;
        public double entity_pan_fast = 10;
        public double entity_move = 5;
        public double entity_move_fast = 10;
        public double entity_lift = 5;
        public double entity_lift_fast = 10;
        public double map_move = 5;
        public double map_move_fast = 10;
        public double map_lift = 5;
        public double map_Lift_fast = 10;
    }
}
