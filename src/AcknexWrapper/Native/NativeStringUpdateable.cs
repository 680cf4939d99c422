/*
 * Mirrors a managed string into an unmanaged NativeSTRING struct whose chars field points to a
 * separately allocated text buffer, using a getter delegate and a setter delegate. The constructor
 * zeroes the struct, links in a starting buffer and, if there is a getter, swaps that buffer for
 * the getter's text. Each update copies the getter's text into a fresh buffer and passes the text
 * that chars points to on to the setter, in the order chosen by userPriority. attachToPanel only
 * stores a panel, type and number so the get methods can return them. The finalizer frees the last
 * buffer and the struct.
 */
using System;
using System.Runtime.InteropServices;

namespace AcknexWrapper.Native
{
    public class NativeStringUpdateable
    {
		public PANEL getPanelValue()
		{
			return panel;
		}

		public int getTypeValue()
		{
			return type;
		}

		public int getNumberValue()
		{
			return number;
		}

		public void attachToPanel(PANEL panel, int type, int number)
		{
			this.panel = panel;
			this.type = type;
			this.number = number;
		}

		public IntPtr getIntPtr()
		{
			return pointerToNativeStringStruct;
		}

		private IntPtr charPointer = IntPtr.Zero;
		private IntPtr pointerToNativeStringStruct = IntPtr.Zero;
		private IntPtr pointerToNativeStringStructCharPointer = IntPtr.Zero;

		private StringGet stringGet = null;
		private StringSet stringSet = null;
		private bool userPriority = false;

		private PANEL panel = null;
		private int type = 0;
		private int number = 0;

		public NativeStringUpdateable(StringGet stringGet, StringSet stringSet, bool userPriority)
		{
			this.stringGet = stringGet;
			this.stringSet = stringSet;
			this.userPriority = userPriority;

			if(stringGet == null && stringSet == null) {
				throw new Exception("at least one of StringGet or StringSet has to be passed");
			}

			// The struct is zeroed after allocation; afterwards only the chars field is written.
			pointerToNativeStringStruct = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NativeSTRING)));
			for(int i = 0; i < Marshal.SizeOf(typeof(NativeSTRING)); i++) {
				Marshal.WriteByte(pointerToNativeStringStruct, i, 0);
			}
			// The address of the chars field itself, worked out once from the field offset so that
			// later code reads and writes the pointer straight through it.
			pointerToNativeStringStructCharPointer = pointerToNativeStringStruct + (int)Marshal.OffsetOf(typeof(NativeSTRING), "chars");
			// The starting buffer is stored into the struct; updateStringGet later links a new
			// buffer into chars.
			charPointer = Conversion.getIntPtrForString("test");
			Conversion.setIntPtrFromIntPtr(pointerToNativeStringStructCharPointer, charPointer);

			// Unlike update, this step leaves out the setter, so the setter is not called during
			// construction.
			updateStringGet();
		}

		private void updateStringSet()
		{
			if(stringSet != null) {
				// This reads the chars field of the struct, so text that native code writes into
				// the struct is seen.
				stringSet(Conversion.getStringFromIntPtr(Marshal.ReadIntPtr(pointerToNativeStringStructCharPointer)));
			}
		}

		private void updateStringGet()
		{
			if(stringGet != null) {
				// The buffer from the previous call (or the constructor's starting buffer) is
				// freed first, so only one buffer allocated here stays live.
				Marshal.FreeHGlobal(charPointer);
				charPointer = Conversion.getIntPtrForString(stringGet());
				Conversion.setIntPtrFromIntPtr(pointerToNativeStringStructCharPointer, charPointer);
			}
		}

		public void update()
		{
			if(userPriority) {
				updateStringGet();
				updateStringSet();
			}
			else {
				updateStringSet();
				updateStringGet();
			}
		}

		~NativeStringUpdateable()
		{
			Marshal.FreeHGlobal(charPointer);
			Marshal.FreeHGlobal(pointerToNativeStringStruct);
		}
    }
}
