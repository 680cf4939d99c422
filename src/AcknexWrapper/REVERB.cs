/*
 * Wraps one block of memory laid out as NativeREVERB and exposes its thirteen fields as properties
 * that read and write that memory directly, with no managed copy of the values. An instance comes
 * either from createFromPointer, which wraps a block that already exists, or from the public
 * constructor, which passes the struct's size to DataObject and then writes each argument into the
 * block. initializePointers turns the single base address into one address per field, and every
 * property accessor reads or writes through one of those addresses with a Conversion helper. The
 * static FX_ fields are ready-made instances built with the public constructor.
 */
using System;
using System.Runtime.InteropServices;




using AcknexWrapper.Native;

namespace AcknexWrapper
{

    /// <summary>
    /// The only per-instance state shown here is the thirteen field addresses, so two wrappers over
    /// the same base pointer see each other's writes.
    /// </summary>
    public class REVERB : DataObject
    {

        /// <summary>
        /// Each field address is the base pointer plus the byte offset Marshal.OffsetOf reports for
        /// that field of NativeREVERB. For example, with a base of 4096 and a field at offset 8,
        /// the stored address is 4104. The name strings must match the NativeREVERB field names
        /// exactly, because OffsetOf throws ArgumentException for a name it cannot find. Renaming a
        /// struct field therefore breaks this method at run time, not at compile time.
        /// </summary>
        protected override void initializePointers()
        {


            // OffsetOf returns an IntPtr, and ToInt32 turns it into the int that the IntPtr + int
            // operator takes.
            densityPointer = EngineObjectPointer + Marshal.OffsetOf(typeof(NativeREVERB), "density").ToInt32();
            diffusionPointer = EngineObjectPointer + Marshal.OffsetOf(typeof(NativeREVERB), "diffusion").ToInt32();
            gainPointer = EngineObjectPointer + Marshal.OffsetOf(typeof(NativeREVERB), "gain").ToInt32();
            gainHfPointer = EngineObjectPointer + Marshal.OffsetOf(typeof(NativeREVERB), "gainHf").ToInt32();
            decayTimePointer = EngineObjectPointer + Marshal.OffsetOf(typeof(NativeREVERB), "decayTime").ToInt32();
            decayHfRatioPointer = EngineObjectPointer + Marshal.OffsetOf(typeof(NativeREVERB), "decayHfRatio").ToInt32();
            reflectionsGainPointer = EngineObjectPointer + Marshal.OffsetOf(typeof(NativeREVERB), "reflectionsGain").ToInt32();
            reflectionsDelayPointer = EngineObjectPointer + Marshal.OffsetOf(typeof(NativeREVERB), "reflectionsDelay").ToInt32();
            lateReverbGainPointer = EngineObjectPointer + Marshal.OffsetOf(typeof(NativeREVERB), "lateReverbGain").ToInt32();
            lateReverbDelayPointer = EngineObjectPointer + Marshal.OffsetOf(typeof(NativeREVERB), "lateReverbDelay").ToInt32();
            airAbsorptionGainHfPointer = EngineObjectPointer + Marshal.OffsetOf(typeof(NativeREVERB), "airAbsorptionGainHf").ToInt32();
            roomRolloffFactorPointer = EngineObjectPointer + Marshal.OffsetOf(typeof(NativeREVERB), "roomRolloffFactor").ToInt32();
            // decayHfLimit is the only int field. Its address is computed the same way; only the
            // helper that reads it differs.
            decayHfLimitPointer = EngineObjectPointer + Marshal.OffsetOf(typeof(NativeREVERB), "decayHfLimit").ToInt32();
        }

        /// <summary>
        /// Each address starts as IntPtr.Zero and is filled in by initializePointers. C# runs these
        /// instance field initializers before the base constructor call, so any address stored
        /// while the base constructor runs is not reset to zero afterwards.
        /// </summary>
        private IntPtr densityPointer = IntPtr.Zero;
        private IntPtr diffusionPointer = IntPtr.Zero;
        private IntPtr gainPointer = IntPtr.Zero;
        private IntPtr gainHfPointer = IntPtr.Zero;
        private IntPtr decayTimePointer = IntPtr.Zero;
        private IntPtr decayHfRatioPointer = IntPtr.Zero;
        private IntPtr reflectionsGainPointer = IntPtr.Zero;
        private IntPtr reflectionsDelayPointer = IntPtr.Zero;
        private IntPtr lateReverbGainPointer = IntPtr.Zero;
        private IntPtr lateReverbDelayPointer = IntPtr.Zero;
        private IntPtr airAbsorptionGainHfPointer = IntPtr.Zero;
        private IntPtr roomRolloffFactorPointer = IntPtr.Zero;
        private IntPtr decayHfLimitPointer = IntPtr.Zero;




        /// <summary>
        /// Wraps an existing block without writing to it. It is protected, so outside code goes
        /// through createFromPointer, which checks for a zero pointer first.
        /// </summary>
        protected REVERB(IntPtr EngineObjectPointer) : base(EngineObjectPointer)
        {
        }
        /// <summary>
        /// Returns null for IntPtr.Zero, so a missing object maps straight to a null reference. Any
        /// other value is wrapped as given, so the caller must pass the address of a block laid out
        /// as NativeREVERB.
        /// </summary>
        public static REVERB createFromPointer(IntPtr EngineObjectPointer)
        {
            if (EngineObjectPointer == IntPtr.Zero)
            {
                return null;
            }
            else
            {

                // Each call makes a new wrapper. Two calls with the same pointer give two distinct
                // objects that are not reference-equal, yet their properties read the same memory.
                return new REVERB(EngineObjectPointer);
            }
        }

        /// <summary>
        /// Parameters follow the same order as the properties and as the arguments in the FX_ rows.
        /// All but decayHfLimit arrive as double but are stored as float. The base receives the
        /// unmanaged byte size of NativeREVERB, which spans every offset initializePointers
        /// computes.
        /// </summary>
        public REVERB(
            double density,
            double diffusion,
            double gain,
            double gainHf,
            double decayTime,
            double decayHfRatio,
            double reflectionsGain,
            double reflectionsDelay,
            double lateReverbGain,
            double lateReverbDelay,
            double airAbsorptionGainHf,
            double roomRolloffFactor,
            int decayHfLimit

        ) : base(Marshal.SizeOf(typeof(NativeREVERB)))
        {

            // These assignments go through the private setters, which write through the field
            // addresses. Those addresses must therefore already be filled in by initializePointers
            // before this body runs. The order of the thirteen writes does not matter, because
            // each one targets a different offset.
            this.density = density;
            this.diffusion = diffusion;
            this.gain = gain;
            this.gainHf = gainHf;
            this.decayTime = decayTime;
            this.decayHfRatio = decayHfRatio;
            this.reflectionsGain = reflectionsGain;
            this.reflectionsDelay = reflectionsDelay;
            this.lateReverbGain = lateReverbGain;
            this.lateReverbDelay = lateReverbDelay;
            this.airAbsorptionGainHf = airAbsorptionGainHf;
            this.roomRolloffFactor = roomRolloffFactor;
            this.decayHfLimit = decayHfLimit;
        }

        /// <summary>
        /// The getter widens the stored float to double, and the setter narrows with a (float)
        /// cast, so values do not round-trip exactly. For example, 0.5375 becomes the nearest float
        /// and reads back as about 0.5375000238. The setter is private, so after construction
        /// outside code cannot change the value through this wrapper.
        /// </summary>
        public double density
        {
            get { return Conversion.getFloatFromIntPtr(densityPointer); }
            private set { Conversion.setFloatFromIntPtr(densityPointer, (float)value); }
        }
        /// <summary>
        /// Every double property follows the same pattern as density: it reads through
        /// getFloatFromIntPtr and writes through setFloatFromIntPtr after a narrowing cast. A
        /// double beyond float range becomes infinity when cast, and a double too small for float
        /// becomes zero.
        /// </summary>
        public double diffusion
        {
            get { return Conversion.getFloatFromIntPtr(diffusionPointer); }
            private set { Conversion.setFloatFromIntPtr(diffusionPointer, (float)value); }
        }
        public double gain
        {
            get { return Conversion.getFloatFromIntPtr(gainPointer); }
            private set { Conversion.setFloatFromIntPtr(gainPointer, (float)value); }
        }
        public double gainHf
        {
            get { return Conversion.getFloatFromIntPtr(gainHfPointer); }
            private set { Conversion.setFloatFromIntPtr(gainHfPointer, (float)value); }
        }
        /// <summary>
        /// The two-decimal times in the presets are also rounded to float. For example, 1.49 reads
        /// back as about 1.4900000095.
        /// </summary>
        public double decayTime
        {
            get { return Conversion.getFloatFromIntPtr(decayTimePointer); }
            private set { Conversion.setFloatFromIntPtr(decayTimePointer, (float)value); }
        }

        public double decayHfRatio
        {
            get { return Conversion.getFloatFromIntPtr(decayHfRatioPointer); }
            private set { Conversion.setFloatFromIntPtr(decayHfRatioPointer, (float)value); }
        }

        public double reflectionsGain
        {
            get { return Conversion.getFloatFromIntPtr(reflectionsGainPointer); }
            private set { Conversion.setFloatFromIntPtr(reflectionsGainPointer, (float)value); }
        }

        /// <summary>
        /// No range check happens on this side, so any double, including a negative one, is written
        /// as its nearest float.
        /// </summary>
        public double reflectionsDelay
        {
            get { return Conversion.getFloatFromIntPtr(reflectionsDelayPointer); }
            private set { Conversion.setFloatFromIntPtr(reflectionsDelayPointer, (float)value); }
        }
        public double lateReverbGain
        {
            get { return Conversion.getFloatFromIntPtr(lateReverbGainPointer); }
            private set { Conversion.setFloatFromIntPtr(lateReverbGainPointer, (float)value); }
        }
        public double lateReverbDelay
        {
            get { return Conversion.getFloatFromIntPtr(lateReverbDelayPointer); }
            private set { Conversion.setFloatFromIntPtr(lateReverbDelayPointer, (float)value); }
        }
        /// <summary>
        /// All FX_ presets pass a negative value here, mostly -5, and the wrapper stores it
        /// unchanged.
        /// </summary>
        public double airAbsorptionGainHf
        {
            get { return Conversion.getFloatFromIntPtr(airAbsorptionGainHfPointer); }
            private set { Conversion.setFloatFromIntPtr(airAbsorptionGainHfPointer, (float)value); }
        }

        /// <summary>
        /// Every FX_ preset passes 0 for this field, and zero converts to float exactly.
        /// </summary>
        public double roomRolloffFactor
        {
            get { return Conversion.getFloatFromIntPtr(roomRolloffFactorPointer); }
            private set { Conversion.setFloatFromIntPtr(roomRolloffFactorPointer, (float)value); }
        }

        /// <summary>
        /// This is the one int property, read and written with the int helpers, so no narrowing or
        /// rounding happens. Every FX_ preset passes 1.
        /// </summary>
        public int decayHfLimit
        {
            get { return Conversion.getIntFromIntPtr(decayHfLimitPointer); }
            private set { Conversion.setIntFromIntPtr(decayHfLimitPointer, value); }

        }




        /// <summary>
        /// Arguments are positional in the constructor's order: density, diffusion, gain, gainHf,
        /// decayTime, decayHfRatio, reflectionsGain, reflectionsDelay, lateReverbGain,
        /// lateReverbDelay, airAbsorptionGainHf, roomRolloffFactor, decayHfLimit. C# runs these
        /// static initializers in textual order as part of type initialization, so the presets are
        /// built together rather than each on first use. Each preset is its own instance from its
        /// own constructor call, and because the setters are private, outside code cannot alter a
        /// preset's values through it.
        /// </summary>
        public static REVERB FX_GENERIC = new REVERB(0.5375, 1.0, 0.3162278, 0.8912509, 1.49, 0.83, 0.05000345, 0.0070, 1.258925, 0.0110, -5.000000, 0.000000, 1);
        public static REVERB FX_PADDEDCELL = new REVERB(0.5070, 1.0, 0.3162278, 0.0010, 0.17, 0.10, 0.2500345, 0.0010, 1.269112, 0.0020, -5.000000, 0.000000, 1);
        public static REVERB FX_ROOM = new REVERB(0.5095, 1.0, 0.3162278, 0.5929253, 0.4, 0.83, 0.1503142, 0.0020, 1.062919, 0.0030, -5.000000, 0.000000, 1);
        public static REVERB FX_BATHROOM = new REVERB(0.5070, 1.0, 0.3162278, 0.2511886, 1.49, 0.54, 0.6531305, 0.0070, 3.273407, 0.0110, -5.000000, 0.000000, 1);
        public static REVERB FX_LIVINGROOM = new REVERB(0.5125, 1.0, 0.3162278, 0.0010, 0.50, 0.10, 0.2051162, 0.0030, 0.2805434, 0.0040, -5.000000, 0.000000, 1);
        public static REVERB FX_STONEROOM = new REVERB(0.5580, 1.0, 0.3162278, 0.7079458, 2.31, 0.64, 0.4410624, 0.0120, 1.100272, 0.0170, -5.000000, 0.000000, 1);
        public static REVERB FX_AUDITORIUM = new REVERB(0.6080, 1.0, 0.3162278, 0.5780960, 4.32, 0.59, 0.4031810, 0.0200, 0.7169684, 0.0300, -5.000000, 0.000000, 1);
        public static REVERB FX_CONCERTHALL = new REVERB(0.5980, 1.0, 0.3162278, 0.5623413, 3.92, 0.70, 0.2426610, 0.0200, 0.9977000, 0.0290, -5.000000, 0.000000, 1);
        public static REVERB FX_CAVE = new REVERB(0.5730, 1.0, 0.3162278, 1.0000000, 2.91, 1.30, 0.5000345, 0.0150, 0.7063175, 0.0220, -5.000000, 0.000000, 1);
        public static REVERB FX_ARENA = new REVERB(0.6810, 1.0, 0.3162278, 0.4477133, 7.24, 0.33, 0.2612161, 0.0200, 1.018591, 0.0300, -5.000000, 0.000000, 1);
        public static REVERB FX_HANGAR = new REVERB(0.7515, 1.0, 0.3162278, 0.3162278, 10.05, 0.23, 0.5000345, 0.0200, 1.25603, 0.0300, -5.000000, 0.000000, 1);
        public static REVERB FX_CARPETTEDHALLWAY = new REVERB(0.5095, 1.0, 0.3162278, 0.0100, 0.30, 0.10, 0.1214787, 0.0020, 0.1531087, 0.0300, -5.000000, 0.000000, 1);
        public static REVERB FX_HALLWAY = new REVERB(0.5090, 1.0, 0.3162278, 0.7079458, 1.49, 0.59, 0.2457537, 0.0070, 1.661499, 0.0110, -5.000000, 0.000000, 1);
        public static REVERB FX_STONECORRIDOR = new REVERB(0.5675, 1.0, 0.3162278, 0.7612022, 2.70, 0.79, 0.2471724, 0.0130, 1.575796, 0.0200, -5.000000, 0.000000, 1);
        /// <summary>
        /// This is the first row whose second argument, diffusion, is below 1.0; every row above
        /// passes 1.0. The rows that follow vary it.
        /// </summary>
        public static REVERB FX_ALLEY = new REVERB(0.5375, 0.3, 0.3162278, 0.7328245, 1.49, 0.86, 0.2500345, 0.0070, 0.9954054, 0.0110, -5.000000, 0.000000, 1);
        public static REVERB FX_FOREST = new REVERB(0.6900, 0.3, 0.3162278, 0.02238721, 1.49, 0.54, 0.05248075, 0.1620, 0.7682455, 0.0880, -5.000000, 0.000000, 1);
        public static REVERB FX_CITY = new REVERB(0.5375, 0.5, 0.3162278, 0.3981072, 1.49, 0.67, 0.07302978, 0.0070, 0.1427250, 0.0110, -5.000000, 0.000000, 1);
        public static REVERB FX_MOUNTAINS = new REVERB(1.0000, 0.27, 0.3162278, 0.05623413, 1.49, 0.21, 0.04073803, 0.3000, 0.1918669, 0.1000, -5.000000, 0.000000, 1);
        /// <summary>
        /// The seventh argument here, reflectionsGain, is 0.0000100, the smallest in the table,
        /// shared only with FX_MOOD_HELL. After narrowing it is still a nonzero float.
        /// </summary>
        public static REVERB FX_QUARRY = new REVERB(0.5875, 1.0, 0.3162278, 0.3162278, 1.49, 0.83, 0.0000100, 0.0610, 1.778279, 0.0250, -5.000000, 0.000000, 1);
        public static REVERB FX_PLAIN = new REVERB(0.7125, 0.21, 0.3162278, 0.1000000, 1.49, 0.50, 0.0584790, 0.1790, 0.1088930, 0.1000, -5.000000, 0.000000, 1);
        public static REVERB FX_PARKINGLOT = new REVERB(0.5415, 1.0, 0.3162278, 1.0000000, 1.65, 1.50, 0.2082092, 0.0080, 0.2651551, 0.0120, -5.000000, 0.000000, 1);
        public static REVERB FX_SEWERPIPE = new REVERB(0.5085, 0.8, 0.3162278, 0.3162278, 2.81, 0.14, 1.638702, 0.0140, 3.247133, 0.0210, -5.000000, 0.000000, 1);
        public static REVERB FX_UNDERWATER = new REVERB(0.3350, 1.0, 0.3162278, 0.0100, 1.49, 0.10, 0.5963483, 0.0070, 7.079458, 0.0110, -5.000000, 0.000000, 1);
        public static REVERB FX_DRUGGED = new REVERB(0.0095, 0.5, 0.3162278, 1.0000000, 8.39, 1.39, 0.8759917, 0.0020, 3.108136, 0.0300, -5.000000, 0.000000, 1);
        public static REVERB FX_DIZZY = new REVERB(0.3540, 0.6, 0.3162278, 0.6309574, 17.23, 0.56, 0.1391554, 0.0200, 0.4937419, 0.0300, -5.000000, 0.000000, 1);
        public static REVERB FX_PSYCHOTIC = new REVERB(0.0050, 0.5, 0.3162278, 0.8404270, 7.56, 0.91, 0.4864072, 0.0200, 2.437811, 0.0300, -5.000000, 0.000000, 1);
        /// <summary>
        /// The FX_CASTLE rows are the first in which the fourth argument, gainHf, exceeds 1
        /// (3.981072 here). The setter stores whatever it is given without clamping.
        /// </summary>
        public static REVERB FX_CASTLE_SMALLROOM = new REVERB(0.5415, 0.89, 0.3162278, 3.9810720, 1.22, 2.677419, 0.8912509, 0.0220, 1.995262, 0.0110, -5.000000, 0.000000, 1);
        public static REVERB FX_CASTLE_SHORTPASSAGE = new REVERB(0.5415, 0.89, 0.3162278, 3.1622780, 2.32, 2.677419, 0.8912509, 0.0070, 1.258925, 0.0230, -5.000000, 0.000000, 1);
        public static REVERB FX_CASTLE_MEDIUMROOM = new REVERB(0.5415, 0.93, 0.3162278, 2.8183830, 2.04, 1.804348, 0.6309574, 0.0220, 1.584893, 0.0110, -5.000000, 0.000000, 1);
        public static REVERB FX_CASTLE_LONGPASSAGE = new REVERB(0.5415, 0.89, 0.3162278, 3.9810720, 3.42, 2.677419, 0.8912509, 0.0070, 1.412538, 0.0230, -5.000000, 0.000000, 1);
        public static REVERB FX_CASTLE_LARGEROOM = new REVERB(0.5415, 0.82, 0.3162278, 2.2387210, 2.53, 1.660000, 0.4466836, 0.0340, 1.258925, 0.0160, -5.000000, 0.000000, 1);
        public static REVERB FX_CASTLE_HALL = new REVERB(0.5415, 0.81, 0.3162278, 1.5848930, 3.14, 1.274194, 0.1778279, 0.0560, 1.122018, 0.0240, -5.000000, 0.000000, 1);
        public static REVERB FX_CASTLE_CUPBOARD = new REVERB(0.5415, 0.89, 0.3162278, 2.8183830, 0.67, 2.806452, 1.4125380, 0.0100, 3.548134, 0.0070, -5.000000, 0.000000, 1);
        public static REVERB FX_CASTLE_COURTYARD = new REVERB(0.5415, 0.42, 0.3162278, 2.2387210, 2.13, 2.652174, 0.2238721, 0.1600, 0.7079458, 0.0360, -5.000000, 0.000000, 1);
        public static REVERB FX_CASTLE_ALCOVE = new REVERB(0.5415, 0.89, 0.3162278, 5.0118720, 1.64, 2.806452, 1.0000000, 0.0070, 1.412538, 0.0340, -5.000000, 0.000000, 1);
        /// <summary>
        /// Most FX_FACTORY rows pass 0.2511886 as the third argument, gain, where every other row
        /// passes 0.3162278. FX_FACTORY_HALL, FX_FACTORY_COURTYARD and FX_FACTORY_SMALLROOM keep
        /// 0.3162278.
        /// </summary>
        public static REVERB FX_FACTORY_ALCOVE = new REVERB(0.5090, 0.59, 0.2511886, 1.5848930, 3.14, 0.4961832, 1.412538, 0.0100, 1.0000000, 0.0380, -5.000000, 0.000000, 1);
        public static REVERB FX_FACTORY_SHORTPASSAGE = new REVERB(0.5090, 0.64, 0.2511886, 1.5848930, 2.53, 0.4961832, 1.0000000, 0.0100, 1.258925, 0.0380, -5.000000, 0.000000, 1);
        public static REVERB FX_FACTORY_MEDIUMROOM = new REVERB(0.5095, 0.82, 0.2511886, 1.5848930, 2.76, 0.4961832, 0.2818383, 0.0220, 1.412538, 0.0230, -5.000000, 0.000000, 1);
        public static REVERB FX_FACTORY_LONGPASSAGE = new REVERB(0.5090, 0.64, 0.2511886, 1.5848930, 4.06, 0.4961832, 1.0000000, 0.0200, 1.258925, 0.0370, -5.000000, 0.000000, 1);
        public static REVERB FX_FACTORY_LARGEROOM = new REVERB(0.5095, 0.75, 0.2511886, 1.1220180, 4.24, 0.3893130, 0.1778279, 0.0390, 1.122018, 0.0230, -5.000000, 0.000000, 1);
        public static REVERB FX_FACTORY_HALL = new REVERB(0.5095, 0.75, 0.3162278, 1.1220180, 7.43, 0.3893130, 0.06309573, 0.0730, 0.8912509, 0.0270, -5.000000, 0.000000, 1);
        public static REVERB FX_FACTORY_CUPBOARD = new REVERB(0.5085, 0.63, 0.2511886, 1.5848930, 0.49, 0.4961832, 1.258925, 0.0100, 1.995262, 0.0320, -5.000000, 0.000000, 1);
        public static REVERB FX_FACTORY_COURTYARD = new REVERB(0.5085, 0.57, 0.3162278, 0.5011872, 2.32, 0.5178571, 0.2238721, 0.1400, 0.3981072, 0.0390, -5.000000, 0.000000, 1);
        public static REVERB FX_FACTORY_SMALLROOM = new REVERB(0.5090, 0.82, 0.3162278, 1.5848930, 1.72, 0.4961832, 0.7079458, 0.0100, 1.778279, 0.0240, -5.000000, 0.000000, 1);
        public static REVERB FX_ICEPALACE_ALCOVE = new REVERB(0.5135, 0.84, 0.3162278, 1.9952620, 2.76, 5.2142860, 1.1220180, 0.0100, 0.8912509, 0.0300, -5.000000, 0.000000, 1);
        public static REVERB FX_ICEPALACE_SHORTPASSAGE = new REVERB(0.5135, 0.75, 0.3162278, 1.9952620, 1.79, 5.2142860, 0.5011872, 0.0100, 1.122018, 0.0190, -5.000000, 0.000000, 1);
        public static REVERB FX_ICEPALACE_MEDIUMROOM = new REVERB(0.5135, 0.87, 0.3162278, 1.2589250, 2.22, 4.7812500, 0.3981072, 0.0390, 1.122018, 0.0270, -5.000000, 0.000000, 1);
        public static REVERB FX_ICEPALACE_LONGPASSAGE = new REVERB(0.5135, 0.77, 0.3162278, 1.4125380, 3.01, 5.2142860, 0.7943282, 0.0120, 1.258925, 0.0250, -5.000000, 0.000000, 1);
        public static REVERB FX_ICEPALACE_LARGEROOM = new REVERB(0.5145, 0.81, 0.3162278, 1.2589250, 3.14, 4.7812500, 0.2511886, 0.0390, 1.000000, 0.0270, -5.000000, 0.000000, 1);
        public static REVERB FX_ICEPALACE_HALL = new REVERB(0.5145, 0.76, 0.3162278, 0.7943282, 5.49, 4.0263160, 0.1122018, 0.0540, 0.6309574, 0.0520, -5.000000, 0.000000, 1);
        /// <summary>
        /// FX_ICEPALACE_CUPBOARD holds the largest sixth argument, decayHfRatio, in the table:
        /// 5.884615.
        /// </summary>
        public static REVERB FX_ICEPALACE_CUPBOARD = new REVERB(0.5135, 0.83, 0.3162278, 2.2387210, 0.76, 5.8846150, 1.1220180, 0.0120, 1.995262, 0.0160, -5.000000, 0.000000, 1);
        public static REVERB FX_ICEPALACE_COURTYARD = new REVERB(0.5145, 0.59, 0.3162278, 0.8912510, 2.04, 3.1578950, 0.3162278, 0.1730, 0.3162278, 0.0430, -5.000000, 0.000000, 1);
        public static REVERB FX_ICEPALACE_SMALLROOM = new REVERB(0.5135, 0.84, 0.3162278, 1.9952620, 1.51, 5.6666670, 0.8912509, 0.0100, 1.412538, 0.0110, -5.000000, 0.000000, 1);
        public static REVERB FX_SPACESTATION_ALCOVE = new REVERB(0.5075, 0.78, 0.3162278, 0.7943282, 1.16, 1.4727270, 1.4125380, 0.0070, 1.000000, 0.0180, -5.000000, 0.000000, 1);
        public static REVERB FX_SPACESTATION_MEDIUMROOM = new REVERB(0.5075, 0.75, 0.3162278, 0.7079458, 3.01, 0.9090909, 0.3981072, 0.0340, 1.122018, 0.0350, -5.000000, 0.000000, 1);
        public static REVERB FX_SPACESTATION_SHORTPASSAGE = new REVERB(0.5075, 0.87, 0.3162278, 0.7079458, 3.57, 0.9090909, 1.0000000, 0.0120, 1.122018, 0.0160, -5.000000, 0.000000, 1);
        public static REVERB FX_SPACESTATION_LONGPASSAGE = new REVERB(0.5095, 0.82, 0.3162278, 0.7079458, 4.62, 1.1272730, 1.0000000, 0.0120, 1.258925, 0.0310, -5.000000, 0.000000, 1);
        public static REVERB FX_SPACESTATION_LARGEROOM = new REVERB(0.5090, 0.81, 0.3162278, 0.7079458, 3.89, 0.6229508, 0.3162278, 0.0560, 0.8912509, 0.0350, -5.000000, 0.000000, 1);
        public static REVERB FX_SPACESTATION_HALL = new REVERB(0.5095, 0.87, 0.3162278, 0.7079458, 7.11, 0.6229508, 0.1778279, 0.1000, 0.6309574, 0.0470, -5.000000, 0.000000, 1);
        public static REVERB FX_SPACESTATION_CUPBOARD = new REVERB(0.5070, 0.56, 0.3162278, 0.7943282, 0.79, 1.4727270, 1.4125380, 0.0070, 1.778279, 0.0180, -5.000000, 0.000000, 1);
        public static REVERB FX_SPACESTATION_SMALLROOM = new REVERB(0.5075, 0.70, 0.3162278, 0.7943282, 1.72, 1.4909090, 0.7943282, 0.0070, 1.412538, 0.0130, -5.000000, 0.000000, 1);
        public static REVERB FX_WOODEN_ALCOVE = new REVERB(0.5375, 1.0, 0.3162278, 0.3981072, 1.22, 0.6813186, 1.1220180, 0.0120, 0.7079458, 0.0240, -5.000000, 0.000000, 1);
        public static REVERB FX_WOODEN_SHORTPASSAGE = new REVERB(0.5375, 1.0, 0.3162278, 0.3981072, 1.75, 0.5747126, 0.8912509, 0.0120, 0.6309574, 0.0240, -5.000000, 0.000000, 1);
        public static REVERB FX_WOODEN_MEDIUMROOM = new REVERB(0.5375, 1.0, 0.3162278, 0.3548134, 1.47, 0.5121951, 0.8912509, 0.0490, 0.8912509, 0.0290, -5.000000, 0.000000, 1);
        public static REVERB FX_WOODEN_LONGPASSAGE = new REVERB(0.5375, 1.0, 0.3162278, 0.3162278, 1.99, 0.5063291, 1.0000000, 0.0200, 0.4466836, 0.0360, -5.000000, 0.000000, 1);
        public static REVERB FX_WOODEN_LARGEROOM = new REVERB(0.5375, 1.0, 0.3162278, 0.3162278, 2.65, 0.4024391, 0.8912509, 0.0660, 0.7943282, 0.0490, -5.000000, 0.000000, 1);
        public static REVERB FX_WOODEN_HALL = new REVERB(0.5375, 1.0, 0.3162278, 0.2818383, 3.45, 0.3658537, 0.8912509, 0.0880, 0.7943282, 0.0630, -5.000000, 0.000000, 1);
        public static REVERB FX_WOODEN_CUPBOARD = new REVERB(0.5375, 1.0, 0.3162278, 0.4466836, 0.56, 0.5054945, 1.1220180, 0.0120, 1.122018, 0.0280, -5.000000, 0.000000, 1);
        public static REVERB FX_WOODEN_SMALLROOM = new REVERB(0.5375, 1.0, 0.3162278, 0.3548134, 0.79, 0.3678161, 1.0000000, 0.0320, 0.8912509, 0.0290, -5.000000, 0.000000, 1);
        public static REVERB FX_WOODEN_COURTYARD = new REVERB(0.5375, 0.65, 0.3162278, 0.2511886, 1.79, 0.4430380, 0.5623413, 0.1230, 0.1000000, 0.0320, -5.000000, 0.000000, 1);
        public static REVERB FX_SPORT_EMPTYSTADIUM = new REVERB(0.5360, 1.0, 0.3162278, 0.5623413, 6.26, 0.4636363, 0.06309573, 0.1830, 0.3981072, 0.0380, -5.000000, 0.000000, 1);
        public static REVERB FX_SPORT_SQUASHCOURT = new REVERB(0.5375, 0.75, 0.3162278, 0.3981072, 2.22, 0.7844828, 0.4466836, 0.0070, 0.7943282, 0.0110, -5.000000, 0.000000, 1);
        public static REVERB FX_SPORT_SMALLSWIMMINGPOOL = new REVERB(0.5860, 0.7, 0.3162278, 0.8912510, 2.76, 1.0964910, 0.6309574, 0.0200, 0.7943282, 0.0300, -5.000000, 0.000000, 1);
        public static REVERB FX_SPORT_LARGESWIMMINGPOOL = new REVERB(0.5760, 0.82, 0.3162278, 0.7943282, 5.49, 1.1491230, 0.4466836, 0.0390, 0.5011872, 0.0490, -5.000000, 0.000000, 1);
        public static REVERB FX_SPORT_GYMNASIUM = new REVERB(0.5375, 0.81, 0.3162278, 0.5011873, 3.14, 0.7851852, 0.3981072, 0.0290, 0.5623413, 0.0450, -5.000000, 0.000000, 1);
        public static REVERB FX_SPORT_FULLSTADIUM = new REVERB(0.5360, 1.0, 0.3162278, 0.0891251, 5.25, 0.2125000, 0.1000000, 0.1880, 0.2818383, 0.0380, -5.000000, 0.000000, 1);
        public static REVERB FX_SPORT_STADIUMTANNOY = new REVERB(0.5150, 0.78, 0.3162278, 1.1220190, 2.53, 1.2941180, 0.2818383, 0.2300, 0.5011872, 0.0630, -5.000000, 0.000000, 1);
        public static REVERB FX_PREFAB_WORKSHOP = new REVERB(0.5095, 1.0, 0.3162278, 0.3548133, 0.76, 1.0000000, 1.0000000, 0.0120, 1.122018, 0.0120, -5.000000, 0.000000, 1);
        public static REVERB FX_PREFAB_SCHOOLROOM = new REVERB(0.5093, 0.69, 0.3162278, 1.2589260, 0.98, 2.5000000, 1.4125380, 0.0170, 1.412538, 0.0150, -5.000000, 0.000000, 1);
        public static REVERB FX_PREFAB_PRACTISEROOM = new REVERB(0.5093, 0.87, 0.3162278, 0.7943283, 1.12, 3.1111110, 1.2589250, 0.0100, 1.412538, 0.0110, -5.000000, 0.000000, 1);
        public static REVERB FX_PREFAB_OUTHOUSE = new REVERB(0.9015, 0.82, 0.3162278, 0.7079458, 1.38, 1.0857140, 0.8912509, 0.0240, 0.6309574, 0.0440, -5.000000, 0.000000, 1);
        public static REVERB FX_PREFAB_CARAVAN = new REVERB(0.5415, 1.0, 0.3162278, 0.7079458, 0.43, 1.5000000, 1.0000000, 0.0120, 1.995262, 0.0120, -5.000000, 0.000000, 1);
        public static REVERB FX_DOME_TOMB = new REVERB(0.7590, 0.79, 0.3162278, 1.5848930, 4.18, 2.1000000, 0.3868121, 0.0300, 1.678804, 0.0220, -5.000000, 0.000000, 1);
        public static REVERB FX_PIPE_SMALL = new REVERB(0.7515, 1.0, 0.3162278, 1.5848930, 5.04, 1.0000000, 0.5011872, 0.0320, 2.511886, 0.0150, -5.000000, 0.000000, 1);
        public static REVERB FX_DOME_SAINTPAULS = new REVERB(0.7515, 0.87, 0.3162278, 1.5848930, 10.48, 1.9000000, 0.1778279, 0.0900, 1.258925, 0.0420, -5.000000, 0.000000, 1);
        public static REVERB FX_PIPE_LONGTHIN = new REVERB(0.5080, 0.91, 0.3162278, 1.5848930, 9.21, 1.8000000, 0.7079458, 0.0100, 0.7079458, 0.0220, -5.000000, 0.000000, 1);
        public static REVERB FX_PIPE_LARGE = new REVERB(0.7515, 1.0, 0.3162278, 1.5848930, 8.45, 1.0000000, 0.3981072, 0.0460, 1.584893, 0.0320, -5.000000, 0.000000, 1);
        public static REVERB FX_PIPE_RESONANT = new REVERB(0.5065, 0.91, 0.3162278, 1.5848930, 6.81, 1.8000000, 0.7079458, 0.0100, 1.000000, 0.0220, -5.000000, 0.000000, 1);
        public static REVERB FX_OUTDOORS_BACKYARD = new REVERB(0.9015, 0.45, 0.3162278, 0.5011873, 1.12, 0.7391304, 0.4466836, 0.0690, 0.7079458, 0.0230, -5.000000, 0.000000, 1);
        /// <summary>
        /// The second argument, diffusion, is 0.00 here and in FX_DRIVING_COMMENTATOR. Zero is
        /// written like any other value.
        /// </summary>
        public static REVERB FX_OUTDOORS_ROLLINGPLAINS = new REVERB(0.9015, 0.00, 0.3162278, 0.01778279, 2.13, 0.4565217, 0.1778279, 0.3000, 0.4466836, 0.0190, -5.000000, 0.000000, 1);
        public static REVERB FX_OUTDOORS_DEEPCANYON = new REVERB(0.9015, 0.74, 0.3162278, 0.2818383, 3.89, 0.4565217, 0.3162278, 0.2230, 0.3548134, 0.0190, -5.000000, 0.000000, 1);
        public static REVERB FX_OUTDOORS_CREEK = new REVERB(0.9015, 0.35, 0.3162278, 0.3548134, 2.13, 0.4565217, 0.3981072, 0.1150, 0.1995262, 0.0310, -5.000000, 0.000000, 1);
        public static REVERB FX_OUTDOORS_VALLEY = new REVERB(0.9015, 0.28, 0.3162278, 0.1778280, 2.88, 0.7428571, 0.1412537, 0.2630, 0.3981072, 0.1000, -5.000000, 0.000000, 1);
        /// <summary>
        /// This row's eleventh argument, airAbsorptionGainHf, is -2 rather than -5. The only other
        /// rows that differ from -5 are FX_MOOD_MEMORY, FX_DRIVING_COMMENTATOR, FX_CITY_UNDERPASS,
        /// FX_CITY_ABANDONED, FX_DUSTYROOM and FX_SMALLWATERROOM.
        /// </summary>
        public static REVERB FX_MOOD_HEAVEN = new REVERB(0.5730, 0.94, 0.3162278, 1.7782790, 5.04, 2.0000000, 0.2426610, 0.0200, 1.258925, 0.0290, -2.000000, 0.000000, 1);
        public static REVERB FX_MOOD_HELL = new REVERB(0.7400, 0.57, 0.3162278, 0.7943283, 3.57, 0.2450000, 0.0000100, 0.0200, 1.412538, 0.0300, -5.000000, 0.000000, 1);
        /// <summary>
        /// Both delay arguments, the eighth and the tenth, are 0.0000 here. Zero survives the float
        /// cast exactly and reads back as 0.0.
        /// </summary>
        public static REVERB FX_MOOD_MEMORY = new REVERB(0.3150, 0.85, 0.3162278, 1.7782790, 4.06, 1.4642860, 0.03981072, 0.0000, 1.122018, 0.0000, -10.000000, 0.000000, 1);
        public static REVERB FX_DRIVING_COMMENTATOR = new REVERB(0.5150, 0.00, 0.3162278, 1.1220190, 2.42, 1.2941180, 0.1995262, 0.0930, 0.2511886, 0.0170, -10.000000, 0.000000, 1);
        /// <summary>
        /// This row zeroes only the eighth argument, reflectionsDelay. FX_DRIVING_INCAR_SPORTS
        /// below zeroes only the tenth, lateReverbDelay.
        /// </summary>
        public static REVERB FX_DRIVING_PITGARAGE = new REVERB(0.5095, 0.59, 0.3162278, 1.2589250, 1.72, 1.0689660, 0.5623413, 0.0000, 1.258925, 0.0160, -5.000000, 0.000000, 1);
        public static REVERB FX_DRIVING_INCAR_RACER = new REVERB(0.5055, 0.80, 0.3162278, 1.2589250, 0.17, 4.8780490, 1.7782790, 0.0070, 0.7079458, 0.0150, -5.000000, 0.000000, 1);
        public static REVERB FX_DRIVING_INCAR_SPORTS = new REVERB(0.5055, 0.80, 0.3162278, 0.6309574, 0.17, 1.8292680, 1.0000000, 0.0100, 0.5623413, 0.0000, -5.000000, 0.000000, 1);
        /// <summary>
        /// decayTime is 0.13 here, the shortest in the table.
        /// </summary>
        public static REVERB FX_DRIVING_INCAR_LUXURY = new REVERB(0.5080, 1.00, 0.3162278, 0.1995263, 0.13, 0.8913043, 0.7943282, 0.0100, 1.584893, 0.0100, -5.000000, 0.000000, 1);
        public static REVERB FX_DRIVING_FULLGRANDSTAND = new REVERB(0.5415, 1.00, 0.3162278, 0.4466836, 3.01, 1.0703130, 0.3548134, 0.0900, 0.1778279, 0.0490, -5.000000, 0.000000, 1);
        public static REVERB FX_DRIVING_EMPTYGRANDSTAND = new REVERB(0.5415, 1.00, 0.3162278, 1.2589250, 4.62, 1.2500000, 0.2082092, 0.0900, 0.2511886, 0.0490, -5.000000, 0.000000, 1);
        public static REVERB FX_DRIVING_TUNNEL = new REVERB(0.5155, 0.81, 0.3162278, 0.4466836, 3.42, 0.7175573, 0.7079458, 0.0510, 0.7079458, 0.0470, -5.000000, 0.000000, 1);
        public static REVERB FX_CITY_STREETS = new REVERB(0.5150, 0.78, 0.3162278, 0.7943282, 1.79, 1.2307690, 0.2818383, 0.0460, 0.1995262, 0.0280, -5.000000, 0.000000, 1);
        public static REVERB FX_CITY_SUBWAY = new REVERB(0.5150, 0.74, 0.3162278, 0.7943282, 3.01, 1.3516480, 0.7079458, 0.0460, 1.258925, 0.0280, -5.000000, 0.000000, 1);
        public static REVERB FX_CITY_MUSEUM = new REVERB(0.9015, 0.82, 0.3162278, 1.0000000, 3.28, 2.4561400, 0.2511886, 0.0390, 0.8912509, 0.0340, -5.000000, 0.000000, 1);
        public static REVERB FX_CITY_LIBRARY = new REVERB(0.9015, 0.82, 0.3162278, 3.1622770, 2.76, 2.1707320, 0.3548134, 0.0290, 0.8912509, 0.0200, -5.000000, 0.000000, 1);
        public static REVERB FX_CITY_UNDERPASS = new REVERB(0.5150, 0.82, 0.3162278, 0.5011873, 3.57, 1.2307690, 0.3981072, 0.0590, 0.8912509, 0.0370, -7.000000, 0.000000, 1);
        public static REVERB FX_CITY_ABANDONED = new REVERB(0.5150, 0.69, 0.3162278, 0.8912510, 3.28, 1.2857140, 0.4466836, 0.0440, 0.2818383, 0.0240, -3.000000, 0.000000, 1);
        public static REVERB FX_DUSTYROOM = new REVERB(0.5090, 0.56, 0.3162278, 1.1220180, 1.79, 1.8095240, 0.5011872, 0.0020, 1.258925, 0.0060, -10.000000, 0.000000, 1);
        public static REVERB FX_CHAPEL = new REVERB(0.5430, 0.84, 0.3162278, 0.5623413, 4.62, 0.5203252, 0.4466836, 0.0320, 0.7943282, 0.0490, -5.000000, 0.000000, 1);
        /// <summary>
        /// To add a preset, add one more static field that passes thirteen arguments in the same
        /// order. The last argument must be an int literal, because decayHfLimit is declared int,
        /// and a fractional literal there would not compile.
        /// </summary>
        public static REVERB FX_SMALLWATERROOM = new REVERB(0.5860, 0.70, 0.3162278, 0.4477133, 1.51, 1.0964910, 0.8912509, 0.0200, 1.412538, 0.0300, -7.000000, 0.000000, 1);
    }
}
