/*
 * Sequential struct with 8-byte packing and ANSI strings, for marshaling a native bitmap record.
 * The runtime derives the layout from field order and types, so reordering, adding or retyping a
 * field shifts every later offset. IntPtr fields are 4 or 8 bytes depending on process bitness.
 */
using System;
using System.Runtime.InteropServices;

namespace AcknexWrapper.Native
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 8)]
    internal struct NativeBMAP
    {
        /// <summary>
        /// Embedded by value, so its bytes come first in the layout rather than as a pointer.
        /// </summary>
        public NativeC_LINK link;
        public int width;
        public int height;
        public int bytespp;
        public IntPtr ptr;
        public IntPtr pixels;
        public int flags;
        public IntPtr d3dtex;
        public float u1;
        public float v1;
        public float u2;
        public float v2;
        public int u;
        public int v;
        public int refcount;
        public int finalwidth;
        public int finalheight;
        public int finalbytespp;
        public int pitch;
        public int finalpitch;
        public int miplevels;
        public int finalformat;
        public IntPtr finalbits;
    }
}
