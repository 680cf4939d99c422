using System;
using AcknexWrapper.Native;
using System.Runtime.InteropServices;

namespace AcknexWrapper
{
    /// <summary>
    /// Managed counterpart for the pragma struct MULTIMEDIA. Yet another magic pointer insider the A8 Engine.
    /// </summary>
    public class MULTIMEDIA : DataObject
    {
        /// <summary>
        /// The wrapper reads no fields of the engine stream, so there are no addresses to cache.
        /// </summary>
        protected override void initializePointers()
        {
        }

        protected MULTIMEDIA(IntPtr EngineObjectPointer) : base(EngineObjectPointer){}

        /// <summary>
        /// A zero pointer yields null rather than a wrapper around no stream.
        /// </summary>
        public static MULTIMEDIA createFromPointer(IntPtr EngineObjectPointer)
        {
            if (EngineObjectPointer == IntPtr.Zero)
            {
                return null;
            }
            return new MULTIMEDIA(EngineObjectPointer);
        }

        /// <summary>
        /// Plays a sound or video file, or an audio CD track.
        /// </summary>
        public static MULTIMEDIA media_play(String name, BMAP target, double volume)
        {
            if (name == null)
            {
                throw new Exception("name mustn't be null!");
            }
            // Stays zero when no target bitmap is given, and zero is what the native call then
            // receives.
            IntPtr pTarget = IntPtr.Zero;
            // The name is copied to unmanaged memory for the native call and freed right after it
            // returns.
            IntPtr pName = Conversion.getIntPtrForString(name);
            if (target != null)
            {
                pTarget = target.getIntPtr();
            }
            IntPtr result = (IntPtr)NativeEngFun.media_play(pName, pTarget, Conversion.doubleToVar(volume));
            // Freed before the result is checked, so the buffer is released whether playback
            // started or not.
            Marshal.FreeHGlobal(pName);
            // A zero handle from the engine becomes null here, meaning no stream was created.
            if (result == IntPtr.Zero)
            {
                return null;
            }
            // The wrapper holds only the engine's handle. The methods below pass that handle back
            // as an int.
            return new MULTIMEDIA(result);
        }

        /// <summary>
        /// Plays a sound or video file, or an audio CD track in a loop.
        /// </summary>
        public static MULTIMEDIA media_loop(String name, BMAP target, double volume)
        {
            if (name == null)
            {
                throw new Exception("name mustn't be null!");
            }
            IntPtr pTarget = IntPtr.Zero;
            IntPtr pName = Conversion.getIntPtrForString(name);
            if (target != null)
            {
                pTarget = target.getIntPtr();
            }
            IntPtr result = (IntPtr)NativeEngFun.media_loop(pName, pTarget, Conversion.doubleToVar(volume));
            // Freed on both the success path and the null path, as in media_play.
            Marshal.FreeHGlobal(pName);
            if (result == IntPtr.Zero)
            {
                return null;
            }
            return new MULTIMEDIA(result);
        }

        /// <summary>
        /// Sets the current track and start playing.
        /// </summary>
        public static int cd_play(int from, int to)
        {
            // Track numbers travel to the engine as its number format, and the result is truncated
            // back to int.
            return (int) Conversion.varToDouble(NativeEngFun.cd_play(Conversion.doubleToVar(from), Conversion.doubleToVar(to)));
        }
        /// <summary>
        /// Pauses an audio CD.
        /// </summary>
        public static double cd_pause()
        {
            return Conversion.varToDouble(NativeEngFun.cd_pause());
        }
        /// <summary>
        /// Resumes an audio CD.
        /// </summary>
        public static double cd_start()
        {
            return Conversion.varToDouble(NativeEngFun.cd_start());
        }
        /// <summary>
        /// Determines the status of an audio CD player.
        /// </summary>
        public static double cd_track()
        {
            return Conversion.varToDouble(NativeEngFun.cd_track());
        }

        /// <summary>
        /// Pauses a multimedia stream, or resumes a paused one.
        /// </summary>
        public double media_pause()
        {
            // The stream handle is passed as an int, which is the form these native functions
            // accept.
            return Conversion.varToDouble(NativeEngFun.media_pause((int)this.EngineObjectPointer));
        }
        
        /// <summary>
        /// Checks whether the media is playing or not.
        /// </summary>
        public double media_playing()
        {
            return Conversion.varToDouble(NativeEngFun.media_playing((int)this.EngineObjectPointer));
        }
        
        /// <summary>
        /// Starts or resumes playing a multimedia stream.
        /// </summary>
        public double media_start()
        {
            return Conversion.varToDouble(NativeEngFun.media_start((int)this.EngineObjectPointer));
        }
        
        /// <summary>
        /// Stops a multimedia stream.
        /// </summary>
        public double media_stop()
        {
            return Conversion.varToDouble(NativeEngFun.media_stop((int)this.EngineObjectPointer));
        }
        
        /// <summary>
        /// Stops all multimedia streams.
        /// </summary>
        public static double media_stopall()
        {
            // A zero handle instead of a stream handle is what turns this call into stop-all.
            return Conversion.varToDouble(NativeEngFun.media_stop(Conversion.doubleToVar(0)));
        }

        /// <summary>
        /// Tunes a music or a sound.
        /// </summary>
        public double media_tune(double volume, double rate, double balance)
        {
            // All three tuning values are converted to the engine's number format before the call.
            return Conversion.varToDouble(NativeEngFun.media_tune((int)this.EngineObjectPointer, Conversion.doubleToVar(volume), Conversion.doubleToVar(rate), Conversion.doubleToVar(balance)));
        }
    }
}
