using System;
using System.Runtime.InteropServices;

namespace AcknexWrapper.Native
{
    /// <summary>
    /// The engine's entity record, field for field in the engine's order. var and long fields are
    /// 32-bit; every pointer (char*, MATERIAL*, ENTITY*, BMAP*, void*, EVENT) is pointer-sized.
    /// ENTITY.initializePointers takes its field addresses from this layout by name.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct NativeENTITY
    {
        public NativeC_LINK link;
        public IntPtr type;
        public int x, y, z;
        public int pan, tilt, roll;
        public int scale_x, scale_y, scale_z;
        public int flags;
        public int frame, next_frame, skin, ambient, albedo, alpha, lightrange;
        public int blue, green, red;
        public int emask, eflags;
        public int min_x, min_y, min_z, max_x, max_y, max_z;
        public int trigger_range, push, floor_dist;
        public int smask;
        public int client_id;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public int[] skill;
        public int pose;
        public IntPtr material;
        public int u, v;
        public int group;
        public int flags2;
        public IntPtr attachname;
        public IntPtr @event;
        public IntPtr local;
        public int layer;
        public int vmask;
        public IntPtr string1, string2;
        public float fRadius;
        public int path_index;
        public IntPtr model;
        public IntPtr shadow;
        public IntPtr parent;
        public IntPtr lightmap;
        public IntPtr body;
        public int clipfactor;
    }
}
