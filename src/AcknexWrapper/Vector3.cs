using System;
using System.Runtime.InteropServices;
using AcknexWrapper.Native;
namespace AcknexWrapper
{
	/// <summary>
	/// Common base for three consecutive var fields (VECTOR, ANGLE, COLOR); the fields live either
	/// in engine memory or in a block this class allocates.
	/// </summary>
	public class Vector3Base : DataObject
	{
		protected override void initializePointers()
		{
			// Offsets come from the NativeVector layout, which must match the native struct.
			pointerVar1 = IntPtr.Add(EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeVector), "var1"));
			pointerVar2 = IntPtr.Add(EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeVector), "var2"));
			pointerVar3 = IntPtr.Add(EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeVector), "var3"));
		}
		private IntPtr pointerVar1 = IntPtr.Zero;
		private IntPtr pointerVar2 = IntPtr.Zero;
		private IntPtr pointerVar3 = IntPtr.Zero;
		protected Vector3Base(IntPtr nativeVectorPointer) : base(nativeVectorPointer) {}
		/// <summary>
		/// Allocates a NativeVector-sized block through the base class, whose field pointers are
		/// set before this body runs.
		/// </summary>
		protected Vector3Base(double var1, double var2, double var3) : base(Marshal.SizeOf(typeof(NativeVector)))
		{
			this.var1 = var1;
			this.var2 = var2;
			this.var3 = var3;
		}
		protected double var1{
			get{ return Conversion.getDoubleFromIntPtr(pointerVar1);}
			set{ Conversion.setDoubleFromIntPtr(pointerVar1, value);}
		}
		protected double var2{
			get{ return Conversion.getDoubleFromIntPtr(pointerVar2);}
			set{ Conversion.setDoubleFromIntPtr(pointerVar2, value);}
		}
		protected double var3{
			get{ return Conversion.getDoubleFromIntPtr(pointerVar3);}
			set{ Conversion.setDoubleFromIntPtr(pointerVar3, value);}
		}
	}
	public class Vector : Vector3Base
	{
		public Vector() : base(0,0,0) {}
		public Vector(double x, double y, double z) : base(x, y, z) {}
		protected Vector(IntPtr pointer) : base(pointer){}
		/// <summary>
		/// Wraps existing engine memory without copying; a zero pointer gives null.
		/// </summary>
		public static Vector createFromPointer(IntPtr VectorPointer)
		{
			if(VectorPointer == IntPtr.Zero)
				return null;
			return (new Vector(VectorPointer));
		}
		public double x{
			get{return var1;}
			set{var1 = value;}
		}
		public double y{
			get{return var2;}
			set{var2 = value;}
		}
		public double z{
			get{return var3;}
			set{var3 = value;}
		}
		/// <summary>
		/// The vec_ functions work on this vector in place and return it, as the engine does.
		/// </summary>
		public Vector vec_set(Vector from)
		{
			return Vector.createFromPointer(NativeEngFun.vec_set(EngineObjectPointer, from.getIntPtr()));
		}
		public Vector vec_add(Vector add)
		{
			return Vector.createFromPointer(NativeEngFun.vec_add(EngineObjectPointer, add.getIntPtr()));
		}
		public Vector vec_normalize(double length)
		{
			return Vector.createFromPointer(NativeEngFun.vec_normalize(EngineObjectPointer, Conversion.doubleToVar(length)));
		}
		/// <summary>
		/// Turns this screen position (x, y in pixels, z = depth) into a world position for view.
		/// </summary>
		public Vector vec_for_screen(VIEW view)
		{
			return Vector.createFromPointer(NativeEngFun.vec_for_screen(EngineObjectPointer, view.getIntPtr()));
		}
	}
	public class Angle : Vector3Base
	{
		public Angle() : base(0,0,0) {}
		public Angle(double pan, double tilt, double roll) : base(pan, tilt, roll) {}
		protected Angle(IntPtr pointer) : base(pointer){}
		public static Angle createFromPointer(IntPtr AnglePointer)
		{
			if(AnglePointer == IntPtr.Zero)
				return null;
			return (new Angle(AnglePointer));
		}
		public double pan{
			get{return var1;}
			set{var1 = value;}
		}
		public double tilt{
			get{return var2;}
			set{var2 = value;}
		}
		public double roll{
			get{return var3;}
			set{var3 = value;}
		}
	}
	/// <summary>
	/// The engine keeps colours in the order blue, green, red.
	/// </summary>
	public class Color : Vector3Base
	{
		public Color() : base(0,0,0) {}
		public Color(double blue, double green, double red) : base(blue, green, red) {}
		protected Color(IntPtr pointer) : base(pointer){}
		public static Color createFromPointer(IntPtr ColorPointer)
		{
			if(ColorPointer == IntPtr.Zero)
				return null;
			return (new Color(ColorPointer));
		}
		public double blue{
			get{return var1;}
			set{var1 = value;}
		}
		public double green{
			get{return var2;}
			set{var2 = value;}
		}
		public double red{
			get{return var3;}
			set{var3 = value;}
		}
	}
}
