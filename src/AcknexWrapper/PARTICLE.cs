using System;

namespace AcknexWrapper
{
    /// <summary>
    /// A particle or decal record (NativePARTICLE); like BMAP it starts with a C_LINK.
    /// </summary>
    public class PARTICLE : ActorObject
    {
        protected PARTICLE(IntPtr pointer) : base(pointer)
        {
        }

        public static PARTICLE createFromPointer(IntPtr PARTICLEPointer)
        {
            if (PARTICLEPointer == IntPtr.Zero)
            {
                return null;
            }
            return new PARTICLE(PARTICLEPointer);
        }

        protected override void initializePointers()
        {
        }
    }
}
