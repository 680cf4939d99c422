/*
 * Wraps a numeric sound handle as a data object: the handle is stored in EngineObjectPointer and
 * cast back to int for every native call. Playback controls return this so calls can be chained,
 * and numeric engine results are converted from var and truncated to int.
 */
using System;
using AcknexWrapper.Native;
namespace AcknexWrapper
{
	public class SOUND_SOURCE : DataObject
	{
		protected override void initializePointers()
		{
		}
		/// <summary>
		/// Gives back the same number the handle was created from.
		/// </summary>
		public int getSoundSourceHandle()
		{
			return (int)EngineObjectPointer;
		}
		protected SOUND_SOURCE(int EngineObjectPointer) : base((IntPtr)EngineObjectPointer) {}
		/// <summary>
		/// A zero handle yields null instead of a wrapper.
		/// </summary>
		public static SOUND_SOURCE createFromPointer(int EngineObjectPointer)
		{
			if(EngineObjectPointer == 0)
				return null;
			return (new SOUND_SOURCE(EngineObjectPointer));
		}
		public int snd_add(int offset, IntPtr Sample, int length)
		{
			return (int)Conversion.varToDouble(NativeEngFun.snd_add((int)EngineObjectPointer, Conversion.doubleToVar(offset), Sample, Conversion.doubleToVar(length)));
		}
		public SOUND_SOURCE snd_pause()
		{
			NativeEngFun.snd_pause((int)EngineObjectPointer);
			return this;
		}
		public int snd_playing()
		{
			return (int)Conversion.varToDouble(NativeEngFun.snd_playing((int)EngineObjectPointer));
		}
		public SOUND_SOURCE snd_start()
		{
			NativeEngFun.snd_start((int)EngineObjectPointer);
			return this;
		}
		public SOUND_SOURCE snd_stop()
		{
			NativeEngFun.snd_stop((int)EngineObjectPointer);
			return this;
		}
		/// <summary>
		/// Static because it takes no handle; mode is converted to var as given.
		/// </summary>
		public static int snd_stopall(int mode)
		{
			return (int)Conversion.varToDouble(NativeEngFun.snd_stopall(Conversion.doubleToVar(mode)));
		}
		public int snd_tune(double volume, double frequency, double balance)
		{
			return (int)Conversion.varToDouble(NativeEngFun.snd_tune((int)EngineObjectPointer, Conversion.doubleToVar(volume), Conversion.doubleToVar(frequency), Conversion.doubleToVar(balance)));
		}
		public double snd_cone(Angle angle, double cone0, double cone1, double cone2)
		{
			// The angle is passed by pointer, so a null angle is rejected before the call.
			if(angle == null)
				throw new Exception("angle mustn't be null!");
			return Conversion.varToDouble(NativeEngFun.snd_cone((int)EngineObjectPointer, angle.getIntPtr(), Conversion.doubleToVar(cone0), Conversion.doubleToVar(cone1), Conversion.doubleToVar(cone2)));
		}
	}
}
