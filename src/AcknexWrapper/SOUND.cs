/*
 * Wraps an engine sound object. The static factories turn a managed file name into a temporary
 * unmanaged string, pass it to the matching native loader, free it, and wrap the returned pointer,
 * giving null when the engine returns zero. The instance methods hand the wrapped pointer and
 * var-converted arguments to the engine. snd_play and snd_loop wrap the returned handle as a
 * SOUND_SOURCE that controls that one playing instance.
 */
using System;
using System.Runtime.InteropServices;
using AcknexWrapper.Native;
namespace AcknexWrapper
{
	public class SOUND : ActorObject
	{
		/// <summary>
		/// No field addresses are needed for a sound, so the override is empty.
		/// </summary>
		protected override void initializePointers()
		{
		}
		protected SOUND(IntPtr EngineObjectPointer) : base(EngineObjectPointer) {}
		public static SOUND createFromPointer(IntPtr EngineObjectPointer)
		{
			if(EngineObjectPointer == IntPtr.Zero)
				return null;
			return (new SOUND(EngineObjectPointer));
		}
		/// <summary>
		/// A null name throws, and a name the engine cannot load yields null; the two factories
		/// below behave the same way.
		/// </summary>
		public static SOUND snd_create(String filename)
		{
			if(filename == null)
				throw new Exception("filename was null!");
			var filenamePointer = Conversion.getIntPtrForString(filename);
			var func = NativeEngFun.snd_create(filenamePointer);
			// The name is freed right after the call returns, so it is only valid while the loader
			// runs.
			Marshal.FreeHGlobal(filenamePointer);
			if(func == IntPtr.Zero)
				return null;
			return SOUND.createFromPointer(func);
		}
		public static SOUND snd_createoal(String filename)
		{
			if(filename == null)
				throw new Exception("filename was null!");
			var filenamePointer = Conversion.getIntPtrForString(filename);
			var func = NativeEngFun.snd_createoal(filenamePointer);
			Marshal.FreeHGlobal(filenamePointer);
			if(func == IntPtr.Zero)
				return null;
			return SOUND.createFromPointer(func);
		}
		public static SOUND snd_createstream(String filename)
		{
			if(filename == null)
				throw new Exception("filename was null!");
			var filenamePointer = Conversion.getIntPtrForString(filename);
			var func = NativeEngFun.snd_createstream(filenamePointer);
			Marshal.FreeHGlobal(filenamePointer);
			if(func == IntPtr.Zero)
				return null;
			return SOUND.createFromPointer(func);
		}
		public double snd_buffer(IntPtr pDesc, IntPtr ppSample)
		{
			return Conversion.varToDouble(NativeEngFun.snd_buffer(EngineObjectPointer, pDesc, ppSample));
		}
		public SOUND_SOURCE snd_play(double volume, double balance)
		{
			var func = NativeEngFun.snd_play(EngineObjectPointer, Conversion.doubleToVar(volume), Conversion.doubleToVar(balance));
			return SOUND_SOURCE.createFromPointer(func);
		}
		public SOUND_SOURCE snd_loop(double volume, double balance)
		{
			var func = NativeEngFun.snd_loop(EngineObjectPointer, Conversion.doubleToVar(volume), Conversion.doubleToVar(balance));
			return SOUND_SOURCE.createFromPointer(func);
		}
	}
}
