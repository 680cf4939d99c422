/*
 * Declares P/Invoke bindings that let managed code call exported functions of three native
 * libraries: acknex.dll, ackphysX.dll and ackoal.dll. Regions group them by library and then by
 * topic. Every import uses the Cdecl convention and moves only int, long, double or IntPtr values,
 * so the marshaller copies no strings, arrays or structs; each pointer is a raw address the caller
 * supplies and must keep valid. A library is loaded on the first call into any of its imports, and
 * each entry point is bound when its own method is first called. The class holds no state, so any
 * order between calls rests with callers and the native side.
 */
using System;
using System.Runtime.InteropServices;

namespace AcknexWrapper.Native
{
    /// <summary>
    /// Being static and internal, these externs need no instance and can only be called from inside
    /// this assembly. Apart from the c_ignore overloads, no import sets EntryPoint, so each C#
    /// method name is the exported symbol it binds to. Renaming one makes its first call throw
    /// EntryPointNotFoundException, and a DLL that cannot be found throws DllNotFoundException at
    /// the first call into it. No import sets SetLastError, so Marshal.GetLastWin32Error carries
    /// nothing from these calls.
    /// </summary>
    internal static class NativeEngFun
    {
        #region acknex.dll
        #region Math.c
        /// <summary>
        /// Most of this group takes and returns plain 32-bit ints by value. The marshaller copies
        /// the bits unchanged in both directions, so whatever number encoding the native functions
        /// work in must already be in the int the caller passes, and the returned int must be read
        /// in that same encoding. A C# value not already in that form still compiles and runs; it
        /// just reaches native code as a different number.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ang(int param0);
        /// <summary>
        /// sign, fraction, integer and floorv share the same int-to-int shape as ang, so the
        /// compiler cannot catch a call to the wrong one of them; only the method name decides
        /// which export runs.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int sign(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int fraction(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int integer(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int floorv(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int random(int param0);
        /// <summary>
        /// randomize is one of the few imports with no parameters, so the call pushes no arguments
        /// and only its int result crosses the boundary. random_seed below is a separate export
        /// taking one int, not an overload of it.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int randomize();
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int random_seed(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int absv(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int sinv(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int cosv(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int tanv(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int asinv(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int acosv(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int atanv(int param0);
        /// <summary>
        /// Multi-argument imports pass their values in declaration order. Under Cdecl the caller
        /// pushes them right to left and removes them afterwards, so swapping param0 and param1 at
        /// a call site raises no error: the native side simply receives them the other way round.
        /// The same holds for powv, maxv and minv below.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int atan2v(int param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int expv(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int logv(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int log10v(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int sqrtv(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int powv(int param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int maxv(int param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int minv(int param0, int param1);
        /// <summary>
        /// Argument counts are never checked against the native exports. With Cdecl, declaring
        /// fewer parameters than an export reads leaves it reading whatever is in the remaining
        /// stack slots or registers, while extra arguments are cleaned up by the caller and
        /// ignored. Each signature here therefore has to match its export by hand. fsin through
        /// fatan take two ints, unlike the one-argument sinv through atanv above.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int fsin(int param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int fcos(int param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ftan(int param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int fasin(int param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int facos(int param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int fatan(int param0, int param1);
        /// <summary>
        /// accelerate takes its first value as an IntPtr, not an int, so native code receives an
        /// address it can read or write through. The caller must point it at native memory or at a
        /// managed value pinned for the call, for example with a fixed statement or GCHandle.Alloc
        /// using GCHandleType.Pinned. Any change made there shows up in that memory rather than in
        /// the int result. smooth below has the same kind of first parameter.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int accelerate(IntPtr param0, int param1, int param2);
        /// <summary>
        /// clamp and cycle each take three ints by value and return one; the native side sees the
        /// bits exactly as passed, and no range is checked on the managed side.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int clamp(int param0, int param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int cycle(int param0, int param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int smooth(IntPtr param0, int param1);
        /// <summary>
        /// floatv, floatd and floatr are declared to return int, so the marshaller hands back the
        /// 32-bit result as an integer bit pattern with no floating-point conversion. A
        /// floating-point return is read only by the imports declared double, such as str_to_double
        /// and dtimer.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int floatv(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int floatd(int param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int floatr(int param0);
        #endregion
        #region Vector.c
        /// <summary>
        /// Vector, angle and matrix arguments all travel as IntPtr, so the runtime passes bare
        /// addresses and neither copies nor pins anything. The memory behind each pointer must be
        /// laid out as the native function expects and must not move during the call; a managed
        /// array passed this way has to be pinned first. Returned IntPtr values are addresses that
        /// this class neither tracks nor frees, and a null native result arrives as IntPtr.Zero.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ang_add(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ang_rotate(IntPtr param0, IntPtr param1);
        /// <summary>
        /// ang_diff takes three pointers of the same managed type, so nothing checks which is
        /// which. The native function tells them apart only by position, so the argument order at
        /// each call site must follow the order the export reads.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ang_diff(IntPtr param0, IntPtr param1, IntPtr param2);
        /// <summary>
        /// ang_for_axis mixes two pointers with a trailing int. The int is copied into the call and
        /// cannot be changed by it, while the two pointers give the native side access to caller
        /// memory.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ang_for_axis(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ang_for_matrix(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ang_to_matrix(IntPtr param0, IntPtr param1);
        /// <summary>
        /// vec_length and vec_dist return int, not IntPtr: the result is a 32-bit value copied
        /// back, not an address into vector memory, so it is read directly rather than
        /// dereferenced.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int vec_length(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int vec_dist(IntPtr param0, IntPtr param1);
        /// <summary>
        /// vec_cross takes three pointers but is declared to return int, unlike the vector imports
        /// around it that return IntPtr, so its result comes back as a 32-bit value.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int vec_cross(IntPtr param0, IntPtr param1, IntPtr param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int vec_dot(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_mul(IntPtr param0, IntPtr param1);
        /// <summary>
        /// vec_normalize and vec_scale below pair one pointer with one int passed by value. The int
        /// is a copy, so nothing the native side does to it reaches the caller.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_normalize(IntPtr param0, int param1);
        /// <summary>
        /// vec_accelerate takes three pointers and then an int. With three same-typed IntPtr
        /// arguments in a row, a misordered call compiles and runs and hands the native side the
        /// wrong address for each role.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_accelerate(IntPtr param0, IntPtr param1, IntPtr param2, int param3);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_bounce(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_add(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_diff(IntPtr param0, IntPtr param1, IntPtr param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_inverse(IntPtr param0);
        /// <summary>
        /// vec_lerp has the same shape as vec_accelerate, three pointers and then an int, so the
        /// compiler treats the two as interchangeable even though they bind to different exports.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_lerp(IntPtr param0, IntPtr param1, IntPtr param2, int param3);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_rotate(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_rotateback(IntPtr param0, IntPtr param1);
        /// <summary>
        /// vec_rotateaxis uses the pointer-pointer-int shape that vec_for_normal, vec_for_vertex
        /// and the mesh and uv imports below also use. Each binds by its own name, so names and
        /// exports must be kept in step when editing any of them.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_rotateaxis(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_scale(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_set(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_fill(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_sub(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_for_angle(IntPtr param0, IntPtr param1);
        /// <summary>
        /// vec_to_angle returns int where vec_for_angle above returns IntPtr, so at the binding
        /// level the two are not mirror images: one result is read as a 32-bit number and the other
        /// as an address.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int vec_to_angle(IntPtr param0, IntPtr param1);
        /// <summary>
        /// vec_for_bone and ang_for_bone each take three pointers and return one. They forward
        /// whatever addresses the caller gives, with no managed check that those point at the kind
        /// of object the export reads.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_for_bone(IntPtr param0, IntPtr param1, IntPtr param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ang_for_bone(IntPtr param0, IntPtr param1, IntPtr param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_for_normal(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_for_vertex(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_for_ent(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_to_ent(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_for_min(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_for_max(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_for_mesh(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_to_mesh(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_for_uv(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_to_uv(IntPtr param0, IntPtr param1, int param2);
        /// <summary>
        /// The four screen imports share one signature, two pointers in and one out, so the
        /// compiler accepts any of them where another was meant; only the method name selects the
        /// export.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_for_screen(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vec_to_screen(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr rel_for_screen(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr rel_to_screen(IntPtr param0, IntPtr param1);
        /// <summary>
        /// vector takes three ints by value and returns an address. This class neither frees nor
        /// tracks the memory at that address, so how long it stays valid is decided on the native
        /// side. _vec further down takes three doubles instead, and the two are not interchangeable
        /// because ints and doubles travel through different registers or stack slots.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr vector(int param0, int param1, int param2);
        #endregion
        #region String.c
        /// <summary>
        /// String arguments here are IntPtr, so no .NET string is converted automatically. A caller
        /// either passes an address returned by an import or allocates native characters itself,
        /// for example with Marshal.StringToHGlobalAnsi or Marshal.StringToHGlobalUni, whichever
        /// encoding the export reads. That buffer is released with Marshal.FreeHGlobal once the
        /// call no longer needs it; releasing it earlier leaves native code reading freed memory.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr str_create(IntPtr param0);
        /// <summary>
        /// str_remove takes the address and returns an int. Afterwards the caller's IntPtr still
        /// holds the same value, because IntPtr is passed by copy and the marshaller cannot null
        /// it.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int str_remove(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr str_cpy(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr str_cat(IntPtr param0, IntPtr param1);
        /// <summary>
        /// str_cat_num takes two pointers and then an int, so the number is copied into the call
        /// while both other arguments are addresses.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr str_cat_num(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr str_clip(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr str_trunc(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr str_lwr(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr str_upr(IntPtr param0);
        /// <summary>
        /// str_cmp, str_cmpi and str_cmpni have identical managed signatures, two pointers in and
        /// an int out. The method chosen at each call site is the only thing that decides which
        /// export runs.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int str_cmp(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int str_cmpi(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int str_cmpni(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int str_len(IntPtr param0);
        /// <summary>
        /// str_chr is the only String import taking one pointer and two ints; both ints are passed
        /// by value after the pointer, in declaration order.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int str_chr(IntPtr param0, int param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int str_stri(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr str_for_asc(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int str_to_asc(IntPtr param0);
        /// <summary>
        /// str_for_double is the only String import with a double parameter, and str_to_double the
        /// only one returning double. The declared double is what makes the marshaller pass and
        /// read a floating-point value. Declared as int, the call would still bind, but the value
        /// would move through a different register or stack slot, and one side would see an
        /// unrelated number.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr str_for_double(IntPtr param0, double param1);
        /// <summary>
        /// str_for_int and str_for_num have identical managed signatures, a pointer and an int, as
        /// do str_to_int and str_to_num. A call to the wrong member of either pair compiles and
        /// runs without any marshalling error.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr str_for_int(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr str_for_num(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern double str_to_double(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int str_to_int(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int str_to_num(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int str_cursor(IntPtr param0);
        /// <summary>
        /// str_width takes two pointers and returns int. The managed IntPtr type cannot enforce
        /// which kind of object each address points at.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int str_width(IntPtr param0, IntPtr param1);
        /// <summary>
        /// str_for_entname and str_for_entfile share a two-pointer signature and return a raw
        /// address; a null native result arrives as IntPtr.Zero.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr str_for_entname(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr str_for_entfile(IntPtr param0, IntPtr param1);
        /// <summary>
        /// str_for_id takes its second value as an int rather than a pointer, so the number is
        /// copied into the call.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr str_for_id(IntPtr param0, int param1);
        #endregion
        #region Bitmap.c
        /// <summary>
        /// Every bitmap argument is an IntPtr, and the create-style imports return one. The managed
        /// side cannot tell a bitmap address from any other address, so passing an unrelated IntPtr
        /// to bmap_width compiles and runs. A null native result arrives as IntPtr.Zero, which is
        /// the value to test before handing the pointer on.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr bmap_create(IntPtr param0);
        /// <summary>
        /// bmap_createblack takes three ints and no pointer, so every input is a number copied by
        /// value rather than an address.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr bmap_createblack(int param0, int param1, int param2);
        /// <summary>
        /// bmap_createpart takes one pointer and then four ints in declaration order. With four
        /// same-typed values in a row, a transposed pair is not caught anywhere.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr bmap_createpart(IntPtr param0, int param1, int param2, int param3, int param4);
        /// <summary>
        /// bmap_remove is declared void, so the call returns nothing and its outcome cannot be
        /// observed through this import. The IntPtr passed in keeps its value afterwards; nothing
        /// here clears the caller's copy.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void bmap_remove(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr bmap_for_entity(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr bmap_for_screen(IntPtr param0, int param1, int param2);
        /// <summary>
        /// bmap_for_buffer takes an int and returns an IntPtr: its input is a number passed by
        /// value, not an address.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr bmap_for_buffer(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr bmap_for_texture(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr bmap_preload(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr bmap_purge(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr bmap_load(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr bmap_save(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr bmap_to_alpha(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr bmap_to_cubemap(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr bmap_to_mipmap(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr bmap_to_normals(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr bmap_to_uv(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr bmap_to_format(IntPtr param0, int param1);
        /// <summary>
        /// bmap_height, bmap_width and bmap_format each take one pointer and return a 32-bit int by
        /// value.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int bmap_height(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int bmap_width(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int bmap_format(IntPtr param0);
        /// <summary>
        /// bmap_lock takes a pointer and an int, and bmap_unlock only the pointer. The managed side
        /// keeps no record between these two calls, so any pairing of them rests entirely with the
        /// caller.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int bmap_lock(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int bmap_unlock(IntPtr param0);
        /// <summary>
        /// bmap_blit takes four pointers and bmap_blitpart below takes six. An IntPtr.Zero in any
        /// slot is passed as a null pointer, and whether a null is accepted in that slot is up to
        /// native code.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int bmap_blit(IntPtr param0, IntPtr param1, IntPtr param2, IntPtr param3);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int bmap_blitpart(IntPtr param0, IntPtr param1, IntPtr param2, IntPtr param3, IntPtr param4, IntPtr param5);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr bmap_fill(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr bmap_process(IntPtr param0, IntPtr param1, IntPtr param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int bmap_rendertarget(IntPtr param0, int param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int bmap_zbuffer(IntPtr param0);
        /// <summary>
        /// pixel_for_bmap returns one int, and pixel_to_bmap takes a fourth int after the pointer
        /// and two ints. In both, the values are plain 32-bit copies with no conversion.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pixel_for_bmap(IntPtr param0, int param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pixel_to_bmap(IntPtr param0, int param1, int param2, int param3);
        /// <summary>
        /// pixel_for_vec takes a pointer and two ints and returns int, while pixel_to_vec takes two
        /// pointers and two ints and returns IntPtr, so the two signatures are not symmetric.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pixel_for_vec(IntPtr param0, int param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr pixel_to_vec(IntPtr param0, IntPtr param1, int param2, int param3);
        #endregion
        #region Sound.c
        /// <summary>
        /// cd_play takes two ints, while cd_pause, cd_start and cd_track take none. With no
        /// parameters, those three push no arguments and only their int results come back.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int cd_play(int param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int cd_pause();
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int cd_start();
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int cd_track();
        /// <summary>
        /// media_play and media_loop take two pointers and an int and return int, while media_pause
        /// through media_tune take ints only. The int a caller passes to those later imports is
        /// whatever value it holds; this class keeps no table linking it to an earlier call.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int media_play(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int media_loop(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int media_pause(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int media_playing(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int media_start(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int media_stop(int param0);
        /// <summary>
        /// media_tune takes four ints by value in declaration order; as with every all-int
        /// signature here, a swapped pair is not detected.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int media_tune(int param0, int param1, int param2, int param3);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr snd_create(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int snd_remove(IntPtr param0);
        /// <summary>
        /// snd_buffer takes three pointers and returns int; the three addresses are passed exactly
        /// as given, in declaration order.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int snd_buffer(IntPtr param0, IntPtr param1, IntPtr param2);
        /// <summary>
        /// snd_play and snd_loop take a pointer and two ints. snd_playing, snd_pause, snd_start and
        /// snd_stop below take a single int and no pointer, so the value passed to them is a
        /// number, not the address given to snd_play.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int snd_play(IntPtr param0, int param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int snd_loop(IntPtr param0, int param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int snd_playing(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int snd_pause(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int snd_start(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int snd_stop(int param0);
        /// <summary>
        /// snd_add takes its pointer in the third slot, between ints, rather than first. Each
        /// argument still goes in its declared position, so the pointer must be the third value at
        /// the call site.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int snd_add(int param0, int param1, IntPtr param2, int param3);
        /// <summary>
        /// snd_stopall takes a single int, and snd_tune takes four ints in declaration order.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int snd_stopall(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int snd_tune(int param0, int param1, int param2, int param3);
        /// <summary>
        /// ent_playloop and ent_playsound take two pointers and an int, the same shape as
        /// media_play and media_loop, so the compiler accepts one in place of another.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_playloop(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_playsound(IntPtr param0, IntPtr param1, int param2);
        #endregion
        #region Physics.c
        /// <summary>
        /// c_intersect takes six pointers whose names split them into two triples: min1, max1 and
        /// vel1, then min2, max2 and vel2. The marshaller sees only six addresses, so an ordering
        /// mistake between or within the triples compiles and runs.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_intersect(IntPtr min1, IntPtr max1, IntPtr vel1, IntPtr min2, IntPtr max2, IntPtr vel2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_content(IntPtr param0, int param1);
        /// <summary>
        /// c_scan takes three pointers and an int; c_trace below takes two pointers and an int.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_scan(IntPtr param0, IntPtr param1, IntPtr param2, int param3);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_trace(IntPtr param0, IntPtr param1, int param2);
        /// <summary>
        /// c_ignore takes a 0-terminated list of groups; one import per list length.
        /// </summary>
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1);
        /// <summary>
        /// C# cannot declare a variadic import, so each list length gets its own overload, bound by
        /// EntryPoint to the same export. The compiler picks the overload whose parameter count
        /// matches the arguments at the call site. This works under Cdecl because the caller pushes
        /// exactly the arguments given and removes them afterwards. None of these overloads appends
        /// the terminating 0, so the caller passes it as the last argument.
        /// </summary>
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2);
        /// <summary>
        /// For example, passing groups 2 and 5 means calling c_ignore(2, 5, 0). That is three
        /// arguments, so this three-parameter overload is chosen and the export reads 2, then 5,
        /// then the 0 that ends the list.
        /// </summary>
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8);
        /// <summary>
        /// On 64-bit Windows the Cdecl setting is ignored: the first four arguments go in registers
        /// and the rest on the stack. Int arguments are passed the same way for variadic and
        /// fixed-argument calls there, so these fixed overloads still line up with what the
        /// variadic export reads.
        /// </summary>
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18);
        /// <summary>
        /// Each overload has one more int than the one before it. Because the closing 0 takes the
        /// last slot, the number of groups that fits is always one less than the parameter count.
        /// </summary>
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21, int group22);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21, int group22, int group23);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21, int group22, int group23, int group24);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21, int group22, int group23, int group24, int group25);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21, int group22, int group23, int group24, int group25, int group26);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21, int group22, int group23, int group24, int group25, int group26, int group27);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21, int group22, int group23, int group24, int group25, int group26, int group27, int group28);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21, int group22, int group23, int group24, int group25, int group26, int group27, int group28, int group29);
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21, int group22, int group23, int group24, int group25, int group26, int group27, int group28, int group29, int group30);
        /// <summary>
        /// This 31-parameter overload is the longest, fitting 30 groups plus the closing 0. A
        /// longer list has no overload to bind to, so such a call does not compile.
        /// </summary>
        [DllImport("acknex.dll", EntryPoint = "c_ignore", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21, int group22, int group23, int group24, int group25, int group26, int group27, int group28, int group29, int group30, int group31);
        /// <summary>
        /// c_move takes three pointers and an int, and c_rotate two pointers and an int. Each
        /// pointer argument is an address the caller must keep valid for the whole call.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_move(IntPtr param0, IntPtr param1, IntPtr param2, int param3);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_rotate(IntPtr param0, IntPtr param1, int param2);
        /// <summary>
        /// c_setminmax takes a single pointer, and c_updatehull adds an int after it.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_setminmax(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int c_updatehull(IntPtr param0, int param1);
        /// <summary>
        /// content, trace and ent_move bind to their own exports and are not overloads of
        /// c_content, c_trace or c_move. content takes one pointer where c_content adds an int, and
        /// trace takes two pointers where c_trace adds an int.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int content(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int trace(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_move(IntPtr param0, IntPtr param1);
        #endregion
        #region Entity.c
        /// <summary>
        /// mtl_create takes no arguments and returns an address, and mtl_remove, declared void,
        /// takes one back. As with every pointer in this class, the garbage collector does not see
        /// what the address refers to, so nothing is released when the managed IntPtr goes out of
        /// scope.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr mtl_create();
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void mtl_remove(IntPtr param0);
        /// <summary>
        /// effect_cpy and effect_load share a two-pointer signature with an IntPtr result, so the
        /// compiler cannot tell them apart by their arguments.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr effect_cpy(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr effect_load(IntPtr param0, IntPtr param1);
        /// <summary>
        /// ent_decal passes two pointers and then two ints, and ent_createlayer one pointer and
        /// then two ints.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ent_decal(IntPtr param0, IntPtr param1, int param2, int param3);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ent_createlayer(IntPtr param0, int param1, int param2);
        /// <summary>
        /// ent_createterrain names its three int parameters nx, ny and size; they are passed by
        /// value after the two pointers, in that order.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ent_createterrain(IntPtr param0, IntPtr param1, int nx, int ny, int size);
        /// <summary>
        /// ent_next takes an IntPtr and returns one, so its result can be passed straight back as
        /// its argument with no conversion; a null native result arrives as IntPtr.Zero.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ent_next(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ent_nextlight(IntPtr param0, int param1);
        /// <summary>
        /// ent_nextvertex takes two pointers and returns int rather than an address, unlike
        /// ent_next and ent_nextlight above.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_nextvertex(IntPtr param0, IntPtr param1);
        /// <summary>
        /// ent_pvs takes two ints and returns an address, so its inputs are numbers, not pointers.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ent_pvs(int param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ent_for_name(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ent_for_file(IntPtr param0);
        /// <summary>
        /// ent_mesh takes a pointer and an int, and ent_getmesh adds a second int. ent_setmesh
        /// takes two pointers and two ints and returns int instead of IntPtr.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ent_mesh(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ent_getmesh(IntPtr param0, int param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_setmesh(IntPtr param0, IntPtr param1, int param2, int param3);
        /// <summary>
        /// ent_buffers passes its last three arguments as IntPtr rather than as ref or out
        /// parameters, so the marshaller copies nothing back. Anything the export writes through
        /// them lands in the caller's native memory and must be read from there, for example with
        /// Marshal.ReadIntPtr or Marshal.Copy.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_buffers(IntPtr param0, int param1, int param2, IntPtr param3, IntPtr param4, IntPtr param5);
        /// <summary>
        /// ent_getvertex and ent_setvertex have identical signatures, two pointers and an int with
        /// an IntPtr result, so only the method name decides which export is called.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ent_getvertex(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ent_setvertex(IntPtr param0, IntPtr param1, int param2);
        /// <summary>
        /// ent_getdecal takes a pointer and two ints and returns an address; a null native result
        /// arrives as IntPtr.Zero.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ent_getdecal(IntPtr param0, int param1, int param2);
        /// <summary>
        /// ent_clone and ent_cloneskin each take and return a single pointer, while ent_morph and
        /// ent_morphskin below take two pointers and return int.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ent_clone(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ent_cloneskin(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_morph(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_morphskin(IntPtr param0, IntPtr param1);
        /// <summary>
        /// ent_mtlset, ent_getskin and ent_setskin each pair a pointer with an int, ent_setskin
        /// adding a second pointer; all three return IntPtr.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ent_mtlset(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ent_getskin(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ent_setskin(IntPtr param0, IntPtr param1, int param2);
        /// <summary>
        /// ent_preload, ent_purge, ent_reload and ent_remove share one signature, a single pointer
        /// in and an int out. After ent_remove the caller's IntPtr still holds the same address,
        /// since a value passed by copy cannot be changed by the call.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_preload(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_purge(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_reload(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_remove(IntPtr param0);
        /// <summary>
        /// ent_animate passes its two pointers first and its two ints after, and ent_animatefrom
        /// inserts a third pointer before the ints. The ints are copied by value and cannot be
        /// changed by the call.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_animate(IntPtr param0, IntPtr param1, int param2, int param3);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_animatefrom(IntPtr param0, IntPtr param1, IntPtr param2, int param3, int param4);
        /// <summary>
        /// ent_blend takes a pointer and two ints. ent_blendframe has the same shape as
        /// ent_animatefrom, and ent_blendpose takes a pointer and three ints.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_blend(IntPtr param0, int param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_blendframe(IntPtr param0, IntPtr param1, IntPtr param2, int param3, int param4);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_blendpose(IntPtr param0, int param1, int param2, int param3);
        /// <summary>
        /// ent_bonename is the only bone import that returns IntPtr; all the others return int.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ent_bonename(IntPtr param0, IntPtr param1, int param2);
        /// <summary>
        /// ent_bonereset_all takes one pointer, while ent_bonereset and ent_bonereset_branch take
        /// two; each is a distinct export, not an overload.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_bonereset_all(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_bonereset(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_bonereset_branch(IntPtr param0, IntPtr param1);
        /// <summary>
        /// ent_bonerotate, ent_bonerotate_parent, ent_bonemove and ent_bonescale share one
        /// signature, three pointers in and an int out. A call to the wrong one compiles; only the
        /// name picks the export.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_bonerotate(IntPtr param0, IntPtr param1, IntPtr param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_bonerotate_parent(IntPtr param0, IntPtr param1, IntPtr param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_bonemove(IntPtr param0, IntPtr param1, IntPtr param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_bonescale(IntPtr param0, IntPtr param1, IntPtr param2);
        /// <summary>
        /// ent_bonehandle and ent_boneparent take two pointers and an int, and ent_fixnormals below
        /// takes a pointer and an int.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_bonehandle(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_boneparent(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_fixnormals(IntPtr param0, int param1);
        /// <summary>
        /// ent_type, ent_frames, ent_skins, ent_bones and ent_vertices each take a single pointer
        /// and return int; ent_status adds an int argument after the pointer.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_type(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_status(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_frames(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_skins(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_bones(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_vertices(IntPtr param0);
        #endregion
        #region Path.c
        /// <summary>
        /// path_create takes a pointer and two ints, path_set two pointers and path_next one, all
        /// returning int.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int path_create(IntPtr param0, int param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int path_set(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int path_next(IntPtr param0);
        /// <summary>
        /// path_nextnode takes a pointer and two ints, and path_scannode below a pointer and one
        /// int.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int path_nextnode(IntPtr param0, int param1, int param2);
        /// <summary>
        /// path_scan and path_scanpath share a signature of four pointers with an int result. The
        /// four addresses are passed in declaration order with no check on what each points to.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int path_scan(IntPtr param0, IntPtr param1, IntPtr param2, IntPtr param3);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int path_scanpath(IntPtr param0, IntPtr param1, IntPtr param2, IntPtr param3);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int path_scannode(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int path_length(IntPtr param0);
        /// <summary>
        /// path_spline takes two pointers and an int, while path_length above takes only the
        /// pointer.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int path_spline(IntPtr param0, IntPtr param1, int param2);
        #endregion
        #region File.c
        /// <summary>
        /// file_cpy, file_rename and file_delete return IntPtr, while file_date returns int. No
        /// file name is converted by the marshaller, so each must be a native character buffer that
        /// stays allocated for the call.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr file_cpy(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr file_rename(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr file_for_screen(IntPtr param0, int param1);
        /// <summary>
        /// file_exists returns IntPtr rather than bool or int, so a zero or non-zero result is seen
        /// by comparing with IntPtr.Zero; in a 64-bit process that comparison covers all eight
        /// bytes.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr file_exists(IntPtr name);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int file_date(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr file_delete(IntPtr param0);
        /// <summary>
        /// file_save takes two pointers and an int and returns an address.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr file_save(IntPtr param0, IntPtr param1, int param2);
        /// <summary>
        /// file_open_append, file_open_game, file_open_read and file_open_write return an int.
        /// file_close, file_length, file_find, file_seek and every read or write import below take
        /// an int as their first argument. This class keeps nothing between those calls, so the
        /// caller holds the returned int and passes it back itself.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int file_open_append(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int file_open_game(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int file_open_read(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int file_open_write(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int file_close(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int file_length(int param0);
        /// <summary>
        /// file_find takes an int and then a pointer, and file_seek takes three ints in declaration
        /// order.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int file_find(int param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int file_seek(int param0, int param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int file_asc_read(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int file_asc_write(int param0, int param1);
        /// <summary>
        /// file_chr_read and file_str_read take an int and a pointer. Any bytes the export writes
        /// through that pointer appear in the caller's native memory, not in a managed object.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int file_chr_read(int param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int file_str_read(int param0, IntPtr param1);
        /// <summary>
        /// file_str_readto and file_str_readtow have identical signatures, an int, two pointers and
        /// an int, so they differ only by export name.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int file_str_readto(int param0, IntPtr param1, IntPtr param2, int param3);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int file_str_readtow(int param0, IntPtr param1, IntPtr param2, int param3);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int file_str_write(int param0, IntPtr param1);
        /// <summary>
        /// file_str_writeto takes an int, a pointer and an int; file_str_write above takes only the
        /// int and the pointer.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int file_str_writeto(int param0, IntPtr param1, int param2);
        /// <summary>
        /// file_var_read returns an int, and file_var_write takes one as its second argument; both
        /// are plain 32-bit copies with no conversion.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int file_var_read(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int file_var_write(int param0, int param1);
        #endregion
        #region Keyboard.c
        /// <summary>
        /// key_for_str takes a pointer and returns an int, str_for_key takes a pointer and an int
        /// and returns a pointer, and key_pressed takes one int; each value crosses as its declared
        /// type with no conversion.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int key_for_str(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr str_for_key(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int key_pressed(int param0);
        /// <summary>
        /// key_set passes its second argument as a raw pointer after an int; if that pointer comes
        /// from a managed delegate, the same lifetime rule described at ent_createlocal applies.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int key_set(int param0, IntPtr param1);
        #endregion
        #region Level.c
        /// <summary>
        /// level_load returns int, while level_mark and level_free take nothing and are declared
        /// void, so no result comes back from either.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int level_load(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void level_mark();
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void level_free();
        #endregion
        #region Game.c
        /// <summary>
        /// update takes a pointer and an int, game_save a pointer and two ints, and game_load a
        /// pointer and one int.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int update(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int game_save(IntPtr param0, int param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int game_load(IntPtr param0, int param1);
        /// <summary>
        /// sys_active names its only parameter title and returns IntPtr; the title is an address of
        /// native characters, not a managed string.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr sys_active(IntPtr title);
        /// <summary>
        /// sys_record takes a pointer and an int, and sys_replay, sys_exit and sys_message one
        /// pointer each, all returning int.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int sys_record(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int sys_replay(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int sys_exit(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int sys_message(IntPtr param0);
        /// <summary>
        /// sys_metrics takes one int and returns one, both copied by value.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int sys_metrics(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int sys_trial(IntPtr param0, IntPtr param1, int param2);
        /// <summary>
        /// sys_setstr takes three pointers and returns int, while sys_getstr has the same
        /// parameters but returns IntPtr. sys_setvar takes two pointers and an int value, and
        /// sys_getvar only the two pointers, both returning int.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int sys_setstr(IntPtr param0, IntPtr param1, IntPtr param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr sys_getstr(IntPtr param0, IntPtr param1, IntPtr param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int sys_setvar(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int sys_getvar(IntPtr param0, IntPtr param1);
        /// <summary>
        /// video_set takes four ints and video_switch three, all passed by value in declaration
        /// order.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int video_set(int param0, int param1, int param2, int param3);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int video_switch(int param0, int param1, int param2);
        /// <summary>
        /// video_window takes a pointer, a pointer, an int and a pointer, so the int sits between
        /// pointer arguments and must be given third.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int video_window(IntPtr param0, IntPtr param1, int param2, IntPtr param3);
        #endregion
        #region Panel.c
        /// <summary>
        /// pan_create takes a pointer and an int and returns an address; pan_remove takes an
        /// address and returns int.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr pan_create(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pan_remove(IntPtr param0);
        /// <summary>
        /// pan_setbmap, pan_setcolor, pan_setpos, pan_getpos and pan_setvar share one signature: a
        /// pointer, two ints and a pointer. A call to the wrong one compiles and runs. The final
        /// IntPtr is not an out parameter, so anything the export writes through it stays in the
        /// caller's memory.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pan_setbmap(IntPtr param0, int param1, int param2, IntPtr param3);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pan_setcolor(IntPtr param0, int param1, int param2, IntPtr param3);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pan_setpos(IntPtr param0, int param1, int param2, IntPtr param3);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pan_getpos(IntPtr param0, int param1, int param2, IntPtr param3);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pan_setvar(IntPtr param0, int param1, int param2, IntPtr param3);
        /// <summary>
        /// pan_setbutton takes twelve arguments: one pointer, four ints and seven pointers, in that
        /// order. With seven IntPtr values in a row, a shifted argument is not caught anywhere, and
        /// any of them passed as IntPtr.Zero reaches native code as a null pointer.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pan_setbutton(IntPtr param0, int param1, int param2, int param3, int param4, IntPtr param5, IntPtr param6, IntPtr param7, IntPtr param8, IntPtr param9, IntPtr param10, IntPtr param11);
        /// <summary>
        /// pan_setdigits takes eight arguments in the order pointer, three ints, two pointers, int,
        /// pointer. Pointers and ints alternate, so the argument list must follow this order
        /// exactly.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pan_setdigits(IntPtr param0, int param1, int param2, int param3, IntPtr param4, IntPtr param5, int param6, IntPtr param7);
        /// <summary>
        /// pan_setneedle takes eleven arguments: a pointer, three ints, a pointer, five ints and a
        /// final pointer.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pan_setneedle(IntPtr param0, int param1, int param2, int param3, IntPtr param4, int param5, int param6, int param7, int param8, int param9, IntPtr param10);
        /// <summary>
        /// pan_setslider takes nine arguments: a pointer, three ints, two pointers, two ints and a
        /// final pointer.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pan_setslider(IntPtr param0, int param1, int param2, int param3, IntPtr param4, IntPtr param5, int param6, int param7, IntPtr param8);
        /// <summary>
        /// pan_setstring takes a pointer, three ints and two pointers; pan_setwindow below takes a
        /// pointer, five ints and three pointers.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pan_setstring(IntPtr param0, int param1, int param2, int param3, IntPtr param4, IntPtr param5);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pan_setwindow(IntPtr param0, int param1, int param2, int param3, int param4, int param5, IntPtr param6, IntPtr param7, IntPtr param8);
        /// <summary>
        /// digits_set takes a pointer, an int and a pointer, button_state a pointer and two ints,
        /// and layer_sort a pointer and an int.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int digits_set(IntPtr param0, int param1, IntPtr param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int button_state(IntPtr param0, int param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int layer_sort(IntPtr param0, int param1);
        #endregion
        #region String.c
        /// <summary>
        /// This second String.c region holds the txt_ imports. txt_create takes two ints and
        /// returns an address, and txt_remove is declared void, so nothing comes back from it.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr txt_create(int param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void txt_remove(IntPtr param0);
        /// <summary>
        /// txt_for_dir, txt_load, txt_loadw and txt_addstring all take two pointers and return int;
        /// txt_load and txt_loadw differ only by export name.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int txt_for_dir(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int txt_sort(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int txt_load(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int txt_loadw(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int txt_addstring(IntPtr param0, IntPtr param1);
        /// <summary>
        /// txt_setinvisible and txt_setvisible share a pointer-and-int signature, so only the name
        /// separates them.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int txt_setinvisible(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int txt_setvisible(IntPtr param0, int param1);
        /// <summary>
        /// txt_str takes a pointer and an int and returns an address; a null native result arrives
        /// as IntPtr.Zero.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr txt_str(IntPtr param0, int param1);
        #endregion
        #region View.c
        /// <summary>
        /// font_create takes one pointer and returns an address, and font_remove is declared void;
        /// view_create takes only an int.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr font_create(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void font_remove(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr view_create(int param0);
        /// <summary>
        /// view_check names its pointers view, vMin and vMax. All three are raw addresses, and
        /// region_check further down has the same shape.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int view_check(IntPtr view, IntPtr vMin, IntPtr vMax);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int view_to_light(IntPtr param0, int param1, int param2);
        /// <summary>
        /// draw_begin takes no arguments and returns an address.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr draw_begin();
        /// <summary>
        /// draw_line and draw_line3d share two pointers and an int. draw_box3d takes three pointers
        /// and an int, and draw_point3d two pointers and two ints.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int draw_line(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int draw_line3d(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int draw_box3d(IntPtr param0, IntPtr param1, IntPtr param2, int param3);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int draw_obj(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int draw_point3d(IntPtr param0, IntPtr param1, int param2, int param3);
        /// <summary>
        /// draw_quad takes six pointers followed by two ints, in that order.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int draw_quad(IntPtr param0, IntPtr param1, IntPtr param2, IntPtr param3, IntPtr param4, IntPtr param5, int param6, int param7);
        /// <summary>
        /// draw_text takes a pointer, two ints and a pointer, and draw_textmode a pointer and three
        /// ints.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int draw_text(IntPtr param0, int param1, int param2, IntPtr param3);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int draw_textmode(IntPtr param0, int param1, int param2, int param3);
        #endregion
        #region Net.c
        /// <summary>
        /// Each send_..._to import takes a pointer as its first argument where the matching
        /// send_..._id takes an int; the remaining parameters match between the two. client_drop
        /// and client_drop_id below follow the same pattern.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int send_data_to(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int send_data_id(int param0, IntPtr param1, int param2);
        /// <summary>
        /// send_skill takes a pointer and an int, and send_string and send_var one pointer each.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int send_skill(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int send_skill_to(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int send_skill_id(int param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int send_string(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int send_string_to(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int send_string_id(int param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int send_var(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int send_var_to(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int send_var_id(int param0, IntPtr param1);
        /// <summary>
        /// session_close takes nothing and is declared void. session_connect takes two pointers and
        /// session_open one, both returning int.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void session_close();
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int session_connect(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int session_open(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int client_drop(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int client_drop_id(int param0);
        /// <summary>
        /// client_find takes one int and returns one.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int client_find(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ent_sendnow(IntPtr param0);
        /// <summary>
        /// socket_connect takes a pointer and two ints, and socket_receive and socket_send a
        /// pointer and one int each. Any buffer behind the pointer must be native or pinned memory
        /// that stays in place for the call.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int socket_connect(IntPtr param0, int param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int socket_receive(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int socket_send(IntPtr param0, int param1);
        #endregion
        #region Engine.c
        #region System
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int beep();
        /// <summary>
        /// diag takes one pointer, diag_var a pointer and an int, diag_frame one pointer, and
        /// diag_status nothing.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int diag(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int diag_var(IntPtr param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int diag_frame(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int diag_status();
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int error(IntPtr param0);
        /// <summary>
        /// timer returns int and dtimer returns double. The declared return type decides whether
        /// the marshaller reads an integer or a floating-point return, so the two are not
        /// interchangeable.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int timer();
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern double dtimer();
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int breaks();
        /// <summary>
        /// port_in takes one int and port_out two, all by value.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int port_in(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int port_out(int param0, int param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int wiimote_handle(int param0);
        /// <summary>
        /// exec and exec_wait take two pointers each, and execute one; all return int.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int exec(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int exec_wait(IntPtr param0, IntPtr param1);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int execute(IntPtr param0);
        /// <summary>
        /// var_for_name takes one pointer and returns an address; a null native result arrives as
        /// IntPtr.Zero.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr var_for_name(IntPtr param0);
        /// <summary>
        /// ptr_first takes a pointer and returns one, while ptr_remove takes a pointer and returns
        /// int.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ptr_first(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ptr_remove(IntPtr param0);
        /// <summary>
        /// ptr_for_handle takes an int and returns an IntPtr, and handle below goes the other way.
        /// The int stays 32 bits in every process, while IntPtr is four bytes in a 32-bit process
        /// and eight in a 64-bit one.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ptr_for_handle(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int handle(IntPtr param0);
        /// <summary>
        /// sys_malloc and sys_nxalloc take a C# long, which is 64 bits on every platform, so the
        /// argument always travels as a 64-bit value. The returned IntPtr is not tracked by the
        /// garbage collector, so nothing on the managed side releases it; sys_free below is
        /// declared void and takes one pointer.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr sys_malloc(long param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr sys_nxalloc(long param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void sys_free(IntPtr param0);
        /// <summary>
        /// _chr and _str each take one pointer and return one.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr _chr(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr _str(IntPtr param0);
        /// <summary>
        /// _vec takes three doubles and returns an address. Each double is passed as a 64-bit
        /// floating-point value, unlike vector above, which takes three 32-bit ints.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr _vec(double param0, double param1, double param2);
        #endregion
        #region Level
        /// <summary>
        /// add_buffer takes two pointers and an int, add_folder and add_resource one pointer each,
        /// add_new nothing, and add_struct a pointer and an int.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int add_buffer(IntPtr param0, IntPtr param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int add_folder(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int add_resource(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int add_new();
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int add_struct(IntPtr param0, int param1);
        #endregion
        #region Script
        /// <summary>
        /// engine_getobj takes a pointer and returns int; engine_getvar takes two pointers and
        /// returns an address.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engine_getobj(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr engine_getvar(IntPtr param0, IntPtr param1);
        /// <summary>
        /// engine_getvarinfo takes four pointers, and engine_gettaskinfo an int and two pointers.
        /// Because these are IntPtr arguments rather than out parameters, any values the exports
        /// write through them are read from the caller's memory afterwards.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engine_getvarinfo(IntPtr param0, IntPtr param1, IntPtr param2, IntPtr param3);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engine_gettaskinfo(int param0, IntPtr param1, IntPtr param2);
        /// <summary>
        /// engine_getfunc returns int from one pointer, engine_getscript returns an address, and
        /// engine_getscriptinfo takes two pointers.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engine_getfunc(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr engine_getscript(IntPtr param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engine_getscriptinfo(IntPtr param0, IntPtr param1);
        /// <summary>
        /// engine_debugposition takes three pointers, engine_debugbreakpoint a pointer and two
        /// ints, and engine_debugstep one int.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engine_debugposition(IntPtr param0, IntPtr param1, IntPtr param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engine_debugbreakpoint(IntPtr param0, int param1, int param2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engine_debugstep(int param0);
        /// <summary>
        /// engine_status takes an int. engine_frame and engine_bind take nothing and return int,
        /// and engine_close takes nothing and is declared void.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engine_status(int param0);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engine_frame();
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engine_bind();
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void engine_close();
        #endregion
        #region Math
        /// <summary>
        /// Matrix arguments are IntPtr, so each matrix lives in native or pinned memory the caller
        /// provides. mat_identity takes one matrix, while mat_inverse, mat_multiply, mat_set and
        /// mat_transpose take two; all return an address.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr mat_identity(IntPtr matrix);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr mat_inverse(IntPtr matrix1, IntPtr matrix2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr mat_multiply(IntPtr matrix1, IntPtr matrix2);
        /// <summary>
        /// mat_scale takes a matrix pointer and three ints named x, y and z, passed by value in
        /// that order.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr mat_scale(IntPtr matrix1, int x, int y, int z);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr mat_set(IntPtr matrix1, IntPtr matrix2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr mat_transpose(IntPtr matrix1, IntPtr matrix2);
        /// <summary>
        /// mat_effect takes one matrix pointer and returns int.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int mat_effect(IntPtr matrix);
        #endregion
        #region Path
        /// <summary>
        /// path_setnode and path_getnode share one signature: an entity pointer, an int node, then
        /// pointers pos and skills. Because pos and skills are IntPtr rather than ref or out,
        /// anything written through them appears only in the caller's memory.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int path_setnode(IntPtr entity, int node, IntPtr pos, IntPtr skills);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int path_getnode(IntPtr entity, int node, IntPtr pos, IntPtr skills);
        /// <summary>
        /// path_setedge and path_getedge take the entity pointer, two ints named node and edge, and
        /// a skills pointer.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int path_setedge(IntPtr entity, int node, int edge, IntPtr skills);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int path_getedge(IntPtr entity, int node, int edge, IntPtr skills);
        #endregion
        // additional custom functions
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ent_create(IntPtr filename, IntPtr position, IntPtr function);
        /// <summary>
        /// The function parameter here, as in ent_create above, is a raw pointer. If it carries a
        /// managed callback, the caller makes it with Marshal.GetFunctionPointerForDelegate and
        /// must keep the delegate referenced for as long as native code may call it. The garbage
        /// collector does not see the native copy, so an unreferenced delegate can be collected
        /// while native code still holds its pointer.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr ent_createlocal(IntPtr filename, IntPtr position, IntPtr function);
        /// <summary>
        /// engine_open takes a commandline pointer and a callback pointer and returns an address.
        /// The commandline must be native characters the caller allocates, and callback is subject
        /// to the same delegate lifetime rule as the function argument of ent_createlocal.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr engine_open(IntPtr commandline, IntPtr callback);
        /// <summary>
        /// pan_setevent takes a panel pointer, two ints named type and number, and a function
        /// pointer last.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pan_setevent(IntPtr panel, int type, int number, IntPtr function);
        /// <summary>
        /// effect, effect_local and effect_layer share one signature of fun, num, pos and vel, so
        /// only the name picks the export; num is the one value passed by copy.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int effect(IntPtr fun, int num, IntPtr pos, IntPtr vel);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int effect_local(IntPtr fun, int num, IntPtr pos, IntPtr vel);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int effect_layer(IntPtr fun, int num, IntPtr pos, IntPtr vel);
        /// <summary>
        /// file_load takes name, buffer and size all as IntPtr, so size is passed as an
        /// address-sized value, not as a 32-bit int; the result is an address too.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr file_load(IntPtr name, IntPtr buffer, IntPtr size);
        /// <summary>
        /// view_to_matrix takes three pointers, and view_to_split a pointer, two ints and two
        /// pointers.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr view_to_matrix(IntPtr param0, IntPtr matrix1, IntPtr matrix2);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr view_to_split(IntPtr param0, int param1, int param2, IntPtr param3, IntPtr param4);
        /// <summary>
        /// region_check and region_create share a signature of three pointers named name, vMin and
        /// vMax; region_find takes name and pos and returns an address.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int region_check(IntPtr name, IntPtr vMin, IntPtr vMax);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int region_create(IntPtr name, IntPtr vMin, IntPtr vMax);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr region_find(IntPtr name, IntPtr pos);
        /// <summary>
        /// region_set takes a name pointer and an int mode, and region_get a pointer, an int and
        /// two pointers.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int region_set(IntPtr name, int mode);
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int region_get(IntPtr param0, int param1, IntPtr param2, IntPtr param3);
        /// <summary>
        /// video_border takes a border pointer and four ints named x, y, dx and dy, in that order.
        /// </summary>
        [DllImport("acknex.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int video_border(IntPtr border, int x, int y, int dx, int dy);
        #endregion
        #endregion

        #region ackPhysX.dll
        /// <summary>
        /// Imports from here bind to ackphysX.dll, a library separate from acknex.dll. It is loaded
        /// on the first call to one of these methods, and if it cannot be found, only these calls
        /// throw DllNotFoundException. physX_load takes nothing and returns an address.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr physX_load();
        /// <summary>
        /// physX_destroy takes nothing; physX_run takes one int named deltatime and returns an
        /// address.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int physX_destroy();
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr physX_run(int deltatime);
        /// <summary>
        /// pX_setccd, pX_setunit, pX_pause and pX_setforcemode each take one int by value.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pX_setccd(int active);
        /// <summary>
        /// pX_setsteprate takes three ints named rate, maxIter and TimeStepMethod, in that order.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pX_setsteprate(int rate, int maxIter, int TimeStepMethod);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pX_setunit(int scale);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pX_pause(int stop);
        /// <summary>
        /// pX_setgroupcollision takes group1, group2 and collide as ints; swapping the two group
        /// values compiles and reaches the export swapped.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pX_setgroupcollision(int group1, int group2, int collide);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pX_setforcemode(int mode);
        /// <summary>
        /// pXent_settriggerflag and pXent_setbodyflag share an entity pointer and two ints named
        /// type and trigger.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_settriggerflag(IntPtr entity, int type, int trigger);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_setbodyflag(IntPtr entity, int type, int trigger);
        /// <summary>
        /// pXent_setccdskeleton passes CCDBoxSize as a pointer and dynamic_CCD as an int.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_setccdskeleton(IntPtr entity, IntPtr CCDBoxSize, int dynamic_CCD);
        /// <summary>
        /// pXent_setiterations, pXent_setskinwidth and pXent_setsleep each take an entity pointer
        /// and one int.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_setiterations(IntPtr entity, int iterations);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_setskinwidth(IntPtr entity, int width);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_setsleep(IntPtr entity, int mode);
        /// <summary>
        /// The last parameter is named event_ because event is a C# keyword. Parameter names play
        /// no part in marshalling, so the export receives it as the third argument either way.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_setcollisionflag(IntPtr entity1, IntPtr entity2, int event_);
        /// <summary>
        /// pXent_removeshape takes an entity and a shape_number int; pXent_addshape takes two
        /// entity pointers and a hullType int.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_removeshape(IntPtr entity, int shape_number);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_addshape(IntPtr entity1, IntPtr entity2, int hullType);
        /// <summary>
        /// pXent_setvelocity, pXent_setposition and pXent_setangvelocity share two pointers and an
        /// int result, so only the name separates them.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_setvelocity(IntPtr entity, IntPtr speed);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_setposition(IntPtr param0, IntPtr param1);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_setangvelocity(IntPtr entity, IntPtr speed);
        /// <summary>
        /// pXent_rotate and pXent_moveglobal take three pointers, while pXent_movelocal inserts a
        /// shape_number int after the entity.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_rotate(IntPtr param0, IntPtr param1, IntPtr param2);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_moveglobal(IntPtr entity, IntPtr vMove, IntPtr aRotate);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_movelocal(IntPtr entity, int shape_number, IntPtr vMove, IntPtr aRotate);
        /// <summary>
        /// pXent_setmaterial takes four pointers named entity, standard, frictionV and anisotropic.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_setmaterial(IntPtr entity, IntPtr standard, IntPtr frictionV, IntPtr anisotropic);
        /// <summary>
        /// pXent_addexplosion takes entity and vPos pointers, then force and radius as ints.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_addexplosion(IntPtr entity, IntPtr vPos, int force, int radius);
        /// <summary>
        /// pXent_movechar takes three pointers and a mode int.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_movechar(IntPtr entity, IntPtr vDist, IntPtr aRot, int mode);
        /// <summary>
        /// pXcon_set6djoint, pXent_raycast, pXcon_setwheel and pXcon_setmotor return IntPtr, where
        /// most physics imports return int.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr pXcon_set6djoint(IntPtr entity, IntPtr jointMotion, IntPtr jointDrive);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXcon_getanchorpoint(IntPtr entity, IntPtr point);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr pXent_raycast(IntPtr entity, IntPtr dir, int shapesType, int hitflag);
        /// <summary>
        /// pXent_kinematic takes an entity and an int named active; pX_pick takes nothing.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_kinematic(IntPtr entity, int active);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pX_pick();
        /// <summary>
        /// pX_setgravity takes one pointer, and pX_setautodisable two ints.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pX_setgravity(IntPtr gravity);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pX_setautodisable(int SleepLinearVel, int SleepAngularVel);
        /// <summary>
        /// pXent_settype takes an entity and two ints named type and hull.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_settype(IntPtr entity, int type, int hull);
        /// <summary>
        /// pXent_addforcecentral and pXent_addvelcentral take an entity and one vector pointer.
        /// pXent_addforceglobal and pXent_addforcelocal share an identical three-pointer signature,
        /// so only the name decides which export runs.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_addforcecentral(IntPtr entity, IntPtr vForce);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_addforceglobal(IntPtr entity, IntPtr vForce, IntPtr vPos);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_addforcelocal(IntPtr entity, IntPtr vForce, IntPtr vPos);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_addvelcentral(IntPtr entity, IntPtr speed);
        /// <summary>
        /// pXent_addtorqueglobal and pXent_addtorquelocal likewise share one signature.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_addtorqueglobal(IntPtr entity, IntPtr vecTorque);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_addtorquelocal(IntPtr entity, IntPtr vecTorque);
        /// <summary>
        /// OutVelocity is an IntPtr, not an out parameter, so the marshaller copies nothing back;
        /// whatever the export writes there is read from the caller's memory after the call.
        /// pXent_getvelocity adds a PointLocal pointer.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_getangvelocity(IntPtr entity, IntPtr OutVelocity);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_getvelocity(IntPtr entity, IntPtr OutVelocity, IntPtr PointLocal);
        /// <summary>
        /// pXent_setmaxspeed and pXent_setmass take an entity and one int, and pXent_getmass
        /// returns int.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_setmaxspeed(IntPtr entity, int maxangular);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_setmass(IntPtr entity, int mass);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_getmass(IntPtr entity);
        /// <summary>
        /// pXent_setmassoffset takes the entity and two pointers named vOffset and vInertia.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_setmassoffset(IntPtr entity, IntPtr vOffset, IntPtr vInertia);
        /// <summary>
        /// pXent_enable, pXent_setgroup, pXent_setfriction and pXent_setelasticity take an entity
        /// and one int; pXent_setdamping takes two, linear then angular.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_enable(IntPtr entity, int enable);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_setgroup(IntPtr entity, int groupId);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_setdamping(IntPtr entity, int linear, int angular);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_setfriction(IntPtr entity, int friction);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_setelasticity(IntPtr entity, int restitution);
        /// <summary>
        /// pXent_getbounds takes an entity, a ShapeNum int and a vecOut pointer; pXent_makelocal
        /// takes three pointers named entity, inGlobal and outLocal.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_getbounds(IntPtr entity, int ShapeNum, IntPtr vecOut);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXent_makelocal(IntPtr entity, IntPtr inGlobal, IntPtr outLocal);
        /// <summary>
        /// pXcon_add takes its int constraintType first, before the two entity pointers, unlike the
        /// other pXcon imports, which start with the entity; a trailing int intern_collision
        /// follows.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXcon_add(int constraintType, IntPtr entity1, IntPtr entity2, int intern_collision);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXcon_remove(IntPtr entity);
        /// <summary>
        /// pXcon_setparams1 and pXcon_setparams2 each take four pointers and differ only in export
        /// name and parameter names.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXcon_setparams1(IntPtr entity, IntPtr vecParam1, IntPtr vecParam2, IntPtr vecParam3);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXcon_setparams2(IntPtr entity, IntPtr vecParam4, IntPtr vecParam5, IntPtr vecParam6);
        /// <summary>
        /// pXcon_setwheel takes an entity and three ints named SteerAngle, MotorTorque and
        /// BrakeTorque; pXcon_setmotor takes an entity, a parameters pointer and a mode int.
        /// </summary>
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr pXcon_setwheel(IntPtr entity, int SteerAngle, int MotorTorque, int BrakeTorque);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr pXcon_setmotor(IntPtr entity, IntPtr parameters, int mode);
        [DllImport("ackphysX.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int pXcon_getposition(IntPtr entity, IntPtr VecOut);
        #endregion

        #region ackOAL.dll
        /// <summary>
        /// Imports from here bind to ackoal.dll, which is loaded independently of the other two
        /// libraries on its first call. snd_createoal and snd_createstream each take one pointer
        /// and return an address.
        /// </summary>
        [DllImport("ackoal.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr snd_createoal(IntPtr param0);
        [DllImport("ackoal.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr snd_createstream(IntPtr param0);
        /// <summary>
        /// snd_cone takes an int, a pointer and three ints, so its pointer sits in the second slot.
        /// </summary>
        [DllImport("ackoal.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int snd_cone(int param0, IntPtr param1, int param2, int param3, int param4);
        /// <summary>
        /// eax_create takes nothing and returns an address, and eax_remove takes one pointer and
        /// returns int.
        /// </summary>
        [DllImport("ackoal.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr eax_create();
        [DllImport("ackoal.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int eax_remove(IntPtr param0);
        /// <summary>
        /// eax_attach, eax_detach and eax_set share two pointers and an int result; only the name
        /// chooses which export runs.
        /// </summary>
        [DllImport("ackoal.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int eax_attach(IntPtr param0, IntPtr param1);
        [DllImport("ackoal.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int eax_detach(IntPtr param0, IntPtr param1);
        [DllImport("ackoal.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int eax_set(IntPtr param0, IntPtr param1);
        #endregion
    }
}
