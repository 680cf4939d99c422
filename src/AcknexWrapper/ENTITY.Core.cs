/*
 * Wraps one engine entity record by its address. initializePointers adds each field offset from
 * the NativeENTITY layout to the base address, and the x property and the skill indexer then reach
 * engine memory through those stored addresses, so a wrapper holds no copy of the entity's values.
 * Wrappers come from createFromPointer, which turns a zero address into null, or from ent_create,
 * which calls the engine and then hands any action to the Scheduler together with the new wrapper.
 * Joint lists live outside the wrappers in a static dictionary keyed by entity address and guarded
 * by a lock, so separate wrappers of one entity share one list. The c_ignore overloads convert
 * each group number with Conversion.doubleToVar and pass the results in order to the native
 * c_ignore of the same arity.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AcknexWrapper.Native;

namespace AcknexWrapper
{
    /// <summary>
    /// The core of the entity wrapper: the field addresses of the engine's entity record
    /// (NativeENTITY), construction, and the members the other ENTITY parts build on.
    /// </summary>
    public partial class ENTITY : ViewActorObject
    {
        #region object pointers
        /// <summary>
        /// Each field address stays IntPtr.Zero until initializePointers fills it from the entity's
        /// base address. initializePointers must therefore run before any property that uses these
        /// addresses, or the access goes to address zero instead of the entity.
        /// </summary>
        private IntPtr xPointer = IntPtr.Zero;
        private IntPtr yPointer = IntPtr.Zero;
        private IntPtr zPointer = IntPtr.Zero;
        private IntPtr panPointer = IntPtr.Zero;
        private IntPtr tiltPointer = IntPtr.Zero;
        private IntPtr rollPointer = IntPtr.Zero;
        /// <summary>
        /// The three scale addresses are computed separately, each from its own named offset.
        /// Nothing here assumes that scale_y directly follows scale_x in memory; the NativeENTITY
        /// layout alone decides where each one lies.
        /// </summary>
        private IntPtr scale_xPointer = IntPtr.Zero;
        private IntPtr scale_yPointer = IntPtr.Zero;
        private IntPtr scale_zPointer = IntPtr.Zero;
        private IntPtr layerPointer = IntPtr.Zero;
        private IntPtr typePointer = IntPtr.Zero;
        private IntPtr alphaPointer = IntPtr.Zero;
        private IntPtr ambientPointer = IntPtr.Zero;
        private IntPtr albedoPointer = IntPtr.Zero;
        private IntPtr lightrangePointer = IntPtr.Zero;
        /// <summary>
        /// The order in which these fields are declared has no effect on memory access. Every
        /// address comes from Marshal.OffsetOf by member name, so blue, green and red can be listed
        /// in any order without moving what they point to.
        /// </summary>
        private IntPtr bluePointer = IntPtr.Zero;
        private IntPtr greenPointer = IntPtr.Zero;
        private IntPtr redPointer = IntPtr.Zero;
        private IntPtr framePointer = IntPtr.Zero;
        private IntPtr next_framePointer = IntPtr.Zero;
        private IntPtr posePointer = IntPtr.Zero;
        private IntPtr uPointer = IntPtr.Zero;
        private IntPtr vPointer = IntPtr.Zero;
        private IntPtr skinPointer = IntPtr.Zero;
        private IntPtr vmaskPointer = IntPtr.Zero;
        private IntPtr materialPointer = IntPtr.Zero;
        private IntPtr lightmapPointer = IntPtr.Zero;
        private IntPtr shadowPointer = IntPtr.Zero;
        private IntPtr parentPointer = IntPtr.Zero;
        private IntPtr eventPointer = IntPtr.Zero;
        private IntPtr bodyPointer = IntPtr.Zero;
        /// <summary>
        /// Six separate addresses for the bounding values, min_x to max_z. Like the other fields,
        /// each is located by its own name in NativeENTITY rather than as an offset from min_x.
        /// </summary>
        private IntPtr min_xPointer = IntPtr.Zero;
        private IntPtr min_yPointer = IntPtr.Zero;
        private IntPtr min_zPointer = IntPtr.Zero;
        private IntPtr max_xPointer = IntPtr.Zero;
        private IntPtr max_yPointer = IntPtr.Zero;
        private IntPtr max_zPointer = IntPtr.Zero;
        private IntPtr pushPointer = IntPtr.Zero;
        private IntPtr groupPointer = IntPtr.Zero;
        private IntPtr trigger_rangePointer = IntPtr.Zero;
        private IntPtr client_idPointer = IntPtr.Zero;
        private IntPtr floor_distPointer = IntPtr.Zero;
        private IntPtr emaskPointer = IntPtr.Zero;
        /// <summary>
        /// flags, eflags and flags2 are three distinct fields with three distinct offsets. A bit
        /// written through one of them is never seen through the others.
        /// </summary>
        private IntPtr flagsPointer = IntPtr.Zero;
        private IntPtr eflagsPointer = IntPtr.Zero;
        private IntPtr flags2Pointer = IntPtr.Zero;
        private IntPtr smaskPointer = IntPtr.Zero;
        private IntPtr clipFactorPointer = IntPtr.Zero;
        /// <summary>
        /// string1Pointer and string2Pointer hold the address of the field inside the entity
        /// record. What is stored at that address, and how to read it, follows the NativeENTITY
        /// declaration of those members.
        /// </summary>
        private IntPtr string1Pointer = IntPtr.Zero;
        private IntPtr string2Pointer = IntPtr.Zero;
        /// <summary>
        /// One address per skill slot. The length of 100 must match the loop bound in
        /// initializePointers. A larger bound there would index past the end of this array and
        /// throw IndexOutOfRangeException.
        /// </summary>
        private IntPtr[] skillPointers = new IntPtr[100];
        /// <summary>
        /// Built once in initializePointers from skillPointers, and null before that runs. The
        /// skills property returns this same instance on every read.
        /// </summary>
        private VarIndexer skillIndexer;
        #endregion

        /// <summary>
        /// The joints of each entity, kept by the entity's pointer, because every read of an
        /// engine variable such as level_ent builds a new wrapper.
        /// </summary>
        private static readonly Dictionary<IntPtr, List<JOINT>> jointLists = new Dictionary<IntPtr, List<JOINT>>();

        /// <summary>
        /// Protected, so outside code goes through createFromPointer, where a zero address becomes
        /// null instead of a wrapper. The address is passed on to ViewActorObject, and all later
        /// code reads it back as EngineObjectPointer.
        /// </summary>
        protected ENTITY(IntPtr entityPointer) : base(entityPointer)
        {
        }

        /// <summary>
        /// Wraps an existing engine entity; a zero pointer gives null.
        /// </summary>
        public static ENTITY createFromPointer(IntPtr EngineObjectPointer)
        {
            // A zero address means there is no entity to wrap. A zero return from
            // NativeEngFun.ent_create therefore comes out as null, which ent_create tests before
            // it schedules an action.
            if (EngineObjectPointer == IntPtr.Zero)
            {
                return null;
            }
            // Every call builds a fresh wrapper; nothing is cached. Two wrappers of the same
            // entity are different objects, so to test whether they wrap the same entity, compare
            // their EngineObjectPointer values, not the references.
            return new ENTITY(EngineObjectPointer);
        }

        /// <summary>
        /// Each field address is the entity's base address plus the field offset taken from the
        /// NativeENTITY layout.
        /// </summary>
        protected override void initializePointers()
        {
            // Each address is the base address plus the byte offset of the member. For example, an
            // entity at 1000 whose x member lies at offset 20 gets xPointer 1020. Marshal.OffsetOf
            // is evaluated again for every wrapper that runs this method.
            this.xPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "x"));
            this.yPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "y"));
            this.zPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "z"));
            this.panPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "pan"));
            this.tiltPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "tilt"));
            this.rollPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "roll"));
            this.scale_xPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "scale_x"));
            this.scale_yPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "scale_y"));
            this.scale_zPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "scale_z"));
            // Marshal.OffsetOf matches the member name string exactly against NativeENTITY. A
            // misspelled or missing name throws ArgumentException here, when the wrapper is
            // initialised, not later when the property is used.
            this.layerPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "layer"));
            this.typePointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "type"));
            this.alphaPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "alpha"));
            this.ambientPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "ambient"));
            this.albedoPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "albedo"));
            this.lightrangePointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "lightrange"));
            this.bluePointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "blue"));
            this.greenPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "green"));
            this.redPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "red"));
            this.framePointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "frame"));
            this.next_framePointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "next_frame"));
            this.posePointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "pose"));
            this.uPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "u"));
            this.vPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "v"));
            this.skinPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "skin"));
            this.vmaskPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "vmask"));
            this.materialPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "material"));
            this.lightmapPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "lightmap"));
            this.shadowPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "shadow"));
            // parentPointer is the address of the parent field inside this entity's record, not
            // the parent entity itself. Reaching the parent takes a read at this address first.
            this.parentPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "parent"));
            this.eventPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "event"));
            this.bodyPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "body"));
            this.min_xPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "min_x"));
            this.min_yPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "min_y"));
            this.min_zPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "min_z"));
            this.max_xPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "max_x"));
            this.max_yPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "max_y"));
            this.max_zPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "max_z"));
            this.pushPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "push"));
            this.groupPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "group"));
            this.trigger_rangePointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "trigger_range"));
            this.client_idPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "client_id"));
            this.floor_distPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "floor_dist"));
            this.emaskPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "emask"));
            this.flagsPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "flags"));
            this.eflagsPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "eflags"));
            this.flags2Pointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "flags2"));
            this.smaskPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "smask"));
            // The string "clipfactor" is written in lower case, while the field uses
            // clipFactorPointer. The string must match the NativeENTITY member name as declared,
            // whatever the C# field is called.
            this.clipFactorPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "clipfactor"));
            this.string1Pointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "string1"));
            this.string2Pointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "string2"));
            // Base address of the skill block. From it the loop below lays out all 100 slot
            // addresses.
            IntPtr skillPointer = IntPtr.Add(this.EngineObjectPointer, (int)Marshal.OffsetOf(typeof(NativeENTITY), "skill"));
            // The bound of 100 equals the length of skillPointers, so every slot of the array is
            // filled.
            for (int i = 0; i < 100; i++)
            {
                // Slots are taken as sizeof(int), 4 bytes, apart. skills[0] is at the block base,
                // skills[2] at base plus 8, and skills[99] at base plus 396.
                this.skillPointers[i] = IntPtr.Add(skillPointer, i * sizeof(int));
            }
            // The indexer receives the 100 precomputed addresses. Going from an index to an
            // address is therefore an array lookup, with no offset arithmetic at access time.
            this.skillIndexer = new VarIndexer(this.skillPointers);
        }

        public double x
        {
            // Reads the engine record at xPointer on every access. Two reads can differ if the
            // engine moves the entity in between.
            get { return Conversion.getDoubleFromIntPtr(xPointer); }
            // Writes straight into the engine's record for this entity, not into a copy. No range
            // check is made here, so any double reaches Conversion.setDoubleFromIntPtr unchanged.
            set { Conversion.setDoubleFromIntPtr(xPointer, value); }
        }

        /// <summary>
        /// skill1 to skill100 by zero-based index: skills[0] is skill1.
        /// </summary>
        public VarIndexer skills
        {
            // Returns the instance built in initializePointers, so the same indexer comes back on
            // every read of one wrapper. A second wrapper of the same entity has its own indexer,
            // whose addresses are equal to these.
            get { return skillIndexer; }
        }

        public List<JOINT> joints
        {
            get
            {
                // The lock makes the lookup and the insertion one step across threads. Without it,
                // two first reads for one entity could both miss, and the second Dictionary.Add
                // would throw on the duplicate key.
                lock (jointLists)
                {
                    List<JOINT> jointList;
                    // The key is the entity's address, so wrappers from separate createFromPointer
                    // calls for one entity find the same entry.
                    if (!jointLists.TryGetValue(EngineObjectPointer, out jointList))
                    {
                        // On the first read for an address, an empty list is created and stored.
                        // From then on the property never returns null, and every later read gets
                        // that same list object.
                        jointList = new List<JOINT>();
                        jointLists.Add(EngineObjectPointer, jointList);
                    }
                    // Only the lookup happens under the lock. The returned list is used afterwards
                    // without it, so callers that change the list from several threads must
                    // arrange their own locking.
                    return jointList;
                }
            }
        }

        /// <summary>
        /// Creates an entity from a model file at pos. The engine gets no function pointer: the
        /// action runs as a scheduled routine with the new entity, so the engine never calls back
        /// into managed code for actions.
        /// </summary>
        public static ENTITY ent_create(string file, Vector pos, EventIntPtr action)
        {
            // The file name is turned into an unmanaged string for the native call. The block is
            // owned here and released with Marshal.FreeHGlobal once the engine call has returned.
            IntPtr filePtr = Conversion.getIntPtrForString(file);
            // A null pos becomes a zero pointer. The third argument is always IntPtr.Zero, so the
            // engine itself gets no action. The native result passes through createFromPointer,
            // which turns a zero address into null.
            ENTITY entity = ENTITY.createFromPointer(NativeEngFun.ent_create(filePtr, pos != null ? pos.getIntPtr() : IntPtr.Zero, IntPtr.Zero));
            // Freed right after NativeEngFun.ent_create, before any scheduling. The string is not
            // used again in this method.
            Marshal.FreeHGlobal(filePtr);
            // An action is scheduled only when the engine produced an entity. With a null entity,
            // or a null action, nothing is scheduled, and the caller receives the entity or null
            // as it is.
            if (entity != null && action != null)
            {
                // The scheduler gets the action together with the freshly wrapped entity. This is
                // the wrapper that ent_create also returns to its caller.
                Scheduler.SchedulerForLevelEditorEntity(action, entity);
            }
            // Returns null when the engine created nothing. The caller has to test for that before
            // using the entity.
            return entity;
        }

        #region c_ignore
        /// <summary>
        /// Names the groups the next trace skips; the list ends with a 0 group. The result is the
        /// engine's raw var.
        /// </summary>
        public static int c_ignore(int group1) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1)); }
        /// <summary>
        /// Each int is widened to double before Conversion.doubleToVar. Widening is exact for every
        /// int, because a double holds all 32-bit integers without rounding. For example,
        /// c_ignore(3, 0) converts 3 and 0 and passes both values to the two-argument native
        /// c_ignore.
        /// </summary>
        public static int c_ignore(int group1, int group2) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2)); }
        /// <summary>
        /// Argument order is kept: group1 goes first, group2 second, and so on. The zero group that
        /// ends the list therefore has to be the last argument given.
        /// </summary>
        public static int c_ignore(int group1, int group2, int group3) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3)); }
        public static int c_ignore(int group1, int group2, int group3, int group4) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10), Conversion.doubleToVar(group11)); }
        /// <summary>
        /// Every overload converts all of its arguments in the same way and returns whatever the
        /// native call returns, untouched.
        /// </summary>
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10), Conversion.doubleToVar(group11), Conversion.doubleToVar(group12)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10), Conversion.doubleToVar(group11), Conversion.doubleToVar(group12), Conversion.doubleToVar(group13)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10), Conversion.doubleToVar(group11), Conversion.doubleToVar(group12), Conversion.doubleToVar(group13), Conversion.doubleToVar(group14)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10), Conversion.doubleToVar(group11), Conversion.doubleToVar(group12), Conversion.doubleToVar(group13), Conversion.doubleToVar(group14), Conversion.doubleToVar(group15)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10), Conversion.doubleToVar(group11), Conversion.doubleToVar(group12), Conversion.doubleToVar(group13), Conversion.doubleToVar(group14), Conversion.doubleToVar(group15), Conversion.doubleToVar(group16)); }
        /// <summary>
        /// There is one overload for each count of groups, and each maps one to one onto the
        /// NativeEngFun.c_ignore overload with the same number of parameters. There is no params
        /// array, so the count has to be fixed when the call is compiled.
        /// </summary>
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10), Conversion.doubleToVar(group11), Conversion.doubleToVar(group12), Conversion.doubleToVar(group13), Conversion.doubleToVar(group14), Conversion.doubleToVar(group15), Conversion.doubleToVar(group16), Conversion.doubleToVar(group17)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10), Conversion.doubleToVar(group11), Conversion.doubleToVar(group12), Conversion.doubleToVar(group13), Conversion.doubleToVar(group14), Conversion.doubleToVar(group15), Conversion.doubleToVar(group16), Conversion.doubleToVar(group17), Conversion.doubleToVar(group18)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10), Conversion.doubleToVar(group11), Conversion.doubleToVar(group12), Conversion.doubleToVar(group13), Conversion.doubleToVar(group14), Conversion.doubleToVar(group15), Conversion.doubleToVar(group16), Conversion.doubleToVar(group17), Conversion.doubleToVar(group18), Conversion.doubleToVar(group19)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10), Conversion.doubleToVar(group11), Conversion.doubleToVar(group12), Conversion.doubleToVar(group13), Conversion.doubleToVar(group14), Conversion.doubleToVar(group15), Conversion.doubleToVar(group16), Conversion.doubleToVar(group17), Conversion.doubleToVar(group18), Conversion.doubleToVar(group19), Conversion.doubleToVar(group20)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10), Conversion.doubleToVar(group11), Conversion.doubleToVar(group12), Conversion.doubleToVar(group13), Conversion.doubleToVar(group14), Conversion.doubleToVar(group15), Conversion.doubleToVar(group16), Conversion.doubleToVar(group17), Conversion.doubleToVar(group18), Conversion.doubleToVar(group19), Conversion.doubleToVar(group20), Conversion.doubleToVar(group21)); }
        /// <summary>
        /// A call with, for example, 22 groups binds to this overload. Its 22 converted values go
        /// to the 22-parameter native c_ignore in the order given.
        /// </summary>
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21, int group22) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10), Conversion.doubleToVar(group11), Conversion.doubleToVar(group12), Conversion.doubleToVar(group13), Conversion.doubleToVar(group14), Conversion.doubleToVar(group15), Conversion.doubleToVar(group16), Conversion.doubleToVar(group17), Conversion.doubleToVar(group18), Conversion.doubleToVar(group19), Conversion.doubleToVar(group20), Conversion.doubleToVar(group21), Conversion.doubleToVar(group22)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21, int group22, int group23) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10), Conversion.doubleToVar(group11), Conversion.doubleToVar(group12), Conversion.doubleToVar(group13), Conversion.doubleToVar(group14), Conversion.doubleToVar(group15), Conversion.doubleToVar(group16), Conversion.doubleToVar(group17), Conversion.doubleToVar(group18), Conversion.doubleToVar(group19), Conversion.doubleToVar(group20), Conversion.doubleToVar(group21), Conversion.doubleToVar(group22), Conversion.doubleToVar(group23)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21, int group22, int group23, int group24) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10), Conversion.doubleToVar(group11), Conversion.doubleToVar(group12), Conversion.doubleToVar(group13), Conversion.doubleToVar(group14), Conversion.doubleToVar(group15), Conversion.doubleToVar(group16), Conversion.doubleToVar(group17), Conversion.doubleToVar(group18), Conversion.doubleToVar(group19), Conversion.doubleToVar(group20), Conversion.doubleToVar(group21), Conversion.doubleToVar(group22), Conversion.doubleToVar(group23), Conversion.doubleToVar(group24)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21, int group22, int group23, int group24, int group25) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10), Conversion.doubleToVar(group11), Conversion.doubleToVar(group12), Conversion.doubleToVar(group13), Conversion.doubleToVar(group14), Conversion.doubleToVar(group15), Conversion.doubleToVar(group16), Conversion.doubleToVar(group17), Conversion.doubleToVar(group18), Conversion.doubleToVar(group19), Conversion.doubleToVar(group20), Conversion.doubleToVar(group21), Conversion.doubleToVar(group22), Conversion.doubleToVar(group23), Conversion.doubleToVar(group24), Conversion.doubleToVar(group25)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21, int group22, int group23, int group24, int group25, int group26) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10), Conversion.doubleToVar(group11), Conversion.doubleToVar(group12), Conversion.doubleToVar(group13), Conversion.doubleToVar(group14), Conversion.doubleToVar(group15), Conversion.doubleToVar(group16), Conversion.doubleToVar(group17), Conversion.doubleToVar(group18), Conversion.doubleToVar(group19), Conversion.doubleToVar(group20), Conversion.doubleToVar(group21), Conversion.doubleToVar(group22), Conversion.doubleToVar(group23), Conversion.doubleToVar(group24), Conversion.doubleToVar(group25), Conversion.doubleToVar(group26)); }
        /// <summary>
        /// With this many groups, the zero that ends the list still counts as one of the arguments.
        /// Twenty-six real groups therefore need the 27-argument overload.
        /// </summary>
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21, int group22, int group23, int group24, int group25, int group26, int group27) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10), Conversion.doubleToVar(group11), Conversion.doubleToVar(group12), Conversion.doubleToVar(group13), Conversion.doubleToVar(group14), Conversion.doubleToVar(group15), Conversion.doubleToVar(group16), Conversion.doubleToVar(group17), Conversion.doubleToVar(group18), Conversion.doubleToVar(group19), Conversion.doubleToVar(group20), Conversion.doubleToVar(group21), Conversion.doubleToVar(group22), Conversion.doubleToVar(group23), Conversion.doubleToVar(group24), Conversion.doubleToVar(group25), Conversion.doubleToVar(group26), Conversion.doubleToVar(group27)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21, int group22, int group23, int group24, int group25, int group26, int group27, int group28) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10), Conversion.doubleToVar(group11), Conversion.doubleToVar(group12), Conversion.doubleToVar(group13), Conversion.doubleToVar(group14), Conversion.doubleToVar(group15), Conversion.doubleToVar(group16), Conversion.doubleToVar(group17), Conversion.doubleToVar(group18), Conversion.doubleToVar(group19), Conversion.doubleToVar(group20), Conversion.doubleToVar(group21), Conversion.doubleToVar(group22), Conversion.doubleToVar(group23), Conversion.doubleToVar(group24), Conversion.doubleToVar(group25), Conversion.doubleToVar(group26), Conversion.doubleToVar(group27), Conversion.doubleToVar(group28)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21, int group22, int group23, int group24, int group25, int group26, int group27, int group28, int group29) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10), Conversion.doubleToVar(group11), Conversion.doubleToVar(group12), Conversion.doubleToVar(group13), Conversion.doubleToVar(group14), Conversion.doubleToVar(group15), Conversion.doubleToVar(group16), Conversion.doubleToVar(group17), Conversion.doubleToVar(group18), Conversion.doubleToVar(group19), Conversion.doubleToVar(group20), Conversion.doubleToVar(group21), Conversion.doubleToVar(group22), Conversion.doubleToVar(group23), Conversion.doubleToVar(group24), Conversion.doubleToVar(group25), Conversion.doubleToVar(group26), Conversion.doubleToVar(group27), Conversion.doubleToVar(group28), Conversion.doubleToVar(group29)); }
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21, int group22, int group23, int group24, int group25, int group26, int group27, int group28, int group29, int group30) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10), Conversion.doubleToVar(group11), Conversion.doubleToVar(group12), Conversion.doubleToVar(group13), Conversion.doubleToVar(group14), Conversion.doubleToVar(group15), Conversion.doubleToVar(group16), Conversion.doubleToVar(group17), Conversion.doubleToVar(group18), Conversion.doubleToVar(group19), Conversion.doubleToVar(group20), Conversion.doubleToVar(group21), Conversion.doubleToVar(group22), Conversion.doubleToVar(group23), Conversion.doubleToVar(group24), Conversion.doubleToVar(group25), Conversion.doubleToVar(group26), Conversion.doubleToVar(group27), Conversion.doubleToVar(group28), Conversion.doubleToVar(group29), Conversion.doubleToVar(group30)); }
        /// <summary>
        /// This is the largest overload, 31 arguments, the terminating zero included. More groups
        /// than that have no matching overload, so such a call does not compile.
        /// </summary>
        public static int c_ignore(int group1, int group2, int group3, int group4, int group5, int group6, int group7, int group8, int group9, int group10, int group11, int group12, int group13, int group14, int group15, int group16, int group17, int group18, int group19, int group20, int group21, int group22, int group23, int group24, int group25, int group26, int group27, int group28, int group29, int group30, int group31) { return NativeEngFun.c_ignore(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(group3), Conversion.doubleToVar(group4), Conversion.doubleToVar(group5), Conversion.doubleToVar(group6), Conversion.doubleToVar(group7), Conversion.doubleToVar(group8), Conversion.doubleToVar(group9), Conversion.doubleToVar(group10), Conversion.doubleToVar(group11), Conversion.doubleToVar(group12), Conversion.doubleToVar(group13), Conversion.doubleToVar(group14), Conversion.doubleToVar(group15), Conversion.doubleToVar(group16), Conversion.doubleToVar(group17), Conversion.doubleToVar(group18), Conversion.doubleToVar(group19), Conversion.doubleToVar(group20), Conversion.doubleToVar(group21), Conversion.doubleToVar(group22), Conversion.doubleToVar(group23), Conversion.doubleToVar(group24), Conversion.doubleToVar(group25), Conversion.doubleToVar(group26), Conversion.doubleToVar(group27), Conversion.doubleToVar(group28), Conversion.doubleToVar(group29), Conversion.doubleToVar(group30), Conversion.doubleToVar(group31)); }
        #endregion
    }
}
