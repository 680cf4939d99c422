/*
 * Sixteen 4-byte floats in sequential order, 64 bytes per record with no padding. Marshaling reads
 * them purely by position, so field order must stay as declared.
 */
using System.Runtime.InteropServices;
using AcknexWrapper;

namespace AcknexWrapper.Native
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct NativeD3DVERTEX
    {
        public float x;
        public float y;
        public float z;
        public float nx;
        public float ny;
        public float nz;
        public float u1;
        public float v1;
        public float u2;
        public float v2;
        public float x3;
        public float y3;
        public float z3;
        public float w3;
        public float tu4;
        public float tv4;
    }
}
