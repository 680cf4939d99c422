using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace libZPlay
{
    /// <summary>
    /// Supported id3 tag versions
    /// </summary>
    public enum TID3Version
    {
        /// <summary>
        ///id3 tag version 1
        /// </summary>
        id3Version1 = 1,
        /// <summary>
        /// id3 tag version 2
        /// </summary>
        id3Version2 = 2,
    };

    /// <summary>
    /// Each String marshals as a pointer to a Unicode string. The offsets step by 4, the pointer
    /// size of a 32-bit process, so the seven pointers fill 28 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, CharSet = CharSet.Unicode)]
    public struct TID3Info
    {
        [FieldOffset(0)]
        public String Title;
        [FieldOffset(4)]
        public String Artist;
        [FieldOffset(8)]
        public String Album;
        [FieldOffset(12)]
        public String Year;
        [FieldOffset(16)]
        public String Comment;
        [FieldOffset(20)]
        public String Track;
        [FieldOffset(24)]
        public String Genre;
    };

    //define the managed extended ID3 structure. We will be marshalling the unmanged ID3info_ex native
    //structure into this managed structure.
    public struct TID3InfoEx
    {
        public String Title;
        public String Artist;
        public String Album;
        public String Year;
        public String Comment;
        public String Track;
        public String Genre;
        public String AlbumArtist;
        public String Composer;
        public String OriginalArtist;
        public String Copyright;
        public String URL;
        public String Encoder;
        public String Publisher;
        public int BPM;
        public TID3Picture Picture;
    }

    public struct TID3Picture
    {
        public bool PicturePresent;
        public int PictureType;
        public String Description;
        public Bitmap Bitmap;
        /// <summary>
        /// Bitmap and MemoryStream are reference types holding resources. Copying this struct
        /// copies only the references, so disposing them through one copy disposes them for every
        /// copy.
        /// </summary>
        public MemoryStream BitStream;
    }
}
