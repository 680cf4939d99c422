/*
 * Holds nine integer entity flags, each starting at 0, set together through the full constructor
 * or one by one through the public fields.
 */
namespace VRPGText
{
    
    public class Editor_Flags
    {
        /// <summary>
        /// Arguments map one-to-one onto the fields in this order; since all are int, passing two
        /// of them in swapped positions still compiles.
        /// </summary>
        public Editor_Flags(int overlay, int passable, int bright, int translucent, int shadow, int unlit, int gras, int player, int invisible)
        {
            this.overlay = overlay;
            this.passable = passable;
            this.bright = bright;
            this.translucent = translucent;
            this.shadow = shadow;
            this.unlit = unlit;
            this.gras = gras;
            this.player = player;
            this.invisible = invisible;
        }

        public Editor_Flags()
        {

        }

        public int overlay = 0;

        public int passable = 0;

        public int bright = 0;

        public int translucent = 0;

        public int shadow = 0;

        public int unlit = 0;

        public int gras = 0;

        public int player = 0;

        public int invisible = 0;
    }

}
