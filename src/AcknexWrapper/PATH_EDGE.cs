using System;

namespace AcknexWrapper
{
    /// <summary>
    /// The skill values of a path edge, handed to path_getedge and path_setedge.
    /// </summary>
    public class PATH_EDGE : Vector6Base
    {
        public PATH_EDGE() : base(0, 0, 0, 0, 0, 0)
        {
        }

        protected PATH_EDGE(IntPtr pointer) : base(pointer)
        {
        }
    }
}
