/*
 * Keeps a four-byte block of unmanaged memory in step with a managed int that is reached through a
 * getter delegate and a setter delegate. The constructor allocates the block, fills it from the
 * getter (or with 0 if there is none) and runs update once. getIntPtr returns the block's address,
 * which stays valid until the finalizer frees it.
 */
using System;
using System.Runtime.InteropServices;

namespace AcknexWrapper.Native
{
    public class NativeIntUpdateable
    {
		public IntPtr getIntPtr()
		{
			return pointerToNativeIntUpdateableStruct;
		}

		private IntPtr pointerToNativeIntUpdateableStruct = IntPtr.Zero;

		private NativeIntGet nativeIntGet = null;
		private NativeIntSet nativeIntSet = null;
		private bool userPriority = false;

		public NativeIntUpdateable(NativeIntGet nativeIntGet, NativeIntSet nativeIntSet, bool userPriority)
		{
			this.nativeIntGet = nativeIntGet;
			this.nativeIntSet = nativeIntSet;
			this.userPriority = userPriority;

			if(nativeIntGet == null && nativeIntSet == null) {
				throw new Exception("at least one of nativeIntGet or nativeIntSet has to be passed");
			}

			pointerToNativeIntUpdateableStruct = Marshal.AllocHGlobal(4);

			if(nativeIntGet == null) {
				Marshal.StructureToPtr(0, pointerToNativeIntUpdateableStruct, true);
			}
			else {
				Marshal.StructureToPtr(nativeIntGet(), pointerToNativeIntUpdateableStruct, true);
			}
			update();
		}

		private void updateNativeIntSet()
		{
			if(nativeIntSet != null) {
				nativeIntSet((int)Marshal.PtrToStructure(pointerToNativeIntUpdateableStruct, typeof(int)));
			}
		}

		private void updateNativeIntGet()
		{
			if(nativeIntGet != null) {
				Marshal.StructureToPtr(nativeIntGet(), pointerToNativeIntUpdateableStruct, true);
			}
		}

		public void update()
		{
			// When userPriority is set, the getter's value overwrites the block before the setter
			// reads it, so a value written to the block since the last update never reaches the
			// setter. Otherwise the setter receives the block's current value first, and the
			// getter then writes its own value.
			if(userPriority) {
				updateNativeIntGet();
				updateNativeIntSet();
			}
			else {
				updateNativeIntSet();
				updateNativeIntGet();
			}
		}

		~NativeIntUpdateable()
		{
			Marshal.FreeHGlobal(pointerToNativeIntUpdateableStruct);
		}
    }
}
