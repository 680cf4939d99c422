/*
 * Wraps a six-value node, built from six doubles or bound to an existing native pointer, and
 * exposes the values as skill1 through skill6 mapped onto the base's var1 through var6.
 */
using System;

namespace AcknexWrapper
{
    public class PATH_NODE : Vector6Base
    {
        public PATH_NODE() : base(0, 0, 0, 0, 0, 0)
        {
        }

        /// <summary>
        /// Protected, so outside callers bind pointers through createFromPointer instead.
        /// </summary>
        protected PATH_NODE(IntPtr pointer) : base(pointer)
        {
        }

        public static PATH_NODE createFromPointer(IntPtr PATH_NODEPointer)
        {
            // A zero pointer yields null rather than a wrapper, so callers must null-check the
            // result.
            if (PATH_NODEPointer == IntPtr.Zero)
            {
                return null;
            }
            return new PATH_NODE(PATH_NODEPointer);
        }

        public PATH_NODE(double skill1, double skill2, double skill3, double skill4, double skill5, double skill6) : base(skill1, skill2, skill3, skill4, skill5, skill6)
        {
        }

        public double skill1 { get => var1; set => var1 = value; }
        public double skill2 { get => var2; set => var2 = value; }
        public double skill3 { get => var3; set => var3 = value; }
        public double skill4 { get => var4; set => var4 = value; }
        public double skill5 { get => var5; set => var5 = value; }
        public double skill6 { get => var6; set => var6 = value; }
    }
}
