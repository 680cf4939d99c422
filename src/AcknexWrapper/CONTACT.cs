using System;
using System.Runtime.InteropServices;
using AcknexWrapper.Native;

namespace AcknexWrapper
{
    /// <summary>
    /// A hit or vertex record (NativeCONTACT), in engine memory or in a block this class allocates.
    /// </summary>
    public class CONTACT : DataObject
    {
        private IntPtr zPointer = IntPtr.Zero;
        private IntPtr entityPointer = IntPtr.Zero;

        public CONTACT() : base(Marshal.SizeOf(typeof(NativeCONTACT)))
        {
        }

        protected CONTACT(IntPtr pointer) : base(pointer)
        {
        }

        public static CONTACT createFromPointer(IntPtr CONTACTPointer)
        {
            if (CONTACTPointer == IntPtr.Zero)
            {
                return null;
            }
            return new CONTACT(CONTACTPointer);
        }

        protected override void initializePointers()
        {
            this.zPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeCONTACT), "z"));
            this.entityPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeCONTACT), "entity"));
        }

        public double z
        {
            get { return Conversion.getDoubleFromIntPtr(this.zPointer); }
        }

        /// <summary>
        /// The entity that was hit; null for level geometry.
        /// </summary>
        public ENTITY entity
        {
            get { return ENTITY.createFromPointer(Conversion.getIntPtrFromIntPtr(this.entityPointer)); }
        }
    }
}
