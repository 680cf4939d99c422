using AcknexWrapper.Native;
using System;
using System.Runtime.InteropServices;

namespace AcknexWrapper.Native
{
    /// <summary>
    /// All callbacks use the C calling convention, so the native caller removes the arguments after
    /// the call. A delegate handed to native code must stay referenced as long as the engine keeps
    /// the pointer, or the garbage collector may free it.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] internal delegate void NativeEventVoid();
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] internal delegate void NativeEventVar(int p);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] internal delegate void NativeEventIntPtr(IntPtr p);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] internal delegate void NativeEventOnServer(IntPtr str, int id);
    /// <summary>
    /// Same parameter shape as a Win32 window procedure: window handle, message id, then two
    /// pointer-sized parameters.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] internal delegate int NativeEventOnMessage(IntPtr hwnd, UInt32 message, IntPtr WParam, IntPtr LParam);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] internal delegate int NativeEventOnBreakPoint(IntPtr scriptname, int line);
    /// <summary>
    /// The particle arrives as a raw pointer. Marshal.PtrToStructure into NativePARTICLE yields a
    /// copy, so changes reach the engine only when written back to that pointer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] internal delegate void NativeEventPARTICLE(IntPtr p);

    /// <summary>
    /// Sequential layout means field order and types are the native memory layout. Adding, removing
    /// or reordering fields shifts every later offset. Here three Int32 fields take 12 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct NativeVector
    {
        public Int32 var1;
        public Int32 var2;
        public Int32 var3;
    }

    /// <summary>
    /// Six Int32 fields, 24 bytes, in the same order as the native vector.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct NativeVector6
    {
        public Int32 var1;
        public Int32 var2;
        public Int32 var3;
        public Int32 var4;
        public Int32 var5;
        public Int32 var6;
    }

    /// <summary>
    /// Row-major: the four fields of a row are adjacent, giving 16 floats in 64 bytes. Field names
    /// count rows and columns from 0, the comments from 1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct NativeMATRIX
    {
        public float element00; // (1,1) element
        public float element01; // (1,2) element
        public float element02; // (1,3) element
        public float element03; // (1,4) element

        public float element10; // (2,1) element
        public float element11; // (2,2) element
        public float element12; // (2,3) element
        public float element13; // (2,4) element

        public float element20; // (3,1) element
        public float element21; // (3,2) element
        public float element22; // (3,3) element
        public float element23; // (3,4) element

        public float element30; // (4,1) element
        public float element31; // (4,2) element
        public float element32; // (4,3) element
        public float element33; // (4,4) element
    }

    /// <summary>
    /// NativeC_LINK is held by value, so its size moves every offset below it. IntPtr fields are 4
    /// bytes in a 32-bit process and 8 in a 64-bit one, so offsets after the first IntPtr differ
    /// between the two.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct NativeVIEW
    {
        public NativeC_LINK link;
        public Int32 type;
        public Int32 layer;
        public Int32 pos_x;
        public Int32 pos_y;
        public Int32 flags;
        public Int32 size_x;
        public Int32 size_y;
        public Int32 x;
        public Int32 y;
        public Int32 z;
        public Int32 pan;
        public Int32 tilt;
        public Int32 roll;
        public Int32 offset_x;
        public Int32 offset_y;
        public Int32 arc;        // narrowing !
        public Int32 aspect;     // aspect !
        public Int32 ambient;    // ambient light !
        public Int32 bg;         // background illumination !
        public Int32 alpha;
        public Int32 portal_x;     // portal plane
        public Int32 portal_y;
        public Int32 portal_z;
        public Int32 pnormal_x;
        public Int32 pnormal_y;
        public Int32 pnormal_z;
        public Int32 fog_start;  // fog range !!
        public Int32 fog_end;
        public Int32 depth;
        public IntPtr genius;   // points to a map
        public IntPtr portal;   // points to a map
        public IntPtr bmap;     // points to an overlay bitmap
        public Int32 clip_near;  // near clipping distance
        public Int32 clip_far;   // far clipping distance
        public IntPtr material;
        public IntPtr stage;
        public Int32 monitor;    // multiscreen display monitor
        public Int32 skill_x;    // mouse cursor position
        public Int32 skill_y;
        public Int32 lod;
        public Int32 left;
        public Int32 right;
        public Int32 bottom;
        public Int32 top;
        public IntPtr target1;
        public IntPtr target2;
        public IntPtr target3;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct NativePANEL
    {
        /// <summary>
        /// Must match the native panel field for field. Colors are stored blue, green, red, in that
        /// order.
        /// </summary>
        public NativeC_LINK link;
        public Int32 type;
        public Int32 layer;       //  draw order +1
        public Int32 pos_x;       //  actual panel position on screen
        public Int32 pos_y;
        public Int32 flags;       //  show/hide, button, mouse, etc. 
        public Int32 alpha;       //  always display this instead of the overlay alpha
        public IntPtr bmap;   //  active panel overlay
        /// <summary>
        /// In percent: 100 draws at bitmap size, 50 at half.
        /// </summary>
        public Int32 scale_x;     //  scale in %
        public Int32 scale_y;
        /// <summary>
        /// Worked example: texel 200 with blue 64 gives 200 * 64 / 128 = 100, while 128 leaves the
        /// texel unchanged.
        /// </summary>
        public Int32 blue;        //  color = texel * color/128
        public Int32 green;
        public Int32 red;
        public Int32 size_x;      //  displayed dimension, always <= map size !
        public Int32 size_y;
        public Int32 angle;
        public Int32 center_x;    //  rotation center relative to actual panel position
        public Int32 center_y;
        public IntPtr mouse_map; // bitmap to be displayed when mouse is on
        public IntPtr target_map; // mask for moving the whole panel around
        /// <summary>
        /// The trailing underscore is needed because event is a C# keyword. The field is still a
        /// raw pointer.
        /// </summary>
        public IntPtr event_; // on_panel event
        public Int32 skill_x;		// user/animation bytes to buid user extensions
        public Int32 skill_y;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct NativeSOUND
    {
        public NativeC_LINK link;
        /// <summary>
        /// Marshalling this struct copies only the pointer value in buffer, not the data it points
        /// to.
        /// </summary>
        public Int32 length;
        public IntPtr buffer;
        public Int32 type;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct NativePARTICLE
    {
        public NativeC_LINK link;
        public Int32 lifespan;  // remaining lifespan !
        public Int32 x;             // position X, Y
        public Int32 y;
        public Int32 z;         // position Z
        public Int32 vel_x;         // velocity
        public Int32 vel_y;
        public Int32 vel_z;
        public Int32 size;          // diameter
        public IntPtr bmap;		// may contain any bitmap !
        public IntPtr event_;   // on_particle event, if required
        public Int32 flags;         // flags
        public Int32 skill_x;       // user space
        public Int32 skill_y;
        public Int32 skill_z;
        public Int32 gravity;       // gravity(s) acting on the particle
        public Int32 angle;
        public Int32 alpha;
        public IntPtr creator;  // pointer to the particle generator that created this particle.
        //
        // new in Acknex 8
        //
        public Int32 blue;          // color = texel * color/128
        /// <summary>
        /// These fields still belong to the native particle, and the colors again run blue, green,
        /// red.
        /// </summary>
        public Int32 green;
        public Int32 red;
        public Int32 skill_a;       // user space for particle generator
        public Int32 skill_b;
        public Int32 skill_c;
        public Int32 skill_d;
        public IntPtr d3dmesh;	// associated 3D mesh
        public IntPtr material;	// points to instance material in d3d9
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct NativeMATERIAL
    {
        /// <summary>
        /// Each color group is stored blue, green, red and scaled as texel * color / 128.
        /// </summary>
        public NativeC_LINK link;

        //
        // for ambient red and green and blue light.Dosent matter if its includet in skin texture or only material.
        //
        public Int32 ambient_blue;		//  color = texel * color/128 
        public Int32 ambient_green;		//  color = texel * color/128 
        public Int32 ambient_red;		//  color = texel * color/128 
                                                     //
                                                     // for diffuse red,green,blue,Dosent matter if its includet in skin texture or only material..
                                                     //
        public Int32 diffuse_blue;		//  color = texel * color/128 
        public Int32 diffuse_green;	//  color = texel * color/128 
        public Int32 diffuse_red;		//  color = texel * color/128 
                                                     //
                                                     // for specular red,green,blue,Dosent matter if its includet in skin texture or only material.
                                                     //
        public Int32 specular_blue;	//  color = texel * color/128 
        public Int32 specular_green;	//  color = texel * color/128 
        public Int32 specular_red;		//  color = texel * color/128 
                                                     //
                                                     // for emissive red,green,blue,Dosent matter if its includet in skin texture or only material.
                                                     //
        public Int32 emissive_blue;	//  color = texel * color/128 
        public Int32 emissive_green;	//  color = texel * color/128 
        public Int32 emissive_red;		//  color = texel * color/128 
                                                     //
                                                     // for material map red,green,blue.Dosent matter if its includet in skin texture or only material.
                                                     //
        public Int32 map_blue;		//  color = texel * color/128 
        public Int32 map_green;		//  color = texel * color/128 
        public Int32 map_red;			//  color = texel * color/128 
        public Int32 alpha;			//  transparency 100 = opaque
        public Int32 power;			//  Sets material specular to value
        /// <summary>
        /// Worked example: albedo 4672 (0x1240) gives 4672 &amp; 255 = 64 for diffuse reflectivity
        /// and 4672 / 256 = 18 for the shadow amount.
        /// </summary>
        public Int32 albedo;			//  albedo & 255 = Overall diffuse reflectivity;albedo/256 = Amount of ESM shadow to apply.
        public Int32 scale1;			//  d9: scale for uvw of first skin. 
        public Int32 scale2;			//  d9: scale for uvw of second skin. 
        public Int32 cycle;			//  frames per second
                                                    //
                                                    // for setting usage of lightmapping
                                                    // use on mesh instead of PAN function "fvf_addusage_array();".
                                                    // its intended so you dont have to animate the lightmap.
                                                    // skill_01 0 = no lightmapping.
                                                    //		  skill_01 not equal to 0 = use lightmapping.
        public Int32 skill_01;
        public Int32 skill_02;
        public Int32 skill_03;		// leave for max anim time !
        public Int32 skill_04;
        public Int32 skill_05;
        public Int32 skill_06;
        public Int32 skill_07;
        public Int32 skill_08;
        public Int32 skill_09;
        public Int32 skill_10;
        public Int32 skill_11;
        public Int32 skill_12;
        public Int32 skill_13;
        public Int32 skill_14;
        public Int32 skill_15;
        public Int32 skill_16;
        public Int32 skill_17;
        public Int32 skill_18;
        public Int32 skill_19;
        public Int32 skill_20;
        /// <summary>
        /// These 16 floats sit inline instead of in a NativeMATRIX field, in the same row-major
        /// order. matrix_14, _24 and _34 are the fourth column of their rows.
        /// </summary>
        public float matrix_11;		//  1,1 of matrix transformation
        public float matrix_12;		//  1,2 of matrix transformation
        public float matrix_13;		//  1,3 of matrix transformation
        public float matrix_14;		//  
        public float matrix_21;		//  2,1 of matrix transformation
        public float matrix_22;		//  2,2 of matrix transformation
        public float matrix_23;		//  2,3 of matrix transformation
        public float matrix_24;
        public float matrix_31;		//  3,1 of matrix transformation
        public float matrix_32;		//  3,2 of matrix transformation
        public float matrix_33;		//  3,3 of matrix transformation
        public float matrix_34;		//  
        public float matrix_41;		//  4,1 of matrix transformation
        public float matrix_42;		//  4,2 of matrix transformation
        public float matrix_43;		//  4,3 of matrix transformation
        public float matrix_44;		//  4,4 of matrix transformation
        public Int32 flags;			// whats used.
        public IntPtr effect;		// d9: custom effect for material
        public Int32 lod;			// d9: use internal lodding for material. 
        public IntPtr skin1;			// can be texture maps.
        public IntPtr skin2;
        public IntPtr skin3;
        public IntPtr skin4;
        public IntPtr event_; // can be used for any kind of event.
        public IntPtr d3deffect;	// pointer to interface ID3DXEffectCompiler. IntPtr.Zero if not used. 
        public IntPtr d3dmaterial; 	// pointer to interface D3DMATERIAL9. IntPtr.Zero if not used. 
        public IntPtr technique;	// exporter: my be always 1 until we change this !
        public Int32 maxbones;		// animation: exporter can use this: if it is not 0, DX9 will use it for internal lodding. 
        /// <summary>
        /// A trailing pointer-sized field. Removing it makes the struct smaller than the native
        /// one.
        /// </summary>
        public IntPtr pad;
    }


    [StructLayout(LayoutKind.Sequential)]
    internal struct NativeTEXT
    {
        public NativeC_LINK link;
        public Int32 type;
        public Int32 layer;       //  1 .. 999
        public Int32 pos_x;       //  actual unformatted text position on screen
        public Int32 pos_y;       //  actual unformatted text position on screen
        public Int32 flags;       //  show/hide, etc. 
        public Int32 alpha;       //  transparency !
        public Int32 offset_y;    //  text lines may be offset in x/y direction. 
        public Int32 size_y;      //	total displayed height of text & line offset
        public IntPtr font;        //	current font
        public Int32 length;      //  number of text characters
        public IntPtr pstring;     //  first character in <Event> or Zero !
        /// <summary>
        /// In percent, as in NativePANEL: 200 doubles the displayed size.
        /// </summary>
        public Int32 scale_x;     //  scale in %
        public Int32 scale_y;
        public Int32 blue;        //  color = texel * color/128
        public Int32 green;
        public Int32 red;
        public Int32 strings;
        public IntPtr target_map; //  masked text
        public Int32 offset_x;    //  text lines may be offset in x/y direction.
        public Int32 size_x;      //  total displayed width of text
        public Int32 skill_x;     //  free text variables interleaved !
        public Int32 skill_y;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct NativeSTRING
    {
        public NativeC_LINK link;
        public IntPtr chars;  //  text buffer
        /// <summary>
        /// Example: a string of length 5 occupies 6 characters in chars, counting the terminating
        /// zero.
        /// </summary>
        public Int32 length;  //  text length without terminating "\0"
        public Int32 flags;   //  buffer flags
        public IntPtr pad;    //  in case of 4 byte alignment
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct NativeFONT
    {
        public NativeC_LINK link;
        public Int32 dx;          //  bitmap x/y dimensions
        public Int32 dy;
        public Int32 num;         //  number of characters
        public Int32 cpl;         //  number of characters per line in the bitmap file
        public IntPtr type;        //  ASCII character table
        /// <summary>
        /// NativeBMAP is embedded by value, not through a pointer, so the font's native size
        /// includes the whole bitmap layout. Changing it to IntPtr changes that layout.
        /// </summary>
        public NativeBMAP bmap;    //  actual bitmap (list of pages)
    }

    /// <summary>
    /// Twelve Single fields and one Int32 take 52 bytes with no pointers, so the size is the same
    /// in 32- and 64-bit processes. In the comments, parentheses give the range and brackets the
    /// default.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct NativeREVERB
    {
        public Single density;						 // reverberation environment density (0.0f to 1.0f) [1.0f] 
        public Single diffusion;					// reverberation environment diffusion (0.0f to 1.0f) [1.0f] 
        public Single gain;							// reverberation effect gain (0.0f to 1.0f) [0.32f] 
        public Single gainHf;						 // reverberation effect high-frequency gain (0.0f to 1.0f) [0.89f] 
        public Single decayTime;					 // reverberation decay time at low-frequencies (0.1f to 20.0f) [1.49f] 
        public Single decayHfRatio;				 // high-frequency to low-frequency decay time ratio (0.1f to 2.0f) [0.83f] 
        public Single reflectionsGain;				// early reflections (0.0f to 3.16f) [0.05f] 
        public Single reflectionsDelay;				// early reflections (0.0f to 0.3f) [0.007f] 
        public Single lateReverbGain;				 // late reverberation (0.0f to 10.0f) [1.26f] 
        public Single lateReverbDelay;				// late reverberation (0.0f to 0.1f) [0.011f] 
        public Single airAbsorptionGainHf;			// like DirectSound AirAbsorptionHF [0.994f] (-100.0f to 0.0f) at 5 kHz 
        public Single roomRolloffFactor;			// like DirectSound RolloffFactor [0.0f] 
        public Int32 decayHfLimit;					// limit high-frequency decay time according to air absorption  
    }
}
