/*
 * Exposes numbered engine skill slots as C# properties that read and write native memory through
 * the pointers stored in skillPointers. Each skillN property uses element N-1 and goes through
 * Conversion.getDoubleFromIntPtr and setDoubleFromIntPtr. Each raw_skillN property uses the same
 * element N-1 through getIntFromIntPtr and setIntFromIntPtr. The wrapper keeps no copy of any
 * value: every get and set calls Conversion at that moment. Because skillN and raw_skillN with the
 * same N use the same pointer, writing through one form changes what the other form reads.
 */
using AcknexWrapper.Native;

namespace AcknexWrapper {
    /// <summary>
    /// Represents a basic Acknex-Based Entity in the Game World
    /// </summary>
    public partial class ENTITY : ViewActorObject {
        /// <summary>
        /// skill64 uses skillPointers[63], because the property number minus one gives the
        /// zero-based index; every property below keeps this rule. A wrong index here would not
        /// throw, since neighbouring indices are valid, and would silently read and write the
        /// adjacent slot instead.
        /// </summary>
        public double skill64 { get { return Conversion.getDoubleFromIntPtr(skillPointers[63]); } set { Conversion.setDoubleFromIntPtr(skillPointers[63], value); } }
        /// <summary>
        /// skill65 maps to index 64 in both accessors. The getter and setter must name the same
        /// index. If only one is changed, a value set through this property will not be the value
        /// the getter reads back.
        /// </summary>
        public double skill65 { get { return Conversion.getDoubleFromIntPtr(skillPointers[64]); } set { Conversion.setDoubleFromIntPtr(skillPointers[64], value); } }
        public double skill66 { get { return Conversion.getDoubleFromIntPtr(skillPointers[65]); } set { Conversion.setDoubleFromIntPtr(skillPointers[65], value); } }
        /// <summary>
        /// skill67 maps to index 66. Like every accessor in this class, it dereferences the pointer
        /// on each call rather than caching it, so the value always comes from whatever memory
        /// skillPointers[66] points at when the call runs.
        /// </summary>
        public double skill67 { get { return Conversion.getDoubleFromIntPtr(skillPointers[66]); } set { Conversion.setDoubleFromIntPtr(skillPointers[66], value); } }
        public double skill68 { get { return Conversion.getDoubleFromIntPtr(skillPointers[67]); } set { Conversion.setDoubleFromIntPtr(skillPointers[67], value); } }
        public double skill69 { get { return Conversion.getDoubleFromIntPtr(skillPointers[68]); } set { Conversion.setDoubleFromIntPtr(skillPointers[68], value); } }
        /// <summary>
        /// skill70 maps to index 69. The double returned is exactly what
        /// Conversion.getDoubleFromIntPtr produces for that location. The property adds no scaling,
        /// rounding, clamping or range check of its own.
        /// </summary>
        public double skill70 { get { return Conversion.getDoubleFromIntPtr(skillPointers[69]); } set { Conversion.setDoubleFromIntPtr(skillPointers[69], value); } }
        public double skill71 { get { return Conversion.getDoubleFromIntPtr(skillPointers[70]); } set { Conversion.setDoubleFromIntPtr(skillPointers[70], value); } }
        public double skill72 { get { return Conversion.getDoubleFromIntPtr(skillPointers[71]); } set { Conversion.setDoubleFromIntPtr(skillPointers[71], value); } }
        public double skill73 { get { return Conversion.getDoubleFromIntPtr(skillPointers[72]); } set { Conversion.setDoubleFromIntPtr(skillPointers[72], value); } }
        public double skill74 { get { return Conversion.getDoubleFromIntPtr(skillPointers[73]); } set { Conversion.setDoubleFromIntPtr(skillPointers[73], value); } }
        /// <summary>
        /// skill75 maps to index 74. The setter passes value unchanged to
        /// Conversion.setDoubleFromIntPtr, so any limit on the range or precision of what the slot
        /// can hold is decided inside Conversion, not in this property.
        /// </summary>
        public double skill75 { get { return Conversion.getDoubleFromIntPtr(skillPointers[74]); } set { Conversion.setDoubleFromIntPtr(skillPointers[74], value); } }
        public double skill76 { get { return Conversion.getDoubleFromIntPtr(skillPointers[75]); } set { Conversion.setDoubleFromIntPtr(skillPointers[75], value); } }
        public double skill77 { get { return Conversion.getDoubleFromIntPtr(skillPointers[76]); } set { Conversion.setDoubleFromIntPtr(skillPointers[76], value); } }
        public double skill78 { get { return Conversion.getDoubleFromIntPtr(skillPointers[77]); } set { Conversion.setDoubleFromIntPtr(skillPointers[77], value); } }
        public double skill79 { get { return Conversion.getDoubleFromIntPtr(skillPointers[78]); } set { Conversion.setDoubleFromIntPtr(skillPointers[78], value); } }
        /// <summary>
        /// skill80 and raw_skill80 both use skillPointers[79]. For example, after skill80 = 1.5,
        /// reading raw_skill80 returns getIntFromIntPtr's view of that same memory, not a
        /// separately stored integer.
        /// </summary>
        public double skill80 { get { return Conversion.getDoubleFromIntPtr(skillPointers[79]); } set { Conversion.setDoubleFromIntPtr(skillPointers[79], value); } }
        public double skill81 { get { return Conversion.getDoubleFromIntPtr(skillPointers[80]); } set { Conversion.setDoubleFromIntPtr(skillPointers[80], value); } }
        public double skill82 { get { return Conversion.getDoubleFromIntPtr(skillPointers[81]); } set { Conversion.setDoubleFromIntPtr(skillPointers[81], value); } }
        public double skill83 { get { return Conversion.getDoubleFromIntPtr(skillPointers[82]); } set { Conversion.setDoubleFromIntPtr(skillPointers[82], value); } }
        public double skill84 { get { return Conversion.getDoubleFromIntPtr(skillPointers[83]); } set { Conversion.setDoubleFromIntPtr(skillPointers[83], value); } }
        /// <summary>
        /// skill85 maps to index 84. The raw_skill series declared below ends at raw_skill84 (index
        /// 83), so skill85 through skill100 have only this double accessor and no integer one.
        /// </summary>
        public double skill85 { get { return Conversion.getDoubleFromIntPtr(skillPointers[84]); } set { Conversion.setDoubleFromIntPtr(skillPointers[84], value); } }
        public double skill86 { get { return Conversion.getDoubleFromIntPtr(skillPointers[85]); } set { Conversion.setDoubleFromIntPtr(skillPointers[85], value); } }
        public double skill87 { get { return Conversion.getDoubleFromIntPtr(skillPointers[86]); } set { Conversion.setDoubleFromIntPtr(skillPointers[86], value); } }
        public double skill88 { get { return Conversion.getDoubleFromIntPtr(skillPointers[87]); } set { Conversion.setDoubleFromIntPtr(skillPointers[87], value); } }
        public double skill89 { get { return Conversion.getDoubleFromIntPtr(skillPointers[88]); } set { Conversion.setDoubleFromIntPtr(skillPointers[88], value); } }
        /// <summary>
        /// skill90 maps to index 89. Each access indexes the array directly. If skillPointers is
        /// null, this throws NullReferenceException. If the array has fewer than 90 elements, it
        /// throws IndexOutOfRangeException.
        /// </summary>
        public double skill90 { get { return Conversion.getDoubleFromIntPtr(skillPointers[89]); } set { Conversion.setDoubleFromIntPtr(skillPointers[89], value); } }
        public double skill91 { get { return Conversion.getDoubleFromIntPtr(skillPointers[90]); } set { Conversion.setDoubleFromIntPtr(skillPointers[90], value); } }
        public double skill92 { get { return Conversion.getDoubleFromIntPtr(skillPointers[91]); } set { Conversion.setDoubleFromIntPtr(skillPointers[91], value); } }
        public double skill93 { get { return Conversion.getDoubleFromIntPtr(skillPointers[92]); } set { Conversion.setDoubleFromIntPtr(skillPointers[92], value); } }
        public double skill94 { get { return Conversion.getDoubleFromIntPtr(skillPointers[93]); } set { Conversion.setDoubleFromIntPtr(skillPointers[93], value); } }
        /// <summary>
        /// skill95 maps to index 94. Two reads in a row can return different values if the memory
        /// behind the pointer is written in between, since the wrapper holds nothing between calls.
        /// </summary>
        public double skill95 { get { return Conversion.getDoubleFromIntPtr(skillPointers[94]); } set { Conversion.setDoubleFromIntPtr(skillPointers[94], value); } }
        public double skill96 { get { return Conversion.getDoubleFromIntPtr(skillPointers[95]); } set { Conversion.setDoubleFromIntPtr(skillPointers[95], value); } }
        public double skill97 { get { return Conversion.getDoubleFromIntPtr(skillPointers[96]); } set { Conversion.setDoubleFromIntPtr(skillPointers[96], value); } }
        public double skill98 { get { return Conversion.getDoubleFromIntPtr(skillPointers[97]); } set { Conversion.setDoubleFromIntPtr(skillPointers[97], value); } }
        public double skill99 { get { return Conversion.getDoubleFromIntPtr(skillPointers[98]); } set { Conversion.setDoubleFromIntPtr(skillPointers[98], value); } }
        /// <summary>
        /// skill100 maps to index 99, the highest index this class uses. skillPointers needs at
        /// least 100 elements for this property to work. With fewer elements, only the properties
        /// whose index is too large throw, and lower-numbered ones keep working.
        /// </summary>
        public double skill100 { get { return Conversion.getDoubleFromIntPtr(skillPointers[99]); } set { Conversion.setDoubleFromIntPtr(skillPointers[99], value); } }



        /// <summary>
        /// raw_skill1 maps to index 0. The raw_skill series starts over at the first slot with the
        /// same N-1 rule, giving an integer view of slots that double skill properties also cover.
        /// </summary>
        public int raw_skill1 { get { return Conversion.getIntFromIntPtr(skillPointers[0]); } set { Conversion.setIntFromIntPtr(skillPointers[0], value); } }
        /// <summary>
        /// raw_skill2 maps to index 1. getIntFromIntPtr and setIntFromIntPtr must stay paired on
        /// the same index. Mixing an int write with a double read of the same slot gives whatever
        /// the two Conversion routines make of each other's data.
        /// </summary>
        public int raw_skill2 { get { return Conversion.getIntFromIntPtr(skillPointers[1]); } set { Conversion.setIntFromIntPtr(skillPointers[1], value); } }
        public int raw_skill3 { get { return Conversion.getIntFromIntPtr(skillPointers[2]); } set { Conversion.setIntFromIntPtr(skillPointers[2], value); } }
        public int raw_skill4 { get { return Conversion.getIntFromIntPtr(skillPointers[3]); } set { Conversion.setIntFromIntPtr(skillPointers[3], value); } }
        public int raw_skill5 { get { return Conversion.getIntFromIntPtr(skillPointers[4]); } set { Conversion.setIntFromIntPtr(skillPointers[4], value); } }
        public int raw_skill6 { get { return Conversion.getIntFromIntPtr(skillPointers[5]); } set { Conversion.setIntFromIntPtr(skillPointers[5], value); } }
        /// <summary>
        /// raw_skill7 maps to index 6. The setter hands the int to setIntFromIntPtr exactly as
        /// given. Whether a value read here and written back is stored identically depends on
        /// Conversion, not on this property.
        /// </summary>
        public int raw_skill7 { get { return Conversion.getIntFromIntPtr(skillPointers[6]); } set { Conversion.setIntFromIntPtr(skillPointers[6], value); } }
        public int raw_skill8 { get { return Conversion.getIntFromIntPtr(skillPointers[7]); } set { Conversion.setIntFromIntPtr(skillPointers[7], value); } }
        public int raw_skill9 { get { return Conversion.getIntFromIntPtr(skillPointers[8]); } set { Conversion.setIntFromIntPtr(skillPointers[8], value); } }
        public int raw_skill10 { get { return Conversion.getIntFromIntPtr(skillPointers[9]); } set { Conversion.setIntFromIntPtr(skillPointers[9], value); } }
        public int raw_skill11 { get { return Conversion.getIntFromIntPtr(skillPointers[10]); } set { Conversion.setIntFromIntPtr(skillPointers[10], value); } }
        /// <summary>
        /// raw_skill12 maps to index 11. There is no range check, so any int, including negative
        /// values and int.MinValue, goes straight to setIntFromIntPtr.
        /// </summary>
        public int raw_skill12 { get { return Conversion.getIntFromIntPtr(skillPointers[11]); } set { Conversion.setIntFromIntPtr(skillPointers[11], value); } }
        public int raw_skill13 { get { return Conversion.getIntFromIntPtr(skillPointers[12]); } set { Conversion.setIntFromIntPtr(skillPointers[12], value); } }
        public int raw_skill14 { get { return Conversion.getIntFromIntPtr(skillPointers[13]); } set { Conversion.setIntFromIntPtr(skillPointers[13], value); } }
        public int raw_skill15 { get { return Conversion.getIntFromIntPtr(skillPointers[14]); } set { Conversion.setIntFromIntPtr(skillPointers[14], value); } }
        /// <summary>
        /// raw_skill16 maps to index 15. As a worked case, the index is 16 - 1 = 15, the same
        /// subtraction used by every accessor in both series.
        /// </summary>
        public int raw_skill16 { get { return Conversion.getIntFromIntPtr(skillPointers[15]); } set { Conversion.setIntFromIntPtr(skillPointers[15], value); } }
        public int raw_skill17 { get { return Conversion.getIntFromIntPtr(skillPointers[16]); } set { Conversion.setIntFromIntPtr(skillPointers[16], value); } }
        public int raw_skill18 { get { return Conversion.getIntFromIntPtr(skillPointers[17]); } set { Conversion.setIntFromIntPtr(skillPointers[17], value); } }
        public int raw_skill19 { get { return Conversion.getIntFromIntPtr(skillPointers[18]); } set { Conversion.setIntFromIntPtr(skillPointers[18], value); } }
        public int raw_skill20 { get { return Conversion.getIntFromIntPtr(skillPointers[19]); } set { Conversion.setIntFromIntPtr(skillPointers[19], value); } }
        public int raw_skill21 { get { return Conversion.getIntFromIntPtr(skillPointers[20]); } set { Conversion.setIntFromIntPtr(skillPointers[20], value); } }
        /// <summary>
        /// raw_skill22 maps to index 21. Reading costs one array lookup plus one Conversion call
        /// each time, so repeated reads in a loop repeat the native access on every iteration.
        /// </summary>
        public int raw_skill22 { get { return Conversion.getIntFromIntPtr(skillPointers[21]); } set { Conversion.setIntFromIntPtr(skillPointers[21], value); } }
        public int raw_skill23 { get { return Conversion.getIntFromIntPtr(skillPointers[22]); } set { Conversion.setIntFromIntPtr(skillPointers[22], value); } }
        public int raw_skill24 { get { return Conversion.getIntFromIntPtr(skillPointers[23]); } set { Conversion.setIntFromIntPtr(skillPointers[23], value); } }
        public int raw_skill25 { get { return Conversion.getIntFromIntPtr(skillPointers[24]); } set { Conversion.setIntFromIntPtr(skillPointers[24], value); } }
        public int raw_skill26 { get { return Conversion.getIntFromIntPtr(skillPointers[25]); } set { Conversion.setIntFromIntPtr(skillPointers[25], value); } }
        public int raw_skill27 { get { return Conversion.getIntFromIntPtr(skillPointers[26]); } set { Conversion.setIntFromIntPtr(skillPointers[26], value); } }
        public int raw_skill28 { get { return Conversion.getIntFromIntPtr(skillPointers[27]); } set { Conversion.setIntFromIntPtr(skillPointers[27], value); } }
        public int raw_skill29 { get { return Conversion.getIntFromIntPtr(skillPointers[28]); } set { Conversion.setIntFromIntPtr(skillPointers[28], value); } }
        public int raw_skill30 { get { return Conversion.getIntFromIntPtr(skillPointers[29]); } set { Conversion.setIntFromIntPtr(skillPointers[29], value); } }
        public int raw_skill31 { get { return Conversion.getIntFromIntPtr(skillPointers[30]); } set { Conversion.setIntFromIntPtr(skillPointers[30], value); } }
        /// <summary>
        /// raw_skill32 maps to index 31. Reading a property here never changes the slot. Only the
        /// setter writes, through setIntFromIntPtr.
        /// </summary>
        public int raw_skill32 { get { return Conversion.getIntFromIntPtr(skillPointers[31]); } set { Conversion.setIntFromIntPtr(skillPointers[31], value); } }
        public int raw_skill33 { get { return Conversion.getIntFromIntPtr(skillPointers[32]); } set { Conversion.setIntFromIntPtr(skillPointers[32], value); } }
        public int raw_skill34 { get { return Conversion.getIntFromIntPtr(skillPointers[33]); } set { Conversion.setIntFromIntPtr(skillPointers[33], value); } }
        public int raw_skill35 { get { return Conversion.getIntFromIntPtr(skillPointers[34]); } set { Conversion.setIntFromIntPtr(skillPointers[34], value); } }
        public int raw_skill36 { get { return Conversion.getIntFromIntPtr(skillPointers[35]); } set { Conversion.setIntFromIntPtr(skillPointers[35], value); } }
        public int raw_skill37 { get { return Conversion.getIntFromIntPtr(skillPointers[36]); } set { Conversion.setIntFromIntPtr(skillPointers[36], value); } }
        public int raw_skill38 { get { return Conversion.getIntFromIntPtr(skillPointers[37]); } set { Conversion.setIntFromIntPtr(skillPointers[37], value); } }
        public int raw_skill39 { get { return Conversion.getIntFromIntPtr(skillPointers[38]); } set { Conversion.setIntFromIntPtr(skillPointers[38], value); } }
        public int raw_skill40 { get { return Conversion.getIntFromIntPtr(skillPointers[39]); } set { Conversion.setIntFromIntPtr(skillPointers[39], value); } }
        public int raw_skill41 { get { return Conversion.getIntFromIntPtr(skillPointers[40]); } set { Conversion.setIntFromIntPtr(skillPointers[40], value); } }
        public int raw_skill42 { get { return Conversion.getIntFromIntPtr(skillPointers[41]); } set { Conversion.setIntFromIntPtr(skillPointers[41], value); } }
        public int raw_skill43 { get { return Conversion.getIntFromIntPtr(skillPointers[42]); } set { Conversion.setIntFromIntPtr(skillPointers[42], value); } }
        public int raw_skill44 { get { return Conversion.getIntFromIntPtr(skillPointers[43]); } set { Conversion.setIntFromIntPtr(skillPointers[43], value); } }
        public int raw_skill45 { get { return Conversion.getIntFromIntPtr(skillPointers[44]); } set { Conversion.setIntFromIntPtr(skillPointers[44], value); } }
        public int raw_skill46 { get { return Conversion.getIntFromIntPtr(skillPointers[45]); } set { Conversion.setIntFromIntPtr(skillPointers[45], value); } }
        public int raw_skill47 { get { return Conversion.getIntFromIntPtr(skillPointers[46]); } set { Conversion.setIntFromIntPtr(skillPointers[46], value); } }
        /// <summary>
        /// raw_skill48 maps to index 47. If skillPointers[47] holds a pointer that is not valid
        /// native memory, the failure happens inside Conversion on first access, not when this
        /// property is declared.
        /// </summary>
        public int raw_skill48 { get { return Conversion.getIntFromIntPtr(skillPointers[47]); } set { Conversion.setIntFromIntPtr(skillPointers[47], value); } }
        public int raw_skill49 { get { return Conversion.getIntFromIntPtr(skillPointers[48]); } set { Conversion.setIntFromIntPtr(skillPointers[48], value); } }
        public int raw_skill50 { get { return Conversion.getIntFromIntPtr(skillPointers[49]); } set { Conversion.setIntFromIntPtr(skillPointers[49], value); } }
        public int raw_skill51 { get { return Conversion.getIntFromIntPtr(skillPointers[50]); } set { Conversion.setIntFromIntPtr(skillPointers[50], value); } }
        public int raw_skill52 { get { return Conversion.getIntFromIntPtr(skillPointers[51]); } set { Conversion.setIntFromIntPtr(skillPointers[51], value); } }
        public int raw_skill53 { get { return Conversion.getIntFromIntPtr(skillPointers[52]); } set { Conversion.setIntFromIntPtr(skillPointers[52], value); } }
        public int raw_skill54 { get { return Conversion.getIntFromIntPtr(skillPointers[53]); } set { Conversion.setIntFromIntPtr(skillPointers[53], value); } }
        public int raw_skill55 { get { return Conversion.getIntFromIntPtr(skillPointers[54]); } set { Conversion.setIntFromIntPtr(skillPointers[54], value); } }
        public int raw_skill56 { get { return Conversion.getIntFromIntPtr(skillPointers[55]); } set { Conversion.setIntFromIntPtr(skillPointers[55], value); } }
        public int raw_skill57 { get { return Conversion.getIntFromIntPtr(skillPointers[56]); } set { Conversion.setIntFromIntPtr(skillPointers[56], value); } }
        public int raw_skill58 { get { return Conversion.getIntFromIntPtr(skillPointers[57]); } set { Conversion.setIntFromIntPtr(skillPointers[57], value); } }
        public int raw_skill59 { get { return Conversion.getIntFromIntPtr(skillPointers[58]); } set { Conversion.setIntFromIntPtr(skillPointers[58], value); } }
        public int raw_skill60 { get { return Conversion.getIntFromIntPtr(skillPointers[59]); } set { Conversion.setIntFromIntPtr(skillPointers[59], value); } }
        public int raw_skill61 { get { return Conversion.getIntFromIntPtr(skillPointers[60]); } set { Conversion.setIntFromIntPtr(skillPointers[60], value); } }
        public int raw_skill62 { get { return Conversion.getIntFromIntPtr(skillPointers[61]); } set { Conversion.setIntFromIntPtr(skillPointers[61], value); } }
        public int raw_skill63 { get { return Conversion.getIntFromIntPtr(skillPointers[62]); } set { Conversion.setIntFromIntPtr(skillPointers[62], value); } }
        /// <summary>
        /// raw_skill64 maps to index 63, the first raw property here whose slot is also exposed as
        /// a double by skill64 above. From this point up to raw_skill84, each raw property has a
        /// double counterpart over the same memory.
        /// </summary>
        public int raw_skill64 { get { return Conversion.getIntFromIntPtr(skillPointers[63]); } set { Conversion.setIntFromIntPtr(skillPointers[63], value); } }
        public int raw_skill65 { get { return Conversion.getIntFromIntPtr(skillPointers[64]); } set { Conversion.setIntFromIntPtr(skillPointers[64], value); } }
        public int raw_skill66 { get { return Conversion.getIntFromIntPtr(skillPointers[65]); } set { Conversion.setIntFromIntPtr(skillPointers[65], value); } }
        public int raw_skill67 { get { return Conversion.getIntFromIntPtr(skillPointers[66]); } set { Conversion.setIntFromIntPtr(skillPointers[66], value); } }
        /// <summary>
        /// raw_skill68 maps to index 67, shared with skill68. Code that uses both forms on one slot
        /// must agree on which one is authoritative, since each write replaces what the other
        /// reads.
        /// </summary>
        public int raw_skill68 { get { return Conversion.getIntFromIntPtr(skillPointers[67]); } set { Conversion.setIntFromIntPtr(skillPointers[67], value); } }
        public int raw_skill69 { get { return Conversion.getIntFromIntPtr(skillPointers[68]); } set { Conversion.setIntFromIntPtr(skillPointers[68], value); } }
        public int raw_skill70 { get { return Conversion.getIntFromIntPtr(skillPointers[69]); } set { Conversion.setIntFromIntPtr(skillPointers[69], value); } }
        public int raw_skill71 { get { return Conversion.getIntFromIntPtr(skillPointers[70]); } set { Conversion.setIntFromIntPtr(skillPointers[70], value); } }
        /// <summary>
        /// raw_skill72 maps to index 71, the same pointer skill72 uses. For example, after
        /// raw_skill72 = 0, skill72 returns getDoubleFromIntPtr's reading of that same memory.
        /// </summary>
        public int raw_skill72 { get { return Conversion.getIntFromIntPtr(skillPointers[71]); } set { Conversion.setIntFromIntPtr(skillPointers[71], value); } }
        public int raw_skill73 { get { return Conversion.getIntFromIntPtr(skillPointers[72]); } set { Conversion.setIntFromIntPtr(skillPointers[72], value); } }
        public int raw_skill74 { get { return Conversion.getIntFromIntPtr(skillPointers[73]); } set { Conversion.setIntFromIntPtr(skillPointers[73], value); } }
        public int raw_skill75 { get { return Conversion.getIntFromIntPtr(skillPointers[74]); } set { Conversion.setIntFromIntPtr(skillPointers[74], value); } }
        public int raw_skill76 { get { return Conversion.getIntFromIntPtr(skillPointers[75]); } set { Conversion.setIntFromIntPtr(skillPointers[75], value); } }
        public int raw_skill77 { get { return Conversion.getIntFromIntPtr(skillPointers[76]); } set { Conversion.setIntFromIntPtr(skillPointers[76], value); } }
        /// <summary>
        /// raw_skill78 maps to index 77. Renumbering either the property name or the index in only
        /// one series would break the pairing with skill78 without any compile error.
        /// </summary>
        public int raw_skill78 { get { return Conversion.getIntFromIntPtr(skillPointers[77]); } set { Conversion.setIntFromIntPtr(skillPointers[77], value); } }
        public int raw_skill79 { get { return Conversion.getIntFromIntPtr(skillPointers[78]); } set { Conversion.setIntFromIntPtr(skillPointers[78], value); } }
        public int raw_skill80 { get { return Conversion.getIntFromIntPtr(skillPointers[79]); } set { Conversion.setIntFromIntPtr(skillPointers[79], value); } }
        public int raw_skill81 { get { return Conversion.getIntFromIntPtr(skillPointers[80]); } set { Conversion.setIntFromIntPtr(skillPointers[80], value); } }
        public int raw_skill82 { get { return Conversion.getIntFromIntPtr(skillPointers[81]); } set { Conversion.setIntFromIntPtr(skillPointers[81], value); } }
        public int raw_skill83 { get { return Conversion.getIntFromIntPtr(skillPointers[82]); } set { Conversion.setIntFromIntPtr(skillPointers[82], value); } }
        /// <summary>
        /// raw_skill84 maps to index 83 and is the last integer accessor. Indices 84 to 99 are
        /// reachable only as doubles through skill85 to skill100. It needs at least 84 elements in
        /// skillPointers, which is always met when skill100 works.
        /// </summary>
        public int raw_skill84 { get { return Conversion.getIntFromIntPtr(skillPointers[83]); } set { Conversion.setIntFromIntPtr(skillPointers[83], value); } }
    }
}
