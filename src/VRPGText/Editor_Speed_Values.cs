/*
 * Holds editor speed settings as static fields shared by the whole program, overwritten by
 * Editor_Speed's spinner handlers; each entity and map speed has a normal value defaulting to 5
 * and a fast value defaulting to 10.
 */
namespace VRPGText {
    public class Editor_Speed_Values {
        public static double ent_Pan = 5;
        public static double ent_PanFast = 10;
        public static double ent_Push = 5;
        public static double ent_PushFast = 10;
        public static double ent_Lift = 5;
        public static double ent_LiftFast = 10;
        public static double map_Move = 5;
        public static double map_MoveFast = 10;
        public static double map_Lift = 5;
        public static double map_LiftFast = 10;

        public Editor_Speed_Values() { }

        public Editor_Speed_Values(double ent_Pan, double ent_PanFast,
            double ent_Push, double ent_PushFast, double ent_Lift, double ent_LiftFast,
            double map_Move, double map_MoveFast, double map_Lift)
        {
        }
    }
}
