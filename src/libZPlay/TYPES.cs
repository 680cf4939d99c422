using System;
using System.Runtime.InteropServices;

namespace libZPlay
{
    /// <summary>
    /// Members up to sfAacADTS take implicit values 0 to 8, and sfWaveIn continues with 9.
    /// Inserting a member above it renumbers everything after it and changes the values passed to
    /// native code.
    /// </summary>
    public enum TStreamFormat
    {
        /// <summary>
        /// Unkown file format
        /// </summary>
        sfUnknown,
        /// <summary>
        /// MPEG Layer 3 file
        /// </summary>
        sfMp3,
        /// <summary>
        /// Ogg Vorbis (ogg) stream
        /// </summary>
        sfOgg,
        /// <summary>
        /// Wav file format
        /// </summary>
        sfWav,
        /// <summary>
        /// raw pcm format
        /// </summary>
        sfPCM,
        /// <summary>
        /// Flac file format
        /// </summary>
        sfFLAC,
        /// <summary>
        /// Flac ogg file format.
        /// </summary>
        sfFLACOgg,
        /// <summary>
        /// Ac3 file format
        /// </summary>
        sfAC3,
        /// <summary>
        /// mp3, aac and other streams created by aac encoder, also wrapped into adts frames
        /// </summary>
        sfAacADTS,
        /// <summary>
        /// wav but with waveIn device as datasource
        /// </summary>
        sfWaveIn = 9,
        /// <summary>
        /// Auto detect file format
        /// </summary>
        sfAutodetect = 1000,
    };


    /// <summary>
    /// Each value is a single bit (1, 2, 4, 8), and 0 is not a named member.
    /// </summary>
    public enum TTimeFormat : uint
    {
        /// <summary>
        /// Time format is milliseconds
        /// </summary>
        tfMillisecond = 1,
        /// <summary>
        /// Time format is seconds
        /// </summary>
        tfSecond = 2,
        /// <summary>
        /// Time format is Hour:Minute:Second
        /// </summary>
        tfHMS = 4,
        /// <summary>
        /// Time format is total samples
        /// </summary>
        tfSamples = 8,
    };


    /// <summary>
    /// VBR is a bool marshalled as a 4-byte BOOL, which is why Bitrate sits at 12. Length is a
    /// 28-byte TStreamTime at 16, ending at 16 + 28 = 44. Description is a reference, which in a
    /// 64-bit process must sit at a pointer-aligned offset, so it is at 48, not 44.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, CharSet = CharSet.Unicode)]
    public struct TStreamInfo
    {
        /// <summary>
        /// sampling rate
        /// </summary>
        [FieldOffset(0)]
        public int SamplingRate;
        /// <summary>
        /// channel number
        /// </summary>
        [FieldOffset(4)]
        public int ChannelNumber;
        /// <summary>
        /// 1 for VBR, 0 for CBR
        /// </summary>
        [FieldOffset(8)]
        public bool VBR;
        /// <summary>
        /// bitrate in kbps
        /// </summary>
        [FieldOffset(12)]
        public int Bitrate;
        /// <summary>
        /// track length in ms, sec, hms and samples
        /// </summary>
        [FieldOffset(16)]
        public TStreamTime Length;
        /// <summary>
        /// Unicode string of text format
        /// </summary>
        [FieldOffset(48)]
        public String Description;
    };

    /// <summary>
    /// CAllback func for Mpeg 1/2/2.5 Audio Layer 3 decoding option
    /// </summary>
    public delegate int TCallbackFunc(uint objptr, int user_data, TCallbackMessage msg, uint param1, uint param2);

    /// <summary>
    /// Option ID
    /// <seealso cref="ZPlay.SetSettings"/>
    /// <seealso cref="ZPlay.GetSettings"/>
    /// </summary>
    public enum TSettingID
    {
        /// <summary>
        /// Buffer size in miliseconds, indipendent of sample rate, number of channels
        /// and sample formatMin = 50, Max =5000.It can be set only when stream is open
        /// </summary>
        sidWaveBufferSize = 1,
        /// <summary>
        /// 1 to read every mp3 frame to calculate accurate length, else 0
        /// </summary>
        sidAccurateLength = 2,
        /// <summary>
        /// 1 to read every mp3 frame to calculate accurate position after seek, else 0
        /// </summary>
        sidAccurateSeek = 3,
        /// <summary>
        /// Read, sampling rate of input stream
        /// </summary>
        sidSamplerate = 4,
        /// <summary>
        /// Read, number of channels in input stream
        /// </summary>
        sidChannelNumber = 5,
        /// <summary>
        /// Read, only pcm input - Bits pec sample - 8, 16 or 24 bit
        /// </summary>
        sidBitPerSample = 6,
        /// <summary>
        /// Write, only pcm input, 1 for Big Endian, 0 for Little Endian
        /// </summary>
        sidBigEndian = 7,
    };

    /// <summary>
    /// Single-bit values. 0 names no method.
    /// </summary>
    public enum TSeekMethod
    {
        /// <summary>
        /// Seek from beginning of file
        /// </summary>
        smFromBeginning = 1,
        /// <summary>
        /// Seek from end of file
        /// </summary>
        smFromEnd = 2,
        /// <summary>
        /// Seek from current position to end of file
        /// </summary>
        smFromCurrentForward = 4,
        /// <summary>
        /// Seek from current position to beginning of file
        /// </summary>
        smFromCurrentBackward = 8,
    };

    public enum TFFTGraphType
    {
        gtLinesLeftOnTop = 0,
        gtLinesRightOnTop = 1,
        gtAreaLeftOnTop = 2,
        gtAreaRightOnTop = 3,
        gtBarsLeftOnTop = 4,
        gtBarsRightOnTop = 5,
        gtSpectrum = 6
    }

    /// <summary>
    /// Two separate minimum dimensions, 100 and 60, not alternatives to choose between.
    /// </summary>
    public enum TFFTGraphSize
    {
        FFTGraphMinWidth = 100,
        FFTGraphMinHeight = 60
    }

    public enum TFFTGraphHorizontalScale
    {
        /// <summary>
        /// gsLogarithmic is 0, which is also the default value of this type.
        /// </summary>
        gsLogarithmic = 0,
        gsLinear = 1
    }

    /// <summary>
    /// 0xffffffff has every bit set. Read as a signed 32-bit int it is -1.
    /// </summary>
    public enum TWaveInMapper : uint
    {
        /// <summary>
        /// Index for waveIn device mapper
        /// </summary>
        WaveInWaveMapper = 0xffffffff,
    }

    public enum TWaveOutMapper : uint
    {
        /// <summary>
        /// Index for waveOut device mapper
        /// </summary>
        WaveOutWaveMapper = 0xffffffff,
    }

    /// <summary>
    /// Format of waveOut device,It is same like waveformat.
    /// </summary>
    public enum TWaveOutFormat : uint
    {
        /// <summary>
        /// Each sample rate takes four bits: 8-bit mono, 8-bit stereo, 16-bit mono, 16-bit stereo.
        /// A set with both 44 kHz 16-bit formats is 0x400 | 0x800 = 0xC00.
        /// </summary>
        format_invalid = 0,
        format_11khz_8bit_mono = 0x1,
        format_11khz_8bit_stereo = 0x2,
        format_11khz_16bit_mono = 0x4,
        format_11khz_16bit_stereo = 0x8,
        format_22khz_8bit_mono = 0x10,
        format_22khz_8bit_stereo = 0x20,
        format_22khz_16bit_mono = 0x40,
        format_22khz_16bit_stereo = 0x80,
        format_44khz_8bit_mono = 0x100,
        format_44khz_8bit_stereo = 0x200,
        format_44khz_16bit_mono = 0x400,
        format_44khz_16bit_stereo = 0x800,
    }

    /// <summary>
    /// Supported functionalitys of waveOut device deriver
    /// </summary>
    public enum TWaveOutFunctionality : uint
    {
        /// <summary>
        /// supports pictch control
        /// </summary>
        supportPitchControl = 0x00000001,
        /// <summary>
        /// supports playback rate control
        /// </summary>
        supportPlaybackRateControl = 0x00000002,
        /// <summary>
        /// supports volume control
        /// </summary>
        supportVolumeControl = 0x00000004,
        /// <summary>
        /// supports seperate left right volume control
        /// </summary>
        supportSeparateLeftRightVolume = 0x00000008,
        /// <summary>
        /// supports sync operations
        /// </summary>
        supportSync = 0x10,
        /// <summary>
        /// supports sample accurate position information
        /// </summary>
        supportSampleAccuratePosition = 0x20,
        /// <summary>
        /// supports direct sound
        /// </summary>
        supportDirectSound = 0x00000002 | 0x00000004,
    }

    /// <summary>
    /// Five UInt32 fields take bytes 0 to 19, so the Unicode name pointer sits at 20.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, CharSet = CharSet.Unicode)]
    public struct TWaveInInfo
    {
        [FieldOffset(0)]
        public UInt32 ManufacturerID;
        [FieldOffset(4)]
        public UInt32 ProductID;
        [FieldOffset(8)]
        public UInt32 DriverVersion;
        [FieldOffset(12)]
        public UInt32 Formats;
        [FieldOffset(16)]
        public UInt32 Channels;
        [FieldOffset(20)]
        public String ProductName;
    };

    /// <summary>
    /// Same as TWaveInInfo with Support at 20, which moves ProductName to 24.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, CharSet = CharSet.Unicode)]
    public struct TWaveOutInfo
    {
        [FieldOffset(0)]
        public UInt32 ManufacturerID;
        [FieldOffset(4)]
        public UInt32 ProductID;
        [FieldOffset(8)]
        public UInt32 DriverVersion;
        [FieldOffset(12)]
        public UInt32 Formats;
        [FieldOffset(16)]
        public UInt32 Channels;
        /// <summary>
        /// A bit set of TWaveOutFunctionality. supportDirectSound is 6, the playback-rate and
        /// volume bits together, so (Support &amp; 6) != 0 is also true when only one of them is
        /// set. To test it, use (Support &amp; 6) == 6.
        /// </summary>
        [FieldOffset(20)]
        public UInt32 Support;
        [FieldOffset(24)]
        public String ProductName;
    };

    /// <summary>
    /// Four UInt32 fields, 16 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct TStreamHMSTime
    {
        [FieldOffset(0)]
        public UInt32 hour;
        [FieldOffset(4)]
        public UInt32 minute;
        [FieldOffset(8)]
        public UInt32 second;
        [FieldOffset(12)]
        public UInt32 millisecond;
    };

    /// <summary>
    /// Three UInt32 plus the 16-byte hms at 12 make 28 bytes, and TStreamInfo relies on that size
    /// to place Description after it (at 48, the first pointer-aligned offset past 44). Note that
    /// sec comes before ms.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct TStreamTime
    {
        [FieldOffset(0)]
        public UInt32 sec;
        [FieldOffset(4)]
        public UInt32 ms;
        [FieldOffset(8)]
        public UInt32 samples;
        [FieldOffset(12)]
        public TStreamHMSTime hms;
    };

    [StructLayout(LayoutKind.Explicit)]
    public struct TStreamLoadInfo
    {
        [FieldOffset(0)]
        public UInt32 NumberOfBuffers;
        [FieldOffset(4)]
        public UInt32 NumberOfBytes; //current number buffered in bytes, set to 0xffffffff if it can't be determined
    };

    /// <summary>
    /// Numbering starts at 1, so default(TFFTWindow), which is 0, names no window.
    /// </summary>
    public enum TFFTWindow
    {
        fwRectangular = 1,
        fwHamming = 2,
        fwHann = 3,
        fwCosine = 4,
        fwLanczos = 5,
        fwBartlett = 6,
        fwTriangular = 7,
        fwGauss = 8,
        fwBartlettHann = 9,
        fwBlackman = 10,
        fwNuttall = 11,
        fwBlackmanHarris = 12,
        fwBlackmanNuttall = 13,
        fwFlatTop = 14
    }

    public enum TBPMDetectionMethod
    {
        dmPeaks = 0,
        dmAutoCorrelation = 1
    }
}
