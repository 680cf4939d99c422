using System;
using System.Runtime.InteropServices;

namespace AcknexWrapper.Native
{
    class Conversion
    {
        // var

        /// <summary>
        /// Sets the double value to the native variable at the pointer <paramref name="pointer"/>.
        /// </summary>
        public static void setDoubleToVarPointer(IntPtr pointer, double value)
        {
            // Writes through one level of indirection: the pointer argument holds the address of
            // the variable, not the variable.
            setDoubleFromIntPtr(getIntPtrFromIntPtr(pointer), value);
        }

        /// <summary>
        /// Reads the double value from the native variable at the pointer <paramref name="pointer"/> and returns it.
        /// </summary>
        public static double getDoubleFromVarPointer(IntPtr pointer)
        {
            // The pointer is dereferenced once to reach the engine variable, then its fixed-point
            // value is read; passing the variable's own address would read it as a pointer.
            return getDoubleFromIntPtr(getIntPtrFromIntPtr(pointer));
        }


        /// <summary>
        /// Engine vars are fixed point with 10 fractional bits, so 1024 raw units equal 1.0; e.g.
        /// 1536 gives 1.5 and -512 gives -0.5.
        /// </summary>
        public static double varToDouble(int value)
        {
            return ((double)value / 1024);
        }
        public static int doubleToVar(double value)
        {
            // The cast truncates toward zero, so 0.0015 becomes 1 (0.0015 * 1024 = 1.536) and
            // -0.0015 becomes -1; values beyond the int range do not fit.
            return (int)(value * 1024.0d);
        }
        public static double getDoubleFromIntPtr(IntPtr pointer)
        {
            return varToDouble((int)Marshal.PtrToStructure(pointer, typeof(int)));
        }
        public static void setDoubleFromIntPtr(IntPtr pointer, double value)
        {
            Marshal.WriteInt32(pointer, doubleToVar(value));
        }
        public static IntPtr getIntPtrForString(string content)
        {
            if (content == null)
                return IntPtr.Zero;
            // The returned HGlobal memory belongs to the caller and must be freed with
            // Marshal.FreeHGlobal. A null string yields IntPtr.Zero, not an allocation.
            return Marshal.StringToHGlobalAnsi(content);
        }
        public static string getStringFromIntPtr(IntPtr pointer)
        {
            // A null pointer maps back to a null string, mirroring getIntPtrForString.
            if (pointer == IntPtr.Zero)
                return null;
            return Marshal.PtrToStringAnsi(pointer);
        }
        public static int getIntFromIntPtr(IntPtr pointerToInt)
        {
            return Marshal.ReadInt32(pointerToInt);
        }
        public static void setIntFromIntPtr(IntPtr pointerToInt, int value)
        {
            Marshal.WriteInt32(pointerToInt, value);
        }
        public static float getFloatFromIntPtr(IntPtr pointerToFloat)
        {
            return (float)Marshal.PtrToStructure(pointerToFloat, typeof(float));
        }
        public static void setFloatFromIntPtr(IntPtr pointerToFloat, float value)
        {
            Marshal.StructureToPtr(value, pointerToFloat, true);
        }

        public static bool getFlag(IntPtr pointerToFlagsVariable, int flagValue)
        {
            if ((getIntFromIntPtr(pointerToFlagsVariable) & flagValue) == 0)
                return false;
            return true;
        }
        public static void setFlag(IntPtr pointerToFlagsVariable, int flagValue, bool flag)
        {
            // Read, combine and write are separate steps, so this is not atomic; only the bits in
            // flagValue change, e.g. flags 0b101 with flagValue 0b010 set give 0b111.
            if (flag)
                Marshal.StructureToPtr(getIntFromIntPtr(pointerToFlagsVariable) | flagValue, pointerToFlagsVariable, true);
            else
                Marshal.StructureToPtr(getIntFromIntPtr(pointerToFlagsVariable) & ~flagValue, pointerToFlagsVariable, true);
        }

        public static IntPtr getIntPtrFromIntPtr(IntPtr intPtr)
        {
            return (IntPtr)Marshal.PtrToStructure(intPtr, typeof(IntPtr));
        }
        public static void setIntPtrFromIntPtr(IntPtr intPtrToVariable, IntPtr intPtrToWrite)
        {
            Marshal.WriteIntPtr(intPtrToVariable, intPtrToWrite);
        }

        /// <summary>
        /// Native code only holds the raw function pointer, so the caller must keep the delegate
        /// alive for as long as native code may call it; a null delegate writes a null pointer.
        /// </summary>
        public static void writeFunctionPointerToMemoryPosition(IntPtr intPtrToPointer, Delegate d)
        {
            IntPtr ptr = IntPtr.Zero;
            if (d != null)
            {
                ptr = Marshal.GetFunctionPointerForDelegate(d);
            }
            setIntPtrFromIntPtr(intPtrToPointer, ptr);
        }


        /**
         * Sets the native pointer (int*) position to point to the given function given as Delegate.
         *
         * @param intPtrToPointerThatPointsToVariable
         * 		IntPtr to the memory position, where the pointer should be written.
         * @param d
         *		The method you want the native App to call through this function pointer..
         */
        public static void writeFunctionPointerToMemoryPositionPointedToByAPointer(IntPtr intPtrToPointerThatPointsToVariable, Delegate d)
        {
            IntPtr ptr = IntPtr.Zero;
            if (d != null)
            {
                ptr = Marshal.GetFunctionPointerForDelegate(d);
            }
            // The first pointer is dereferenced to find where the function pointer goes.
            setIntPtrFromIntPtr(getIntPtrFromIntPtr(intPtrToPointerThatPointsToVariable), ptr);
        }


        /**
         * Takes an EngineObject and writes it to the specified pointer position. The given EngineObject is allowed to be null. In this case it is treated as a nullptr.
         * Use this if you want to write an ENTITY/ VIEW/ SOUND or other C++ classes to a memory location!
         *
         * @param pointerToMemorySegment
         * 		IntPtr to the memory location new parent should be saved at.
         * @param engineObjectToStore
         * 		The EngineObject to store at the memory location.
         */
        public static void setIntPtrFromEngineObject(IntPtr pointerToMemorySegment, EngineObject engineObjectToStore)
        {
            IntPtr ptrToEngineObject = IntPtr.Zero;
            if (engineObjectToStore != null)
            {
                ptrToEngineObject = engineObjectToStore.getIntPtr();
            }
            setIntPtrFromIntPtr(pointerToMemorySegment, ptrToEngineObject);
        }

        public static IntPtr getFunctionPointer(Delegate d, object accordingObject)
        {
            // Returns a null pointer when accordingObject is null, whatever d is.
            if (accordingObject != null)
                return Marshal.GetFunctionPointerForDelegate(d);
            return IntPtr.Zero;
        }

        public static string getStringFromNativeStringPointer(IntPtr nativeStringPointer)
        {
            // Reads the NativeSTRING struct at the pointer and decodes its chars field as ANSI
            // text; a null chars field yields null.
            return getStringFromIntPtr(((NativeSTRING)Marshal.PtrToStructure(nativeStringPointer, typeof(NativeSTRING))).chars);
        }
    }
}
