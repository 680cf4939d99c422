/*
 * Exposes an engine entity's fields as C# properties by reading and writing native memory at
 * per-field addresses held in the class's *Pointer fields, through the Native.Conversion helpers.
 * Scalar properties go to their address on every get and set and keep no copy of their own, so
 * each read returns the value currently in native memory. Grouped views such as xyz, panTiltRoll
 * and blueGreenRed hand the address of their first field to Vector, Angle or Color. Object-valued
 * properties load and store raw pointers, event_ installs a native callback, and the ENABLE_ flags
 * and skill slots go through shared helpers.
 */
using System.Runtime.InteropServices;

namespace AcknexWrapper
{
    public partial class ENTITY : ViewActorObject
    {
        /// <summary>
        /// Like the other double properties below, each get reads the double at yPointer and each
        /// set writes it straight back, so two consecutive reads can differ if native code changes
        /// the value in between.
        /// </summary>
        public double y
        {
            get { return Native.Conversion.getDoubleFromIntPtr(yPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(yPointer, value); }
        }

        public double z
        {
            get { return Native.Conversion.getDoubleFromIntPtr(zPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(zPointer, value); }
        }

        /// <summary>
        /// Only xPointer is passed, so Vector.createFromPointer receives the start address and not
        /// the separate y and z addresses; the property has no setter, so writes go through the
        /// single-axis properties.
        /// </summary>
        public Vector xyz
        {
            get { return Vector.createFromPointer(xPointer); }
        }

        public double pan
        {
            get { return Native.Conversion.getDoubleFromIntPtr(panPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(panPointer, value); }
        }

        public double tilt
        {
            get { return Native.Conversion.getDoubleFromIntPtr(tiltPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(tiltPointer, value); }
        }

        public double roll
        {
            get { return Native.Conversion.getDoubleFromIntPtr(rollPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(rollPointer, value); }
        }

        /// <summary>
        /// Same pattern as xyz: Angle gets panPointer as its start address, and changes go through
        /// pan, tilt and roll individually since there is no setter.
        /// </summary>
        public Angle panTiltRoll
        {
            get { return Angle.createFromPointer(panPointer); }
        }

        public double scale_x
        {
            get { return Native.Conversion.getDoubleFromIntPtr(scale_xPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(scale_xPointer, value); }
        }

        public double scale_y
        {
            get { return Native.Conversion.getDoubleFromIntPtr(scale_yPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(scale_yPointer, value); }
        }

        public double scale_z
        {
            get { return Native.Conversion.getDoubleFromIntPtr(scale_zPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(scale_zPointer, value); }
        }

        /// <summary>
        /// Starts at scale_xPointer, matching how xyz starts at the x field; read-only like the
        /// other grouped views.
        /// </summary>
        public Vector scale_xyz
        {
            get { return Vector.createFromPointer(scale_xPointer); }
        }

        /// <summary>
        /// The getter reads the int at layerPointer directly, but the setter never stores there
        /// itself; it calls layer_sort with the new value, so whatever that method does runs on
        /// every assignment, and a read right after a set returns what native memory holds
        /// afterwards.
        /// </summary>
        public int layer
        {
            get { return Native.Conversion.getIntFromIntPtr(layerPointer); }
            set { layer_sort(value); }
        }

        /// <summary>
        /// Read-only; the string is converted from native memory at typePointer on every access
        /// rather than held by the wrapper.
        /// </summary>
        public string type
        {
            get { return Native.Conversion.getStringFromIntPtr(typePointer); }
        }

        public double alpha
        {
            get { return Native.Conversion.getDoubleFromIntPtr(alphaPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(alphaPointer, value); }
        }

        public double ambient
        {
            get { return Native.Conversion.getDoubleFromIntPtr(ambientPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(ambientPointer, value); }
        }

        public double albedo
        {
            get { return Native.Conversion.getDoubleFromIntPtr(albedoPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(albedoPointer, value); }
        }

        public double lightrange
        {
            get { return Native.Conversion.getDoubleFromIntPtr(lightrangePointer); }
            set { Native.Conversion.setDoubleFromIntPtr(lightrangePointer, value); }
        }

        public double blue
        {
            get { return Native.Conversion.getDoubleFromIntPtr(bluePointer); }
            set { Native.Conversion.setDoubleFromIntPtr(bluePointer, value); }
        }

        public double green
        {
            get { return Native.Conversion.getDoubleFromIntPtr(greenPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(greenPointer, value); }
        }

        public double red
        {
            get { return Native.Conversion.getDoubleFromIntPtr(redPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(redPointer, value); }
        }

        /// <summary>
        /// Color is given the blue channel's address as its start, not red's; like the other
        /// grouped views it has no setter, so assign blue, green and red individually.
        /// </summary>
        public Color blueGreenRed
        {
            get { return Color.createFromPointer(bluePointer); }
        }

        public double frame
        {
            get { return Native.Conversion.getDoubleFromIntPtr(framePointer); }
            set { Native.Conversion.setDoubleFromIntPtr(framePointer, value); }
        }

        public double next_frame
        {
            get { return Native.Conversion.getDoubleFromIntPtr(next_framePointer); }
            set { Native.Conversion.setDoubleFromIntPtr(next_framePointer, value); }
        }

        public double pose
        {
            get { return Native.Conversion.getDoubleFromIntPtr(posePointer); }
            set { Native.Conversion.setDoubleFromIntPtr(posePointer, value); }
        }

        public double u
        {
            get { return Native.Conversion.getDoubleFromIntPtr(uPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(uPointer, value); }
        }

        public double v
        {
            get { return Native.Conversion.getDoubleFromIntPtr(vPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(vPointer, value); }
        }

        public double skin
        {
            get { return Native.Conversion.getDoubleFromIntPtr(skinPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(skinPointer, value); }
        }

        /// <summary>
        /// Unlike most fields here, vmask uses the int conversions; routing it through the double
        /// helpers would read and write a different width than this property does.
        /// </summary>
        public int vmask
        {
            get { return Native.Conversion.getIntFromIntPtr(vmaskPointer); }
            set { Native.Conversion.setIntFromIntPtr(vmaskPointer, value); }
        }

        /// <summary>
        /// The getter is two steps: read the address stored at materialPointer, then wrap it with
        /// MATERIAL.createFromPointer. The setter hands the wrapper to setIntPtrFromEngineObject,
        /// which writes into the same slot the getter reads.
        /// </summary>
        public MATERIAL material
        {
            get { return MATERIAL.createFromPointer(Native.Conversion.getIntPtrFromIntPtr(materialPointer)); }
            set { Native.Conversion.setIntPtrFromEngineObject(materialPointer, value); }
        }

        /// <summary>
        /// Same two-step pattern as material: load the stored pointer, then wrap it as a BMAP.
        /// </summary>
        public BMAP lightmap
        {
            get { return BMAP.createFromPointer(Native.Conversion.getIntPtrFromIntPtr(lightmapPointer)); }
            set { Native.Conversion.setIntPtrFromEngineObject(lightmapPointer, value); }
        }

        /// <summary>
        /// The getter constructs a new ENTITY around the stored pointer on every read, so it never
        /// returns null even when the slot holds no entity, and two reads give distinct wrapper
        /// objects for which reference equality is false.
        /// </summary>
        public ENTITY shadow
        {
            get { return new ENTITY(Native.Conversion.getIntPtrFromIntPtr(shadowPointer)); }
            set { Native.Conversion.setIntPtrFromEngineObject(shadowPointer, value); }
        }

        /// <summary>
        /// Bounds are set one axis at a time; the min_xyz and max_xyz views below start from
        /// min_xPointer and max_xPointer respectively.
        /// </summary>
        public double min_x
        {
            get { return Native.Conversion.getDoubleFromIntPtr(min_xPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(min_xPointer, value); }
        }

        public double min_y
        {
            get { return Native.Conversion.getDoubleFromIntPtr(min_yPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(min_yPointer, value); }
        }

        public double min_z
        {
            get { return Native.Conversion.getDoubleFromIntPtr(min_zPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(min_zPointer, value); }
        }

        public Vector min_xyz
        {
            get { return Vector.createFromPointer(min_xPointer); }
        }

        public double max_x
        {
            get { return Native.Conversion.getDoubleFromIntPtr(max_xPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(max_xPointer, value); }
        }

        public double max_y
        {
            get { return Native.Conversion.getDoubleFromIntPtr(max_yPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(max_yPointer, value); }
        }

        public double max_z
        {
            get { return Native.Conversion.getDoubleFromIntPtr(max_zPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(max_zPointer, value); }
        }

        public Vector max_xyz
        {
            get { return Vector.createFromPointer(max_xPointer); }
        }

        public double push
        {
            get { return Native.Conversion.getDoubleFromIntPtr(pushPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(pushPointer, value); }
        }

        public double group
        {
            get { return Native.Conversion.getDoubleFromIntPtr(groupPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(groupPointer, value); }
        }

        public double trigger_range
        {
            get { return Native.Conversion.getDoubleFromIntPtr(trigger_rangePointer); }
            set { Native.Conversion.setDoubleFromIntPtr(trigger_rangePointer, value); }
        }

        /// <summary>
        /// As with shadow, every get builds a fresh ENTITY from the pointer at parentPointer, so
        /// the result is never null and is a different object each time.
        /// </summary>
        public ENTITY parent
        {
            get { return new ENTITY(Native.Conversion.getIntPtrFromIntPtr(parentPointer)); }
            set { Native.Conversion.setIntPtrFromEngineObject(parentPointer, value); }
        }

        public double client_id
        {
            get { return Native.Conversion.getDoubleFromIntPtr(client_idPointer); }
            set { Native.Conversion.setDoubleFromIntPtr(client_idPointer, value); }
        }

        /// <summary>
        /// Has no setter, so managed code can only read this value through the wrapper.
        /// </summary>
        public double floor_dist
        {
            get { return Native.Conversion.getDoubleFromIntPtr(floor_distPointer); }
        }

        /// <summary>
        /// Write-only: there is no getter, so a handler assigned here cannot be read back from the
        /// entity.
        /// </summary>
        public EventVoid event_
        {
            set
            {
                // The reference object binds the handler to this entity's EngineObjectPointer and
                // exposes NativeEventVoidFunc, the delegate whose native entry point is stored
                // below.
                Scheduler.EventVoidReference reference = new Scheduler.EventVoidReference(value, EngineObjectPointer);
                // The engine receives only a raw function pointer, which does not keep
                // NativeEventVoidFunc alive; the delegate must stay reachable from managed code
                // for as long as the engine may call it, or the call lands on a collected
                // delegate.
                Native.Conversion.setIntPtrFromIntPtr(eventPointer, Marshal.GetFunctionPointerForDelegate(reference.NativeEventVoidFunc));
            }
        }

        /// <summary>
        /// Each ENABLE_ property tests or sets one bit of the mask at emaskPointer. The values are
        /// distinct powers of two, for example 2 here is bit 1 and ENABLE_CLICK's 262144 is bit 18,
        /// so no two properties share a bit. Of the bits up to 1048576, only 1, 8, 16384 and 32768
        /// are unused here; check the whole list before adding a flag.
        /// </summary>
        public bool ENABLE_BLOCK
        {
            get { return Native.Conversion.getFlag(emaskPointer, 2); }
            set { Native.Conversion.setFlag(emaskPointer, 2, value); }
        }

        public bool ENABLE_ENTITY
        {
            get { return Native.Conversion.getFlag(emaskPointer, 4); }
            set { Native.Conversion.setFlag(emaskPointer, 4, value); }
        }

        public bool ENABLE_FRICTION
        {
            get { return Native.Conversion.getFlag(emaskPointer, 64); }
            set { Native.Conversion.setFlag(emaskPointer, 64, value); }
        }

        /// <summary>
        /// Uses 16, a lower bit than ENABLE_FRICTION's 64 just above it, so bit values cannot be
        /// inferred from position in this list.
        /// </summary>
        public bool ENABLE_PUSH
        {
            get { return Native.Conversion.getFlag(emaskPointer, 16); }
            set { Native.Conversion.setFlag(emaskPointer, 16, value); }
        }

        public bool ENABLE_IMPACT
        {
            get { return Native.Conversion.getFlag(emaskPointer, 32); }
            set { Native.Conversion.setFlag(emaskPointer, 32, value); }
        }

        public bool ENABLE_SHOOT
        {
            get { return Native.Conversion.getFlag(emaskPointer, 512); }
            set { Native.Conversion.setFlag(emaskPointer, 512, value); }
        }

        public bool ENABLE_SONAR
        {
            get { return Native.Conversion.getFlag(emaskPointer, 2048); }
            set { Native.Conversion.setFlag(emaskPointer, 2048, value); }
        }

        public bool ENABLE_SCAN
        {
            get { return Native.Conversion.getFlag(emaskPointer, 256); }
            set { Native.Conversion.setFlag(emaskPointer, 256, value); }
        }

        public bool ENABLE_DETECT
        {
            get { return Native.Conversion.getFlag(emaskPointer, 128); }
            set { Native.Conversion.setFlag(emaskPointer, 128, value); }
        }

        public bool ENABLE_TRIGGER
        {
            get { return Native.Conversion.getFlag(emaskPointer, 1024); }
            set { Native.Conversion.setFlag(emaskPointer, 1024, value); }
        }

        /// <summary>
        /// Jumps to 65536, bit 16; TOUCH, RELEASE, CLICK, RIGHTCLICK and DISCONNECT take bits 16 to
        /// 20, while RECEIVE and FRAME drop back to 8192 and 4096.
        /// </summary>
        public bool ENABLE_TOUCH
        {
            get { return Native.Conversion.getFlag(emaskPointer, 65536); }
            set { Native.Conversion.setFlag(emaskPointer, 65536, value); }
        }

        public bool ENABLE_RELEASE
        {
            get { return Native.Conversion.getFlag(emaskPointer, 131072); }
            set { Native.Conversion.setFlag(emaskPointer, 131072, value); }
        }

        public bool ENABLE_CLICK
        {
            get { return Native.Conversion.getFlag(emaskPointer, 262144); }
            set { Native.Conversion.setFlag(emaskPointer, 262144, value); }
        }

        public bool ENABLE_RIGHTCLICK
        {
            get { return Native.Conversion.getFlag(emaskPointer, 524288); }
            set { Native.Conversion.setFlag(emaskPointer, 524288, value); }
        }

        public bool ENABLE_RECEIVE
        {
            get { return Native.Conversion.getFlag(emaskPointer, 8192); }
            set { Native.Conversion.setFlag(emaskPointer, 8192, value); }
        }

        public bool ENABLE_DISCONNECT
        {
            get { return Native.Conversion.getFlag(emaskPointer, 1048576); }
            set { Native.Conversion.setFlag(emaskPointer, 1048576, value); }
        }

        public bool ENABLE_FRAME
        {
            get { return Native.Conversion.getFlag(emaskPointer, 4096); }
            set { Native.Conversion.setFlag(emaskPointer, 4096, value); }
        }

        /// <summary>
        /// Shared by skill1 to skill63: property skillN passes index N - 1, so skill10 reads the
        /// double at skillPointers[9]. The index is not checked here; it must be valid for
        /// skillPointers, and the properties only pass 0 through 62.
        /// </summary>
        private double getSkill(int index)
        {
            return Native.Conversion.getDoubleFromIntPtr(skillPointers[index]);
        }

        /// <summary>
        /// Write counterpart of getSkill with the same N - 1 mapping; it stores the double at the
        /// selected address.
        /// </summary>
        private void setSkill(int index, double value)
        {
            Native.Conversion.setDoubleFromIntPtr(skillPointers[index], value);
        }

        /// <summary>
        /// One-based names over a zero-based table: skill1 maps to index 0. Adding skill64 would
        /// pass 63, which needs skillPointers to hold at least 64 addresses.
        /// </summary>
        public double skill1 { get { return getSkill(0); } set { setSkill(0, value); } }
        public double skill2 { get { return getSkill(1); } set { setSkill(1, value); } }
        public double skill3 { get { return getSkill(2); } set { setSkill(2, value); } }
        public double skill4 { get { return getSkill(3); } set { setSkill(3, value); } }
        public double skill5 { get { return getSkill(4); } set { setSkill(4, value); } }
        public double skill6 { get { return getSkill(5); } set { setSkill(5, value); } }
        public double skill7 { get { return getSkill(6); } set { setSkill(6, value); } }
        public double skill8 { get { return getSkill(7); } set { setSkill(7, value); } }
        public double skill9 { get { return getSkill(8); } set { setSkill(8, value); } }
        public double skill10 { get { return getSkill(9); } set { setSkill(9, value); } }
        public double skill11 { get { return getSkill(10); } set { setSkill(10, value); } }
        public double skill12 { get { return getSkill(11); } set { setSkill(11, value); } }
        public double skill13 { get { return getSkill(12); } set { setSkill(12, value); } }
        public double skill14 { get { return getSkill(13); } set { setSkill(13, value); } }
        public double skill15 { get { return getSkill(14); } set { setSkill(14, value); } }
        public double skill16 { get { return getSkill(15); } set { setSkill(15, value); } }
        public double skill17 { get { return getSkill(16); } set { setSkill(16, value); } }
        public double skill18 { get { return getSkill(17); } set { setSkill(17, value); } }
        public double skill19 { get { return getSkill(18); } set { setSkill(18, value); } }
        public double skill20 { get { return getSkill(19); } set { setSkill(19, value); } }
        public double skill21 { get { return getSkill(20); } set { setSkill(20, value); } }
        public double skill22 { get { return getSkill(21); } set { setSkill(21, value); } }
        public double skill23 { get { return getSkill(22); } set { setSkill(22, value); } }
        public double skill24 { get { return getSkill(23); } set { setSkill(23, value); } }
        public double skill25 { get { return getSkill(24); } set { setSkill(24, value); } }
        public double skill26 { get { return getSkill(25); } set { setSkill(25, value); } }
        public double skill27 { get { return getSkill(26); } set { setSkill(26, value); } }
        public double skill28 { get { return getSkill(27); } set { setSkill(27, value); } }
        public double skill29 { get { return getSkill(28); } set { setSkill(28, value); } }
        public double skill30 { get { return getSkill(29); } set { setSkill(29, value); } }
        public double skill31 { get { return getSkill(30); } set { setSkill(30, value); } }
        public double skill32 { get { return getSkill(31); } set { setSkill(31, value); } }
        public double skill33 { get { return getSkill(32); } set { setSkill(32, value); } }
        public double skill34 { get { return getSkill(33); } set { setSkill(33, value); } }
        public double skill35 { get { return getSkill(34); } set { setSkill(34, value); } }
        public double skill36 { get { return getSkill(35); } set { setSkill(35, value); } }
        public double skill37 { get { return getSkill(36); } set { setSkill(36, value); } }
        public double skill38 { get { return getSkill(37); } set { setSkill(37, value); } }
        public double skill39 { get { return getSkill(38); } set { setSkill(38, value); } }
        public double skill40 { get { return getSkill(39); } set { setSkill(39, value); } }
        public double skill41 { get { return getSkill(40); } set { setSkill(40, value); } }
        public double skill42 { get { return getSkill(41); } set { setSkill(41, value); } }
        public double skill43 { get { return getSkill(42); } set { setSkill(42, value); } }
        public double skill44 { get { return getSkill(43); } set { setSkill(43, value); } }
        public double skill45 { get { return getSkill(44); } set { setSkill(44, value); } }
        public double skill46 { get { return getSkill(45); } set { setSkill(45, value); } }
        public double skill47 { get { return getSkill(46); } set { setSkill(46, value); } }
        public double skill48 { get { return getSkill(47); } set { setSkill(47, value); } }
        public double skill49 { get { return getSkill(48); } set { setSkill(48, value); } }
        public double skill50 { get { return getSkill(49); } set { setSkill(49, value); } }
        public double skill51 { get { return getSkill(50); } set { setSkill(50, value); } }
        public double skill52 { get { return getSkill(51); } set { setSkill(51, value); } }
        public double skill53 { get { return getSkill(52); } set { setSkill(52, value); } }
        public double skill54 { get { return getSkill(53); } set { setSkill(53, value); } }
        public double skill55 { get { return getSkill(54); } set { setSkill(54, value); } }
        public double skill56 { get { return getSkill(55); } set { setSkill(55, value); } }
        public double skill57 { get { return getSkill(56); } set { setSkill(56, value); } }
        public double skill58 { get { return getSkill(57); } set { setSkill(57, value); } }
        public double skill59 { get { return getSkill(58); } set { setSkill(58, value); } }
        public double skill60 { get { return getSkill(59); } set { setSkill(59, value); } }
        public double skill61 { get { return getSkill(60); } set { setSkill(60, value); } }
        public double skill62 { get { return getSkill(61); } set { setSkill(61, value); } }
        /// <summary>
        /// Last slot: skill63 uses index 62, the highest index any property here passes to getSkill
        /// or setSkill.
        /// </summary>
        public double skill63 { get { return getSkill(62); } set { setSkill(62, value); } }
    }
}
