/*
 * Gives a six-number engine structure a managed view. Vector6Base precomputes the address of each
 * of its six fields from the NativeVector6 layout and reads or writes them through protected
 * properties. An instance either wraps existing engine memory given by pointer, or, when built
 * from six values, passes the size of NativeVector6 to the base constructor and then writes the
 * values into that block. JOINT_DRIVE and JOINT_MOTION add nothing but public names for the same
 * six slots, in order.
 */
using System;
using System.Runtime.InteropServices;
using AcknexWrapper.Native;
namespace AcknexWrapper
{
	public class Vector6Base : DataObject
	{
		/// <summary>
		/// Each address is the block start plus that field's offset in the NativeVector6 layout.
		/// </summary>
		protected override void initializePointers()
		{
			pointerVar1 = IntPtr.Add(EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeVector6), "var1"));
			pointerVar2 = IntPtr.Add(EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeVector6), "var2"));
			pointerVar3 = IntPtr.Add(EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeVector6), "var3"));
			pointerVar4 = IntPtr.Add(EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeVector6), "var4"));
			pointerVar5 = IntPtr.Add(EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeVector6), "var5"));
			pointerVar6 = IntPtr.Add(EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeVector6), "var6"));
		}
		private IntPtr pointerVar1 = IntPtr.Zero;
		private IntPtr pointerVar2 = IntPtr.Zero;
		private IntPtr pointerVar3 = IntPtr.Zero;
		private IntPtr pointerVar4 = IntPtr.Zero;
		private IntPtr pointerVar5 = IntPtr.Zero;
		private IntPtr pointerVar6 = IntPtr.Zero;
		protected Vector6Base(IntPtr nativeVector6Pointer) : base(nativeVector6Pointer) {}
		/// <summary>
		/// The six assignments write through pointerVar1 to pointerVar6, so they only reach the
		/// allocated block if initializePointers has already run during base construction.
		/// </summary>
		protected Vector6Base(double var1, double var2, double var3, double var4, double var5, double var6) : base(Marshal.SizeOf(typeof(NativeVector6)))
		{
			this.var1 = var1;
			this.var2 = var2;
			this.var3 = var3;
			this.var4 = var4;
			this.var5 = var5;
			this.var6 = var6;
		}
		/// <summary>
		/// Each slot is read and written as a double through the conversion helpers on every
		/// access; nothing is cached here.
		/// </summary>
		protected double var1{
			get{ return Conversion.getDoubleFromIntPtr(pointerVar1);}
			set{ Conversion.setDoubleFromIntPtr(pointerVar1, value);}
		}
		protected double var2{
			get { return Conversion.getDoubleFromIntPtr(pointerVar2);}
			set { Conversion.setDoubleFromIntPtr(pointerVar2, value);}
		}
		protected double var3{
			get{return Conversion.getDoubleFromIntPtr(pointerVar3);}
			set{Conversion.setDoubleFromIntPtr(pointerVar3, value);}
		}
		protected double var4{
			get{return Conversion.getDoubleFromIntPtr(pointerVar4);}
			set{Conversion.setDoubleFromIntPtr(pointerVar4, value);}
		}
		protected double var5{
			get{return Conversion.getDoubleFromIntPtr(pointerVar5);}
			set{Conversion.setDoubleFromIntPtr(pointerVar5, value);}
		}
		protected double var6{
			get{return Conversion.getDoubleFromIntPtr(pointerVar6);}
			set{Conversion.setDoubleFromIntPtr(pointerVar6, value);}
		}
	}
	public class JOINT_DRIVE : Vector6Base
	{
		/// <summary>
		/// Starts from six zeros in a new block.
		/// </summary>
		public JOINT_DRIVE() : base(0,0,0,0,0,0) {}
		protected JOINT_DRIVE(IntPtr pointer) : base(pointer){}
		/// <summary>
		/// A zero pointer yields null; otherwise the wrapper addresses the engine's memory, so
		/// writes through the skill properties change it directly.
		/// </summary>
		public static JOINT_DRIVE createFromPointer(IntPtr JOINT_DRIVEPointer)
		{
			if(JOINT_DRIVEPointer == IntPtr.Zero)
				return null;
			return (new JOINT_DRIVE(JOINT_DRIVEPointer));
		}
		/// <summary>
		/// Values are stored in order, from skill1 in var1 through skill6 in var6.
		/// </summary>
		public JOINT_DRIVE(double skill1, double skill2, double skill3, double skill4, double skill5, double skill6)
			: base(skill1, skill2, skill3, skill4, skill5, skill6){}
		public double skill1{
			get{return var1;}
			set{var1 = value;}
		}
		public double skill2{
			get{return var2;}
			set{var2 = value;}
		}
		public double skill3{
			get{return var3;}
			set{var3 = value;}
		}
		public double skill4{
			get{return var4;}
			set{var4 = value;}
		}
		public double skill5{
			get{return var5;}
			set{var5 = value;}
		}
		public double skill6{
			get{return var6;}
			set{var6 = value;}
		}
	}
	public class JOINT_MOTION : Vector6Base
	{
		public JOINT_MOTION() : base(0,0,0,0,0,0) {}
		protected JOINT_MOTION(IntPtr pointer) : base(pointer){}
		public static JOINT_MOTION createFromPointer(IntPtr JOINT_MOTIONPointer)
		{
			if(JOINT_MOTIONPointer == IntPtr.Zero)
				return null;
			return (new JOINT_MOTION(JOINT_MOTIONPointer));
		}
		/// <summary>
		/// Values are stored in order, from xMotion in var1 through swing3Motion in var6, matching
		/// the properties below.
		/// </summary>
		public JOINT_MOTION(double xMotion, double yMotion, double zMotion, double swing1Motion, double swing2Motion, double swing3Motion)
			: base(xMotion, yMotion, zMotion, swing1Motion, swing2Motion, swing3Motion){}
		public double xMotion{
			get{return var1;}
			set{var1 = value;}
		}
		public double yMotion{
			get{return var2;}
			set{var2 = value;}
		}
		public double zMotion{
			get{return var3;}
			set{var3 = value;}
		}
		public double swing1Motion{
			get{return var4;}
			set{var4 = value;}
		}
		public double swing2Motion{
			get{return var5;}
			set{var5 = value;}
		}
		public double swing3Motion{
			get{return var6;}
			set{var6 = value;}
		}
	}
}
