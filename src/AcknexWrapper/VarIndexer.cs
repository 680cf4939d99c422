/*
 * Indexes a fixed set of engine value pointers and reads or writes each one as a double.
 */
using System;

namespace AcknexWrapper
{
	public class VarIndexer
	{
		private readonly IntPtr[] pointers;
	
		public VarIndexer(IntPtr[] pointersValue)
		{
			// Cloning keeps later changes to the caller's array from redirecting this indexer.
			this.pointers = (IntPtr[]) pointersValue.Clone();
		}
	
		public double this[int i]
		{
			get
			{
				return AcknexWrapper.Native.Conversion.getDoubleFromIntPtr(this.pointers[i]);
			}
			set
			{
				AcknexWrapper.Native.Conversion.setDoubleFromIntPtr(this.pointers[i], value);
			}
		}
	}
}
