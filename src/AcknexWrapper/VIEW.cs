/*
 * Exposes one engine view record to C# as a typed wrapper whose properties read and write the
 * record's memory directly. When a wrapper is set up, initializePointers turns the engine address
 * into one field address per NativeVIEW member. After that, each scalar property passes its cached
 * address to a Conversion helper. Object-valued properties turn stored addresses back into wrapper
 * objects. The boolean flag properties all share the single flags word. The static factories and
 * the three engine functions convert between C# types and engine handles.
 */
namespace AcknexWrapper {
    using AcknexWrapper.Native;
    using System;

    /// <summary>
    /// Stores no view state of its own besides the addresses below. Every property value lives in
    /// engine memory, so changes made by the engine show up on the next read, and writes reach the
    /// engine at once.
    /// </summary>
    public class VIEW : ViewActorObject {
        #region object pointers
        /// <summary>
        /// Each address stays IntPtr.Zero until initializePointers fills it in, so no accessor
        /// should run before that method has run on this instance.
        /// </summary>
        private IntPtr layerPointer	= IntPtr.Zero;	/* render order (less is first) */
        private IntPtr posXPointer	= IntPtr.Zero;	/* onscreen position [pixels] */
        private IntPtr posYPointer	= IntPtr.Zero;	/* onscreen position [pixels] */
        private IntPtr sizeXPointer	= IntPtr.Zero;	/* onscreen size [pixels] */
        private IntPtr sizeYPointer	= IntPtr.Zero;	/* onscreen size [pixels] */
        private IntPtr xPointer		= IntPtr.Zero;		/* world position [quants] */
            private IntPtr yPointer		= IntPtr.Zero;
            private IntPtr zPointer		= IntPtr.Zero;
        private IntPtr panPointer	= IntPtr.Zero;	/* world orientation */
            private IntPtr tiltPointer	= IntPtr.Zero;
            private IntPtr rollPointer	= IntPtr.Zero;
        private IntPtr alphaPointer	= IntPtr.Zero;	/* translucency (0..100) */
        private IntPtr ambientPointer	= IntPtr.Zero;	/* ambient light (0..100) */
        private IntPtr bgPointer		= IntPtr.Zero;		/* background color index */
        private IntPtr arcPointer	= IntPtr.Zero;		/* field of view */
        private IntPtr aspectPointer	= IntPtr.Zero;	/* vertical aspect ratio */
        private IntPtr lodPointer	= IntPtr.Zero;		/* quadtree LOD */
        private IntPtr stagePointer	= IntPtr.Zero;	/* stage (NULL for full screen) */
        private IntPtr bmapPointer	= IntPtr.Zero;	/* target bitmap (NULL for visible screen) */
        private IntPtr target1Pointer	= IntPtr.Zero;	/* target 1 bitmap (NULL to use not target_bmap) */
        private IntPtr target2Pointer	= IntPtr.Zero;	/* target 2 bitmap */
        private IntPtr target3Pointer	= IntPtr.Zero;	/* target 3 bitmap */
        private IntPtr materialPointer	= IntPtr.Zero;	/* used shader */
        private IntPtr flagsPointer	= IntPtr.Zero;	/* view flags */
        private IntPtr fogStartPointer	= IntPtr.Zero;	/* linear fog range start [quants] */
        private IntPtr fogEndPointer	= IntPtr.Zero;	/* linear fog range end (NULL = no fog) */
        private IntPtr clipNearPointer	= IntPtr.Zero;	/* near clipping distance [quants] */
        private IntPtr clipFarPointer	= IntPtr.Zero;	/* far clipping distance (NULL = horizontal) */
        private IntPtr leftPointer	= IntPtr.Zero;	/* left dist. of viewport (0..1) */
        private IntPtr rightPointer	= IntPtr.Zero;	/* right dist. of viewport (0..1) */
        private IntPtr bottomPointer	= IntPtr.Zero;	/* bottom dist. of viewport (0..1) */
        private IntPtr topPointer	= IntPtr.Zero;	/* top dist. of viewport (0..1) */
        private IntPtr depthPointer	= IntPtr.Zero;	/* <0: left-handed (clockwise) */
        private IntPtr geniusPointer	= IntPtr.Zero;	/* movable camera */
        private IntPtr portalXPointer	= IntPtr.Zero;	/* portal position in camera coords. */
        private IntPtr pnormalXPointer	= IntPtr.Zero;	/* portal normal in camera coords. */
        private IntPtr skillXPointer	= IntPtr.Zero;	/* x-speed [quants/sec] (for scale animations) */
        private IntPtr skillYPointer	= IntPtr.Zero;	/* y-speed [quants/sec] */
        #endregion
        /// <summary>
        /// Protected, so outside code gets instances only through createFromPointer or view_create.
        /// The address is handed to ViewActorObject, which exposes it as EngineObjectPointer.
        /// </summary>
        protected VIEW(IntPtr viewPointer)
            : base(viewPointer) {
        }

        /// <summary>
        /// Turns an engine handle into a wrapper, using a zero handle as the "no view" case so
        /// callers get null instead of a wrapper around address zero.
        /// </summary>
        public static VIEW createFromPointer(IntPtr EngineObjectPointer)
        {
            // Makes the stage getter and view_create return null when the engine slot or call
            // yields zero, instead of wrapping an invalid address.
            if(EngineObjectPointer == IntPtr.Zero) {
                return null;
            }

            // Builds a new wrapper on every call, so two calls with the same handle give two
            // distinct objects that share the same engine memory; compare EngineObjectPointer, not
            // object references.
            return new VIEW(EngineObjectPointer);
        }

        /// <summary>
        /// Creates a new engine view at the given layer and wraps it; the result is null when the
        /// engine hands back a zero pointer.
        /// </summary>
        public static VIEW view_create(int layer)
        {
            // The int layer goes through Conversion.doubleToVar because the native call takes the
            // engine's var type, not a C# int.
            return VIEW.createFromPointer(NativeEngFun.view_create(Conversion.doubleToVar(layer)));
        }

        /// <summary>
        /// Computes each cached address as the base pointer plus the byte offset of the named
        /// member in the NativeVIEW layout. The C# struct therefore has to match the engine's
        /// record member for member, or every accessor reads the wrong bytes.
        /// </summary>
        protected override void initializePointers()
        {
        	// Marshal.OffsetOf throws ArgumentException when the given name is not a field of
        	// NativeVIEW, so each string here has to stay in step with the struct's field names if
        	// either is renamed.
        	this.layerPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "layer"));
            this.posXPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "pos_x"));
            this.posYPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "pos_y"));
            this.sizeXPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "size_x"));
            this.sizeYPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "size_y"));
            this.xPointer		= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "x"));
            this.yPointer		= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "y"));
            this.zPointer		= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "z"));
            this.panPointer		= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "pan"));
                this.tiltPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "tilt"));
                this.rollPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "roll"));
            this.alphaPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "alpha"));
            this.ambientPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "ambient"));
            this.bgPointer		= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "bg"));
            this.arcPointer		= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "arc"));
            this.aspectPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "aspect"));
            this.lodPointer		= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "lod"));
            this.stagePointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "stage"));
            this.bmapPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "bmap"));
            this.target1Pointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "target1"));
            this.target2Pointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "target2"));
            this.target3Pointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "target3"));
            this.materialPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "material"));
            this.flagsPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "flags"));
            this.fogStartPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "fog_start"));
            this.fogEndPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "fog_end"));
            this.clipNearPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "clip_near"));
            this.clipFarPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "clip_far"));
            this.leftPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "left"));
            this.rightPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "right"));
            this.bottomPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "bottom"));
            this.topPointer		= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "top"));
            this.depthPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "depth"));
            this.geniusPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "genius"));
            this.portalXPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "portal_x"));
            this.pnormalXPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "pnormal_x"));
            this.skillXPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "skill_x"));
            // All 37 addresses are fixed at this point; if the engine object were moved or freed,
            // these addresses would not follow it, since nothing here recomputes them.
            this.skillYPointer	= IntPtr.Add(this.EngineObjectPointer, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(NativeVIEW), "skill_y"));
        }

        #region properties
        /// <summary>
        /// Reads and writes take different routes: the getter reads the field as an int, while the
        /// setter never writes layerPointer itself and instead hands the value to layer_sort.
        /// </summary>
        public int layer
        {
            get {
                return Conversion.getIntFromIntPtr(this.layerPointer);
            }
            set {
                // Setting layer calls layer_sort(value) rather than Conversion.setIntFromIntPtr,
                // so any re-ordering the engine ties to layer changes goes through that call.
                this.layer_sort(value);
            }
        }

        /// <summary>
        /// This and the other double properties below all follow the same pattern: the getter and
        /// setter pass the cached address to Conversion, which handles the conversion between the
        /// engine's stored number and a C# double.
        /// </summary>
        public double pos_x
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.posXPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.posXPointer, value);
            }
        }

        public double pos_y
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.posYPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.posYPointer, value);
            }
        }

        public double size_x
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.sizeXPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.sizeXPointer, value);
            }
        }

        public double size_y
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.sizeYPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.sizeYPointer, value);
            }
        }

        public double x
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.xPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.xPointer, value);
            }
        }

        public double y
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.yPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.yPointer, value);
            }
        }

        public double z
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.zPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.zPointer, value);
            }
        }

        /// <summary>Wraps variable xyz</summary>
        public Vector xyz
        {
            // Only the address of x is passed, so reading y and z through the returned Vector
            // relies on their placement right after x in NativeVIEW. Each read builds a new Vector
            // over that same memory.
            get {
                return Vector.createFromPointer(this.xPointer);
            }
        }

        public double pan
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.panPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.panPointer, value);
            }
        }

        public double tilt
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.tiltPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.tiltPointer, value);
            }
        }

        public double roll
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.rollPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.rollPointer, value);
            }
        }

        /// <summary>Wraps variable panTiltRoll</summary>
        public Angle panTiltRoll
        {
            // Built from the pan address alone, so tilt and roll are reached through the returned
            // Angle only by their placement after pan in NativeVIEW.
            get {
                return Angle.createFromPointer(this.panPointer);
            }
        }

        public double alpha
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.alphaPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.alphaPointer, value);
            }
        }

        public double ambient
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.ambientPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.ambientPointer, value);
            }
        }

        /// <summary>
        /// Kept as a double like the other numeric members, even though the field comment describes
        /// it as a color index.
        /// </summary>
        public double bg
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.bgPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.bgPointer, value);
            }
        }

        public double arc
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.arcPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.arcPointer, value);
            }
        }

        public double aspect
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.aspectPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.aspectPointer, value);
            }
        }

        public double lod
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.lodPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.lodPointer, value);
            }
        }

        /// <summary>
        /// Holds another view by address. Reading converts the stored pointer back into a wrapper,
        /// and writing stores the given wrapper's engine address.
        /// </summary>
        public VIEW stage
        {
            get {
                // Because this goes through VIEW.createFromPointer, a zero stored pointer reads
                // back as null, and each non-null read yields a fresh VIEW object.
                return VIEW.createFromPointer(Conversion.getIntPtrFromIntPtr(this.stagePointer));
            }
            set {
                // setIntPtrFromEngineObject takes the wrapper itself rather than an IntPtr, so the
                // conversion from wrapper to engine address, including what a null value stores,
                // is decided in Conversion.
                Conversion.setIntPtrFromEngineObject(this.stagePointer, value);
            }
        }

        /// <summary>
        /// Same pointer round trip as stage but with BMAP wrappers; target1 to target3 and material
        /// below follow the same pattern with their own slots.
        /// </summary>
        public BMAP bmap
        {
            get {
                return BMAP.createFromPointer(Conversion.getIntPtrFromIntPtr(this.bmapPointer));
            }
            set {
                Conversion.setIntPtrFromEngineObject(this.bmapPointer, value);
            }
        }

        public BMAP target1
        {
            get {
                return BMAP.createFromPointer(Conversion.getIntPtrFromIntPtr(this.target1Pointer));
            }
            set {
                Conversion.setIntPtrFromEngineObject(this.target1Pointer, value);
            }
        }

        public BMAP target2
        {
            get {
                return BMAP.createFromPointer(Conversion.getIntPtrFromIntPtr(this.target2Pointer));
            }
            set {
                Conversion.setIntPtrFromEngineObject(this.target2Pointer, value);
            }
        }

        public BMAP target3
        {
            get {
                return BMAP.createFromPointer(Conversion.getIntPtrFromIntPtr(this.target3Pointer));
            }
            set {
                Conversion.setIntPtrFromEngineObject(this.target3Pointer, value);
            }
        }

        public MATERIAL material
        {
            get {
                return MATERIAL.createFromPointer(Conversion.getIntPtrFromIntPtr(this.materialPointer));
            }
            set {
                Conversion.setIntPtrFromEngineObject(this.materialPointer, value);
            }
        }

        /// <summary>
        /// Gives raw access to the whole bit set that every boolean property from SHOW to NOLOD
        /// reads and writes. Assigning here replaces all of those bits at once; for example, flags
        /// = 16512 (16384 + 128) leaves SHOW and ISOMETRIC true and every other flag property
        /// false.
        /// </summary>
        public int flags
        {
            get {
                // Read and written as an int, unlike the numeric members above, which go through
                // the double helpers.
                return Conversion.getIntFromIntPtr(this.flagsPointer);
            }
            set {
                Conversion.setIntFromIntPtr(this.flagsPointer, value);
            }
        }

        public double fog_start
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.fogStartPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.fogStartPointer, value);
            }
        }

        public double fog_end
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.fogEndPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.fogEndPointer, value);
            }
        }

        public double clip_near
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.clipNearPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.clipNearPointer, value);
            }
        }

        public double clip_far
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.clipFarPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.clipFarPointer, value);
            }
        }

        public double left
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.leftPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.leftPointer, value);
            }
        }

        public double right
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.rightPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.rightPointer, value);
            }
        }

        public double bottom
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.bottomPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.bottomPointer, value);
            }
        }

        public double top
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.topPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.topPointer, value);
            }
        }

        public double depth
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.depthPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.depthPointer, value);
            }
        }

        /// <summary>
        /// Uses ENTITY.createFromPointer for reading and the shared engine-object setter for
        /// writing, so it follows the same address round trip as stage.
        /// </summary>
        public ENTITY genius
        {
            get {
                return ENTITY.createFromPointer(Conversion.getIntPtrFromIntPtr(this.geniusPointer));
            }
            set {
                Conversion.setIntPtrFromEngineObject(this.geniusPointer, value);
            }
        }

        /// <summary>
        /// Only the x component is wrapped for the portal position and normal, and the same goes
        /// for skill_x and skill_y below; other components have no property in this class.
        /// </summary>
        public double portal_x
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.portalXPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.portalXPointer, value);
            }
        }

        public double pnormal_x
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.pnormalXPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.pnormalXPointer, value);
            }
        }

        public double skill_x
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.skillXPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.skillXPointer, value);
            }
        }

        public double skill_y
        {
            get {
                return Conversion.getDoubleFromIntPtr(this.skillYPointer);
            }
            set {
                Conversion.setDoubleFromIntPtr(this.skillYPointer, value);
            }
        }

        /// <summary>
        /// Each flag property from here to NOLOD tests or changes one bit of the word at
        /// flagsPointer, so changing one flag leaves the other bits alone. The masks are single
        /// powers of two: 16384 is 2^14.
        /// </summary>
        public bool SHOW
        {
            /*
		 * if set, view is visible
		 */
            get {
                // getFlag with mask 16384 is true when that bit is set, whatever the other bits
                // hold; for example, a flags value of 16385 still reads SHOW as true.
                return Conversion.getFlag(this.flagsPointer, 16384);
            }
            set {
                // Passing false clears this one bit and passing true sets it; the raw flags
                // property shows the combined result afterwards.
                Conversion.setFlag(this.flagsPointer, 16384, value);
            }
        }

        public bool AUDIBLE
        {
            get {
                return Conversion.getFlag(this.flagsPointer, 32768);
            }
            set {
                Conversion.setFlag(this.flagsPointer, 32768, value);
            }
        }

        /// <summary>
        /// Mask 128 is 2^7; each mask in this region is a distinct power of two, so the properties
        /// never overlap one another.
        /// </summary>
        public bool ISOMETRIC
        {
            get {
                return Conversion.getFlag(this.flagsPointer, 128);
            }
            set {
                Conversion.setFlag(this.flagsPointer, 128, value);
            }
        }

        /// <summary>
        /// Mask 1 is the lowest bit of the flags word.
        /// </summary>
        public bool UNTOUCHABLE
        {
            get {
                return Conversion.getFlag(this.flagsPointer, 1);
            }
            set {
                Conversion.setFlag(this.flagsPointer, 1, value);
            }
        }

        public bool PROCESS_SCREEN
        {
            get {
                return Conversion.getFlag(this.flagsPointer, 16);
            }
            set {
                Conversion.setFlag(this.flagsPointer, 16, value);
            }
        }

        public bool PROCESS_TARGET
        {
            get {
                return Conversion.getFlag(this.flagsPointer, 8);
            }
            set {
                Conversion.setFlag(this.flagsPointer, 8, value);
            }
        }

        public bool CHILD
        {
            get {
                return Conversion.getFlag(this.flagsPointer, 2048);
            }
            set {
                Conversion.setFlag(this.flagsPointer, 2048, value);
            }
        }

        public bool TRANSLUCENT
        {
            get {
                return Conversion.getFlag(this.flagsPointer, 1024);
            }
            set {
                Conversion.setFlag(this.flagsPointer, 1024, value);
            }
        }

        public bool PORTALCLIP
        {
            get {
                return Conversion.getFlag(this.flagsPointer, 256);
            }
            set {
                Conversion.setFlag(this.flagsPointer, 256, value);
            }
        }

        /// <summary>
        /// Mask 134217728 is 2^27, the highest bit used by these properties, which is still within
        /// a 32-bit int.
        /// </summary>
        public bool CULL_CW
        {
            get {
                return Conversion.getFlag(this.flagsPointer, 134217728);
            }
            set {
                Conversion.setFlag(this.flagsPointer, 134217728, value);
            }
        }

        public bool NOCULL
        {
            get {
                return Conversion.getFlag(this.flagsPointer, 524288);
            }
            set {
                Conversion.setFlag(this.flagsPointer, 524288, value);
            }
        }

        /// <summary>
        /// NOSHADOW and SHADOW use different bits (4194304 and 262144), so both can be true or both
        /// false at once; nothing here keeps them opposite.
        /// </summary>
        public bool NOSHADOW
        {
            /*
		 * exclude shadow rendering for this view
		 */
            get {
                return Conversion.getFlag(this.flagsPointer, 4194304);
            }
            set {
                Conversion.setFlag(this.flagsPointer, 4194304, value);
            }
        }

        public bool SHADOW
        {
            get {
                return Conversion.getFlag(this.flagsPointer, 262144);
            }
            set {
                Conversion.setFlag(this.flagsPointer, 262144, value);
            }
        }

        /// <summary>
        /// NOSKY (8388608) and SKY (131072) are likewise independent bits, and setting one does not
        /// change the other.
        /// </summary>
        public bool NOSKY
        {
            /*
		 * exclude sky rendering for this view
		 */
            get {
                return Conversion.getFlag(this.flagsPointer, 8388608);
            }
            set {
                Conversion.setFlag(this.flagsPointer, 8388608, value);
            }
        }

        public bool SKY
        {
            get {
                return Conversion.getFlag(this.flagsPointer, 131072);
            }
            set {
                Conversion.setFlag(this.flagsPointer, 131072, value);
            }
        }

        public bool NOPARTICLE
        {
            /*
		 * exclude particle rendering for this view
		 */
            get {
                return Conversion.getFlag(this.flagsPointer, 16777216);
            }
            set {
                Conversion.setFlag(this.flagsPointer, 16777216, value);
            }
        }

        public bool NOSHADER
        {
            get {
                return Conversion.getFlag(this.flagsPointer, 4096);
            }
            set {
                Conversion.setFlag(this.flagsPointer, 4096, value);
            }
        }

        /// <summary>
        /// Mask 2097152 is 2^21; like the others, it touches only its own bit of the shared word.
        /// </summary>
        public bool NOFLAG1
        {
            get {
                return Conversion.getFlag(this.flagsPointer, 2097152);
            }
            set {
                Conversion.setFlag(this.flagsPointer, 2097152, value);
            }
        }

        public bool NOLOD
        {
            get {
                return Conversion.getFlag(this.flagsPointer, 8192);
            }
            set {
                Conversion.setFlag(this.flagsPointer, 8192, value);
            }
        }
        #endregion

        #region functions
        /// <summary>Wraps function view_to_light(VIEW* my, var num, var mode)</summary>
        public double view_to_light(int num, int mode)
        {
            // Both int arguments are converted to the engine's var type before the call, and the
            // returned var is converted back to a double; the view itself is passed by its engine
            // address.
            return Conversion.varToDouble(NativeEngFun.view_to_light(this.EngineObjectPointer, Conversion.doubleToVar(num), Conversion.doubleToVar(mode)));
        }

        /// <summary>Wraps function view_to_matrix(VIEW* my, MATRIX* matView, MATRIX* matProj)</summary>
        public MATRIX view_to_matrix(MATRIX matView, MATRIX matProj)
        {
            // Null arguments are rejected with a plain Exception before anything reaches the
            // native call, because getIntPtr could not be called on a null wrapper.
            if(matView == null) {
                throw new Exception("matView mustn't be null!");
            }
            if(matProj == null) {
                throw new Exception("matProj mustn't be null!");
            }

            // The returned pointer is wrapped through MATRIX.createFromPointer, so the caller gets
            // a new MATRIX object rather than either of the wrappers passed in.
            return MATRIX.createFromPointer(NativeEngFun.view_to_matrix(this.EngineObjectPointer, matView.getIntPtr(), matProj.getIntPtr()));
        }

        /// <summary>Wraps function view_check(VIEW* my, VECTOR* vMin, VECTOR* vMax)</summary>
        public double view_check(Vector vMin, Vector vMax)
        {
            // Both bounds are checked in order, vMin first, so a call with two null arguments
            // reports vMin.
            if(vMin == null) {
                throw new Exception("vMin mustn't be null!");
            }
            if(vMax == null) {
                throw new Exception("vMax mustn't be null!");
            }

            // Passes the addresses of the two vectors and the view to the engine and converts the
            // returned var into a double; the meaning of the result is left to the engine.
            return Conversion.varToDouble(NativeEngFun.view_check(this.EngineObjectPointer, vMin.getIntPtr(), vMax.getIntPtr()));
        }
        #endregion
    }
}
