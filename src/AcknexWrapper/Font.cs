/*
 * Wraps an engine font handle. font_create copies the name into unmanaged memory, frees it right
 * after the native call and returns null for a zero handle, while str_width measures a string in
 * this font the same way.
 */
using System;
using System.Runtime.InteropServices;
using AcknexWrapper;
using AcknexWrapper.Native;

namespace AcknexWrapper
{
#region FONT

	public class FONT: ActorObject
	{
		protected override void initializePointers()
		{
		}
		
		public static FONT font_create(String content)
		{
			IntPtr ptr = Conversion.getIntPtrForString(content);
			IntPtr iPtr = NativeEngFun.font_create(ptr);
			Marshal.FreeHGlobal(ptr);
			if (iPtr == IntPtr.Zero)
			{
				return null;
			}
			return new FONT(iPtr);
		}
		
		protected FONT(IntPtr fontPointer): base(fontPointer)
		{
		}
		
		public static FONT createFromPointer(IntPtr EngineObjectPointer)
		{
			if (EngineObjectPointer == IntPtr.Zero)
			{
				return null;
			}
			return new FONT(EngineObjectPointer);
		}

		public double str_width(String s)
		{
			double ret = 0;
			if (s == null)
			{
				throw new Exception("filename was null!");
			}
			// The unmanaged copy is freed only after the returned width has been converted.
			IntPtr sPtr = Conversion.getIntPtrForString(s);
			ret = Conversion.varToDouble(NativeEngFun.str_width(sPtr, EngineObjectPointer));
			Marshal.FreeHGlobal(sPtr);
			return ret;
		}
	}

#endregion
}
