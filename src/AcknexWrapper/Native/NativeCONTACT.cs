/*
 * Native contact record marshaled by field order. It has no explicit StructLayout, so C# applies
 * its default sequential layout for structs. Pointer fields follow process bitness.
 */
using System;

namespace AcknexWrapper.Native
{
    /// <summary>
    /// Field order here is the memory order, so changing it changes what the native side reads.
    /// </summary>
    internal  struct NativeCONTACT
   {
       public IntPtr v;
       public int x, y, z, nx, ny, nz, u1, v1, u2, v2;
       public int vertex;      // vertex id
       public int triangle;    // triangle id
       public int chunk;       // chunk id
       public IntPtr model;
       public int light;       // light level
       public int alpha;       // alpha value
       public int blue;
       public int green;
       public int red;
       public int flags;
       public IntPtr entity;
       public IntPtr skin1, skin2, skin3, skin4;
       public IntPtr texname;
       public int subset;
   }
}
