/*
 * Keeps a four-byte unmanaged block in step with a managed double that is reached through a getter
 * delegate and a setter delegate. The block holds the value in var form: Conversion.doubleToVar
 * encodes whatever the getter returns, and Conversion.varToDouble decodes the block before it goes
 * to the setter. The constructor needs at least one delegate, fills the block (with a raw 0 if
 * there is no getter) and calls update. userPriority decides whether the getter's write or the
 * setter's read comes first. attachToPanel only stores a panel, type and number for the get
 * methods.
 */
using System;
using System.Runtime.InteropServices;

namespace AcknexWrapper.Native
{
    public class NativeVarUpdateable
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
			return pointerToNativeVarUpdateableStruct;
		}

		private IntPtr pointerToNativeVarUpdateableStruct = IntPtr.Zero;

		private DoubleGet doubleGet = null;
		private DoubleSet doubleSet = null;
		private bool userPriority = false;

		private PANEL panel = null;
		private int type = 0;
		private int number = 0;

		public NativeVarUpdateable(DoubleGet doubleGet, DoubleSet doubleSet, bool userPriority)
		{
			this.doubleGet = doubleGet;
			this.doubleSet = doubleSet;
			this.userPriority = userPriority;

			if(doubleGet == null && doubleSet == null) {
				throw new Exception("at least one of doubleGet or doubleSet has to be passed");
			}

			pointerToNativeVarUpdateableStruct = Marshal.AllocHGlobal(4);

			if(doubleGet == null) {
				Marshal.StructureToPtr(0, pointerToNativeVarUpdateableStruct, true);
			}
			else {
				Marshal.StructureToPtr(Conversion.doubleToVar(doubleGet()), pointerToNativeVarUpdateableStruct, true);
			}

			update();
		}

		private void updateDoubleSet()
		{
			if(doubleSet != null) {
				// The block is read as a raw int and only then decoded, so the setter gets the
				// converted double rather than the stored bits.
				doubleSet(Conversion.varToDouble((int)Marshal.PtrToStructure(pointerToNativeVarUpdateableStruct, typeof(int))));
			}
		}

		private void updateDoubleGet()
		{
			if(doubleGet != null) {
				Marshal.StructureToPtr(Conversion.doubleToVar(doubleGet()), pointerToNativeVarUpdateableStruct, true);
			}
		}

		public void update()
		{
			if(userPriority) {
				updateDoubleGet();
				updateDoubleSet();
			}
			else {
				updateDoubleSet();
				updateDoubleGet();
			}
		}

		~NativeVarUpdateable()
		{
			Marshal.FreeHGlobal(pointerToNativeVarUpdateableStruct);
		}
    }
}
