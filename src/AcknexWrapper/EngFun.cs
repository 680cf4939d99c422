using System;
using System.Runtime.InteropServices;
using AcknexWrapper.Native;

namespace AcknexWrapper
{
    /// <summary>
    /// The engine's general functions. Numbers go to the engine as vars and come back through
    /// varToDouble; strings are handed over as HGlobal ANSI copies that are freed after the call.
    /// </summary>
    public static class EngFun
    {
        /// <summary>
        /// Opens the engine and points EngVar at the engine variable block it returns.
        /// </summary>
        public static void engine_open(string commandline, string callback)
        {
            IntPtr commandlinePtr = Conversion.getIntPtrForString(commandline);
            IntPtr callbackPtr = Conversion.getIntPtrForString(callback);
            IntPtr engVarPointer = NativeEngFun.engine_open(commandlinePtr, callbackPtr);
            Marshal.FreeHGlobal(commandlinePtr);
            Marshal.FreeHGlobal(callbackPtr);
            EngVar.initializeEngVar(engVarPointer);
        }

        /// <summary>
        /// Renders one frame; the raw result is nonzero while the engine runs.
        /// </summary>
        public static int engine_frame()
        {
            return NativeEngFun.engine_frame();
        }

        public static void engine_close()
        {
            NativeEngFun.engine_close();
        }

        public static double add_folder(string path)
        {
            IntPtr pathPtr = Conversion.getIntPtrForString(path);
            double returnValue = Conversion.varToDouble(NativeEngFun.add_folder(pathPtr));
            Marshal.FreeHGlobal(pathPtr);
            return returnValue;
        }

        public static double level_load(string filename)
        {
            IntPtr filenamePtr = Conversion.getIntPtrForString(filename);
            double returnValue = Conversion.varToDouble(NativeEngFun.level_load(filenamePtr));
            Marshal.FreeHGlobal(filenamePtr);
            return returnValue;
        }

        public static void level_mark()
        {
            NativeEngFun.level_mark();
        }

        public static void level_free()
        {
            NativeEngFun.level_free();
        }

        public static double video_set(double width, double height, double depth, double mode)
        {
            return Conversion.varToDouble(NativeEngFun.video_set(Conversion.doubleToVar(width), Conversion.doubleToVar(height), Conversion.doubleToVar(depth), Conversion.doubleToVar(mode)));
        }

        public static double video_window(Vector pos, Vector size, double mode, string title)
        {
            IntPtr titlePtr = Conversion.getIntPtrForString(title);
            double returnValue = Conversion.varToDouble(NativeEngFun.video_window(pos != null ? pos.getIntPtr() : IntPtr.Zero, size != null ? size.getIntPtr() : IntPtr.Zero, Conversion.doubleToVar(mode), titlePtr));
            Marshal.FreeHGlobal(titlePtr);
            return returnValue;
        }

        /// <summary>
        /// The bits of the value as a float, raw, for skills that hold floats.
        /// </summary>
        public static int floatv(double value)
        {
            return NativeEngFun.floatv(Conversion.doubleToVar(value));
        }

        public static double error(string message)
        {
            IntPtr messagePtr = Conversion.getIntPtrForString(message);
            double returnValue = Conversion.varToDouble(NativeEngFun.error(messagePtr));
            Marshal.FreeHGlobal(messagePtr);
            return returnValue;
        }

        public static double sys_exit(string message)
        {
            IntPtr messagePtr = Conversion.getIntPtrForString(message);
            double returnValue = Conversion.varToDouble(NativeEngFun.sys_exit(messagePtr));
            Marshal.FreeHGlobal(messagePtr);
            return returnValue;
        }

        /// <summary>
        /// The number of routines started from function that the Scheduler is running.
        /// </summary>
        public static int proc_status(EventVoid function)
        {
            return Scheduler.proc_status(function);
        }
    }
}
