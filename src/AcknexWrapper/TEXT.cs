/*
 * Wraps an engine text object by precomputing the address of each of its fields, then reading or
 * writing those addresses directly through the properties, so changes reach the engine at once.
 * The string array lives in engine memory as a pointer table. setString and getString follow that
 * table from the pstring field to the string object at an index, bounded by the count in the
 * strings field. The boolean display properties each toggle one bit of the same flags word that
 * the flags property exposes. The remaining methods forward the object pointer and converted
 * arguments to native text functions.
 */
using System;
using System.Runtime.InteropServices;
using AcknexWrapper.Native;
namespace AcknexWrapper
{
	public class TEXT : ViewActorObject
	{
		/// <summary>
		/// Each address is the object base plus the field's offset in the NativeTEXT layout; for
		/// example, a field at offset 8 of an object at 0x1000 is read at 0x1008. Every property
		/// below goes through these fields, which stay IntPtr.Zero until this has run.
		/// </summary>
		protected override void initializePointers()
		{
			layerPointer = (IntPtr)((int)EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeTEXT), "layer"));
			pos_xPointer = (IntPtr)((int)EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeTEXT), "pos_x"));
			pos_yPointer = (IntPtr)((int)EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeTEXT), "pos_y"));
			flagsPointer = (IntPtr)((int)EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeTEXT), "flags"));
			alphaPointer = (IntPtr)((int)EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeTEXT), "alpha"));
			offset_yPointer = (IntPtr)((int)EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeTEXT), "offset_y"));
			size_yPointer = (IntPtr)((int)EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeTEXT), "size_y"));
			size_xPointer = (IntPtr)((int)EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeTEXT), "size_x"));
			fontPointer = (IntPtr)((int)EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeTEXT), "font"));
			pstringPointer = (IntPtr)((int)EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeTEXT), "pstring"));
			scale_xPointer = (IntPtr)((int)EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeTEXT), "scale_x"));
			scale_yPointer = (IntPtr)((int)EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeTEXT), "scale_y"));
			bluePointer = (IntPtr)((int)EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeTEXT), "blue"));
			greenPointer = (IntPtr)((int)EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeTEXT), "green"));
			redPointer = (IntPtr)((int)EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeTEXT), "red"));
			stringsPointer = (IntPtr)((int)EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeTEXT), "strings"));
			skill_xPointer = (IntPtr)((int)EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeTEXT), "skill_x"));
			skill_yPointer = (IntPtr)((int)EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeTEXT), "skill_y"));
			target_mapPointer = (IntPtr)((int)EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeTEXT), "target_map"));
		}
		/// <summary>
		/// Both counts are passed as engine vars, and a zero pointer from the engine yields null.
		/// </summary>
		public static TEXT txt_create(int strings, int layer)
		{
			return createFromPointer(NativeEngFun.txt_create(Conversion.doubleToVar(strings), Conversion.doubleToVar(layer)));
		}
		private IntPtr layerPointer = IntPtr.Zero;
		private IntPtr pos_xPointer = IntPtr.Zero;
		private IntPtr pos_yPointer = IntPtr.Zero;
		private IntPtr flagsPointer = IntPtr.Zero;
		private IntPtr alphaPointer = IntPtr.Zero;
		private IntPtr offset_yPointer = IntPtr.Zero;
		private IntPtr size_yPointer = IntPtr.Zero;
		private IntPtr size_xPointer = IntPtr.Zero;
		private IntPtr fontPointer = IntPtr.Zero;
		private IntPtr pstringPointer = IntPtr.Zero;
		private IntPtr scale_xPointer = IntPtr.Zero;
		private IntPtr scale_yPointer = IntPtr.Zero;
		private IntPtr bluePointer = IntPtr.Zero;
		private IntPtr greenPointer = IntPtr.Zero;
		private IntPtr redPointer = IntPtr.Zero;
		private IntPtr stringsPointer = IntPtr.Zero;
		private IntPtr skill_xPointer = IntPtr.Zero;
		private IntPtr skill_yPointer = IntPtr.Zero;
		private IntPtr target_mapPointer = IntPtr.Zero;
		protected TEXT(IntPtr EngineObjectPointer) : base(EngineObjectPointer) {}
		public static TEXT createFromPointer(IntPtr EngineObjectPointer)
		{
			if(EngineObjectPointer == IntPtr.Zero)
				return null;
			return (new TEXT(EngineObjectPointer));
		}
		/// <summary>
		/// Read from the strings field as a var-converted double and truncated, so it reflects the
		/// engine's current count on each access.
		/// </summary>
		public int numberOfStrings {
			get { return (int)Conversion.getDoubleFromIntPtr(stringsPointer); }
		}
		public String[] strings{
			// Builds a fresh managed array, so editing the returned array does not change the
			// engine strings.
			get{
				var s = new String[numberOfStrings];
				for(int i = 0; i < numberOfStrings; i++)
					s[i] = getString(i);
				return s;
			}
			// Only overwrites existing slots: the length must match numberOfStrings, since nothing
			// here adds or removes engine strings, and a null element becomes an empty string.
			set{
				if(value == null)
					throw new Exception("strings mustn't be null!");
				if(value.Length != numberOfStrings)
					throw new Exception("The given string array's length isn't the same as 'numberOfStrings'");
				for(int i = 0; i < value.Length; i++)
					setString(value[i], i);
			}
		}
		public int layer{
			get{ return Conversion.getIntFromIntPtr(layerPointer); }
			// Setting goes through layer_sort instead of a direct write to the layer field.
			set{ layer_sort(value); }
		}
		public double pos_x{
			get{ return Conversion.getDoubleFromIntPtr(pos_xPointer); }
			set{ Conversion.setDoubleFromIntPtr(pos_xPointer, value); }
		}
		public double pos_y{
			get{ return Conversion.getDoubleFromIntPtr(pos_yPointer); }
			set{ Conversion.setDoubleFromIntPtr(pos_yPointer, value); }
		}
		public int flags{
			get{ return Conversion.getIntFromIntPtr(flagsPointer); }
			set{ Conversion.setIntFromIntPtr(flagsPointer, value); }
		}
		public double alpha{
			get{ return (int)Conversion.getDoubleFromIntPtr(alphaPointer); }
			set{ Conversion.setDoubleFromIntPtr(alphaPointer, value); }
		}
		public double offset_y{
			get{ return Conversion.getDoubleFromIntPtr(offset_yPointer); }
			set{ Conversion.setDoubleFromIntPtr(offset_yPointer, value); }
		}
		public double size_y{
			get{ return Conversion.getDoubleFromIntPtr(size_yPointer); }
			set{ Conversion.setDoubleFromIntPtr(size_yPointer, value); }
		}
		public double size_x{
			get{ return Conversion.getDoubleFromIntPtr(size_xPointer); }
			set{ Conversion.setDoubleFromIntPtr(size_xPointer, value); }
		}
		public FONT font{
			// The getter wraps whatever pointer is stored, giving null when it is zero; the setter
			// stores the given object's engine pointer.
			get{ return FONT.createFromPointer(Conversion.getIntPtrFromIntPtr(fontPointer)); }
			set{ Conversion.setIntPtrFromEngineObject(fontPointer, value); }
		}
		public double scale_x{
			get{ return Conversion.getDoubleFromIntPtr(scale_xPointer); }
			set{ Conversion.setDoubleFromIntPtr(scale_xPointer, value); }
		}
		public double scale_y{
			get{ return Conversion.getDoubleFromIntPtr(scale_yPointer); }
			set{ Conversion.setDoubleFromIntPtr(scale_yPointer, value); }
		}
		public double blue{
			get{ return Conversion.getDoubleFromIntPtr(bluePointer); }
			set{ Conversion.setDoubleFromIntPtr(bluePointer, value); }
		}
		public double green{
			get{ return Conversion.getDoubleFromIntPtr(greenPointer); }
			set{ Conversion.setDoubleFromIntPtr(greenPointer, value); }
		}
		public double red{
			get{ return Conversion.getDoubleFromIntPtr(redPointer); }
			set{ Conversion.setDoubleFromIntPtr(redPointer, value); }
		}
		public Color blueGreenRed{
			// Built from the address of blue, the same memory the blue property reads and writes.
			get{ return Color.createFromPointer(bluePointer); }
		}
		public double skill_x{
			get{ return Conversion.getDoubleFromIntPtr(skill_xPointer); }
			set{ Conversion.setDoubleFromIntPtr(skill_xPointer, value); }
		}
		public double skill_y{
			get{ return Conversion.getDoubleFromIntPtr(skill_yPointer); }
			set{ Conversion.setDoubleFromIntPtr(skill_yPointer, value); }
		}
		public BMAP target_map{
			// Same pointer handling as font: a zero target map reads as null.
			get{ return BMAP.createFromPointer(Conversion.getIntPtrFromIntPtr(target_mapPointer)); }
			set{ Conversion.setIntPtrFromEngineObject(target_mapPointer, value); }
		}
		/// <summary>
		/// Each flag property below tests or sets one bit of the flags word; for example, SHOW uses
		/// 16384, which is 2^14. Changing any of them also changes the flags value.
		/// </summary>
		public bool SHOW{
			get{ return Conversion.getFlag(flagsPointer, 16384); }
			set{ Conversion.setFlag(flagsPointer, 16384, value); }
		}
		public bool TRANSLUCENT{
			get{ return Conversion.getFlag(flagsPointer, 1024); }
			set{ Conversion.setFlag(flagsPointer, 1024, value); }
		}
		public bool FILTER{
			get{ return Conversion.getFlag(flagsPointer, 1048576); }
			set{ Conversion.setFlag(flagsPointer, 1048576, value); }
		}
		public bool LIGHT{
			get{ return Conversion.getFlag(flagsPointer, 524288); }
			set{ Conversion.setFlag(flagsPointer, 524288, value); }
		}
		public bool CENTER_X{
			get{ return Conversion.getFlag(flagsPointer, 256); }
			set{ Conversion.setFlag(flagsPointer, 256, value); }
		}
		public bool CENTER_Y{
			get{ return Conversion.getFlag(flagsPointer, 512); }
			set{ Conversion.setFlag(flagsPointer, 512, value); }
		}
		public bool ARIGHT{
			get{ return Conversion.getFlag(flagsPointer, 128); }
			set{ Conversion.setFlag(flagsPointer, 128, value); }
		}
		public bool WWRAP{
			get{ return Conversion.getFlag(flagsPointer, 64); }
			set{ Conversion.setFlag(flagsPointer, 64, value); }
		}
		public bool CONDENSED{
			get{ return Conversion.getFlag(flagsPointer, 8192); }
			set{ Conversion.setFlag(flagsPointer, 8192, value); }
		}
		public bool SHADOW{
			get{ return Conversion.getFlag(flagsPointer, 262144); }
			set{ Conversion.setFlag(flagsPointer, 262144, value); }
		}
		public bool OUTLINE{
			get{ return Conversion.getFlag(flagsPointer, 32768); }
			set{ Conversion.setFlag(flagsPointer, 32768, value); }
		}
		/// <summary>
		/// Reads the string table pointer from pstring and steps 4 bytes per slot to the entry at
		/// index, so index 2 is 8 bytes past the table start. It then reads the engine string there
		/// and copies the content into it with str_cpy, so the existing engine string is filled in
		/// place. A null content copies an empty string, and the temporary unmanaged copy is freed
		/// afterwards. Returns this for chaining.
		/// </summary>
		public TEXT setString(String content, int index)
		{
			if(index < 0 || index >= numberOfStrings)
				throw new Exception("index out of range");
			IntPtr pStringIntPtr = Marshal.ReadIntPtr(pstringPointer);
			IntPtr StrPosition = IntPtr.Zero;
			IntPtr StrIntPtr = IntPtr.Zero;
			IntPtr toCopyIntPtr = IntPtr.Zero;
			if(content == null)
				toCopyIntPtr = Conversion.getIntPtrForString("");
			else
				toCopyIntPtr = Conversion.getIntPtrForString(content);
			StrPosition = (IntPtr)((Int32)pStringIntPtr + index * 4);
			StrIntPtr = Marshal.ReadIntPtr(StrPosition);
			NativeEngFun.str_cpy(StrIntPtr, toCopyIntPtr);
			Marshal.FreeHGlobal(toCopyIntPtr);
			return this;
		}
		/// <summary>
		/// Uses the same slot lookup as setString, then reads the chars pointer at its NativeSTRING
		/// offset inside the engine string and converts the text it points to.
		/// </summary>
		public String getString(int index)
		{
			if(index < 0 || index >= numberOfStrings)
				throw new Exception("index out of range");
			IntPtr pStringIntPtr = Marshal.ReadIntPtr(pstringPointer);
			IntPtr StrPosition = IntPtr.Zero;
			IntPtr StrIntPtr = IntPtr.Zero;
			IntPtr chars = IntPtr.Zero;
			StrPosition = (IntPtr)((Int32)pStringIntPtr + index * 4);
			StrIntPtr = Marshal.ReadIntPtr(StrPosition);
			chars = (IntPtr)((Int32)StrIntPtr + (int)Marshal.OffsetOf(typeof(NativeSTRING), "chars"));
			return Conversion.getStringFromIntPtr( Marshal.ReadIntPtr( chars ) );
		}
		/// <summary>
		/// A null name throws before any memory is allocated. The engine's result is truncated to
		/// int, and the temporary name is freed after the call; txt_loadw below works the same way.
		/// </summary>
		public int txt_load(String filename)
    {
      int func = 0;
      if(filename == null)
        throw new Exception("empty filename!");
			var filenamePointer = Conversion.getIntPtrForString(filename);
			func = (int)Conversion.varToDouble(NativeEngFun.txt_load(EngineObjectPointer, filenamePointer));
			Marshal.FreeHGlobal(filenamePointer);
      return func;
    }
		public int txt_loadw(String filename)
    {
      int func = 0;
      if(filename == null)
        throw new Exception("empty filename!");
			var filenamePointer = Conversion.getIntPtrForString(filename);
			func = (int)Conversion.varToDouble(NativeEngFun.txt_loadw(EngineObjectPointer, filenamePointer));
			Marshal.FreeHGlobal(filenamePointer);
      return func;
    }
		/// <summary>
		/// A null content is passed as an empty string, and the engine result comes back truncated
		/// to int.
		/// </summary>
		public int txt_addstring(String content)
    {
      int func = 0;
      IntPtr ScriptIntPtr = IntPtr.Zero;
			if(content == null)
				ScriptIntPtr = Conversion.getIntPtrForString("");
			else
				ScriptIntPtr = Conversion.getIntPtrForString(content);
			func = (int)Conversion.varToDouble(NativeEngFun.txt_addstring(EngineObjectPointer, ScriptIntPtr));
			Marshal.FreeHGlobal(ScriptIntPtr);
      return func;
    }
		/// <summary>
		/// As in txt_addstring, a null name is sent as an empty string.
		/// </summary>
		public int txt_for_dir(String name)
    {
      IntPtr nameIntPtr = IntPtr.Zero;
      int func = 0;
			if(name == null)
				nameIntPtr = Conversion.getIntPtrForString("");
			else
				nameIntPtr = Conversion.getIntPtrForString(name);
			func = (int)Conversion.varToDouble(NativeEngFun.txt_for_dir(EngineObjectPointer, nameIntPtr));
			Marshal.FreeHGlobal(nameIntPtr);
      return func;
    }
		/// <summary>
		/// number is converted to an engine var; this method and the two below return this for
		/// chaining.
		/// </summary>
		public TEXT txt_setvisible(int number)
    {
			NativeEngFun.txt_setvisible(EngineObjectPointer, Conversion.doubleToVar(number));
			return this;
    }
		public TEXT txt_setinvisible(int number)
    {
			NativeEngFun.txt_setinvisible(EngineObjectPointer, Conversion.doubleToVar(number));
			return this;
    }
		public TEXT txt_sort()
    {
			NativeEngFun.txt_sort(EngineObjectPointer);
			return this;
    }
	}
}
