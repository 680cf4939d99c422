/*
 * Pack=1 removes padding, so on 64-bit the first IntPtr starts at offset 4.
 */
using System;
using System.Runtime.InteropServices;

namespace AcknexWrapper.Native
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct NativeC_LINK
    {
        public int mIndex;
        public IntPtr mNext;
        public IntPtr mName;
    }
}
