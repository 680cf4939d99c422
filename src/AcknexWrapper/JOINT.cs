using System;

namespace AcknexWrapper
{
    /// <summary>
    /// A connection between two entities, kept in the level entity's joints list: the joint's
    /// own pointer and the two entities it connects.
    /// </summary>
    public class JOINT
    {
        public IntPtr ptr = IntPtr.Zero;
        public IntPtr self = IntPtr.Zero;
        public IntPtr target = IntPtr.Zero;
    }
}
