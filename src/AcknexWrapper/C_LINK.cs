using System;

namespace AcknexWrapper
{
    /// <summary>
    /// The link header (NativeC_LINK) at the start of an engine object.
    /// </summary>
    public class C_LINK : DataObject
    {
        protected C_LINK(IntPtr pointer) : base(pointer)
        {
        }

        public static C_LINK createFromPointer(IntPtr C_LINKPointer)
        {
            if (C_LINKPointer == IntPtr.Zero)
            {
                return null;
            }
            return new C_LINK(C_LINKPointer);
        }

        protected override void initializePointers()
        {
        }
    }
}
