/*
 * Exposes one native engine entity to C# as properties and wraps the native entity functions as
 * methods. Every property reads or writes native memory through pointers the class already holds
 * (skillPointers, flagsPointer, eflagsPointer, flags2Pointer, emaskPointer, smaskPointer,
 * bodyPointer, clipFactorPointer), so nothing is cached and each write reaches the engine at once.
 * The wrapper methods share one pattern: copy a managed string into an unmanaged buffer with
 * getIntPtrForString, and convert number arguments with doubleToVar. They then call NativeEngFun,
 * convert a var result back with varToDouble, and free the buffer with Marshal.FreeHGlobal. The
 * blend methods briefly point the engine global my at this entity and then put the previous value
 * back, and most vec_ and bone-query methods return this so calls can be chained.
 */
using System;
using AcknexWrapper.Native;
using System.Runtime.InteropServices;

namespace AcknexWrapper
{
    public partial class ENTITY : ViewActorObject
    {
        /// <summary>
        /// Each raw_skillN property reads or writes the native skill slot at index N−1 of
        /// skillPointers, so raw_skill85 uses index 84. The slot is treated as a plain int with no
        /// var or fixed-point conversion, and a set goes straight into native memory.
        /// </summary>
        public int raw_skill85
        {
            get { return Conversion.getIntFromIntPtr(skillPointers[84]); }
            set { Conversion.setIntFromIntPtr(skillPointers[84], value); }
        }

        public int raw_skill86
        {
            get { return Conversion.getIntFromIntPtr(skillPointers[85]); }
            set { Conversion.setIntFromIntPtr(skillPointers[85], value); }
        }

        public int raw_skill87
        {
            get { return Conversion.getIntFromIntPtr(skillPointers[86]); }
            set { Conversion.setIntFromIntPtr(skillPointers[86], value); }
        }

        public int raw_skill88
        {
            get { return Conversion.getIntFromIntPtr(skillPointers[87]); }
            set { Conversion.setIntFromIntPtr(skillPointers[87], value); }
        }

        public int raw_skill89
        {
            get { return Conversion.getIntFromIntPtr(skillPointers[88]); }
            set { Conversion.setIntFromIntPtr(skillPointers[88], value); }
        }

        /// <summary>
        /// The same pattern as the surrounding skill properties: raw_skill90 maps to index 89.
        /// </summary>
        public int raw_skill90 {
            get { return Conversion.getIntFromIntPtr(skillPointers[89]); }
            set { Conversion.setIntFromIntPtr(skillPointers[89], value); }
        }

        public int raw_skill91
        {
            get { return Conversion.getIntFromIntPtr(skillPointers[90]); }
            set { Conversion.setIntFromIntPtr(skillPointers[90], value); }
        }

        public int raw_skill92
        {
            get { return Conversion.getIntFromIntPtr(skillPointers[91]); }
            set { Conversion.setIntFromIntPtr(skillPointers[91], value); }
        }

        public int raw_skill93
        {
            get { return Conversion.getIntFromIntPtr(skillPointers[92]); }
            set { Conversion.setIntFromIntPtr(skillPointers[92], value); }
        }

        public int raw_skill94
        {
            get { return Conversion.getIntFromIntPtr(skillPointers[93]); }
            set { Conversion.setIntFromIntPtr(skillPointers[93], value); }
        }

        public int raw_skill95
        {
            get { return Conversion.getIntFromIntPtr(skillPointers[94]); }
            set { Conversion.setIntFromIntPtr(skillPointers[94], value); }
        }

        public int raw_skill96
        {
            get { return Conversion.getIntFromIntPtr(skillPointers[95]); }
            set { Conversion.setIntFromIntPtr(skillPointers[95], value); }
        }

        public int raw_skill97
        {
            get { return Conversion.getIntFromIntPtr(skillPointers[96]); }
            set { Conversion.setIntFromIntPtr(skillPointers[96], value); }
        }

        public int raw_skill98
        {
            get { return Conversion.getIntFromIntPtr(skillPointers[97]); }
            set { Conversion.setIntFromIntPtr(skillPointers[97], value); }
        }

        public int raw_skill99
        {
            get { return Conversion.getIntFromIntPtr(skillPointers[98]); }
            set { Conversion.setIntFromIntPtr(skillPointers[98], value); }
        }

        /// <summary>
        /// raw_skill100 uses index 99, so skillPointers must hold at least 100 entries, or this
        /// accessor throws IndexOutOfRangeException.
        /// </summary>
        public int raw_skill100
        {
            get { return Conversion.getIntFromIntPtr(skillPointers[99]); }
            set { Conversion.setIntFromIntPtr(skillPointers[99], value); }
        }

        /// <summary>
        /// Reads or writes the whole flags word as one int. Every flag property below that uses
        /// flagsPointer masks bits of this same word, so assigning flags replaces FLAG1–FLAG8,
        /// PASSABLE, SHADOW and the rest in one step.
        /// </summary>
        public int flags
        {
            get { return Conversion.getIntFromIntPtr(flagsPointer); }
            set { Conversion.setIntFromIntPtr(flagsPointer, value); }
        }

        /// <summary>
        /// Read-only: converts the native string at string1Pointer on every access, so later engine
        /// changes show up on the next read.
        /// </summary>
        public string string1
        {
            get { return Conversion.getStringFromIntPtr(this.string1Pointer); }
        }

        /// <summary>
        /// Read-only like string1, but reads from string2Pointer.
        /// </summary>
        public string string2
        {
            get { return Conversion.getStringFromIntPtr(this.string2Pointer); }
        }

        /// <summary>
        /// getFlag and setFlag take a bit mask, not a bit number. FLAG1–FLAG8 therefore pass 1, 2,
        /// 4, …, 128, which are bits 0–7 of the flags word; FLAG3, for example, passes 4 (bit 2),
        /// not 3.
        /// </summary>
        public bool FLAG1
        {
            get { return Conversion.getFlag(flagsPointer, 1); }
            set { Conversion.setFlag(flagsPointer, 1, value); }
        }

        public bool FLAG2
        {
            get { return Conversion.getFlag(flagsPointer, 2); }
            set { Conversion.setFlag(flagsPointer, 2, value); }
        }
        public bool FLAG3
        {
            get { return Conversion.getFlag(flagsPointer, 4); }
            set { Conversion.setFlag(flagsPointer, 4, value); }
        }
        public bool FLAG4
        {
            get { return Conversion.getFlag(flagsPointer, 8); }
            set { Conversion.setFlag(flagsPointer, 8, value); }
        }
        public bool FLAG5
        {
            get { return Conversion.getFlag(flagsPointer, 16); }
            set { Conversion.setFlag(flagsPointer, 16, value); }
        }
        public bool FLAG6
        {
            get { return Conversion.getFlag(flagsPointer, 32); }
            set { Conversion.setFlag(flagsPointer, 32, value); }
        }
        public bool FLAG7
        {
            get { return Conversion.getFlag(flagsPointer, 64); }
            set { Conversion.setFlag(flagsPointer, 64, value); }
        }
        public bool FLAG8
        {
            get { return Conversion.getFlag(flagsPointer, 128); }
            set { Conversion.setFlag(flagsPointer, 128, value); }
        }
        /// <summary>
        /// The named flags are spread over several words: flagsPointer, eflagsPointer,
        /// flags2Pointer, emaskPointer and smaskPointer. The word matters as much as the bit,
        /// because equal bit numbers in different words are unrelated. PASSABLE is 1 &lt;&lt; 9 =
        /// 512 in flags.
        /// </summary>
        public bool PASSABLE
        {
            get { return Conversion.getFlag(flagsPointer, 1 << 9); }
            set { Conversion.setFlag(flagsPointer, 1 << 9, value); }
        }
        /// <summary>
        /// 1 &lt;&lt; 26 = 67108864, the highest bit this file uses in the flags word.
        /// </summary>
        public bool POLYGON
        {
            get { return Conversion.getFlag(flagsPointer, 1 << 26); }
            set { Conversion.setFlag(flagsPointer, 1 << 26, value); }
        }
        /// <summary>
        /// FAT and NARROW use bits 0 and 1 of eflags, not of flags. Because the words differ, they
        /// do not overlap FLAG1 and FLAG2, which use the same masks in flags.
        /// </summary>
        public bool FAT
        {
            get { return Conversion.getFlag(eflagsPointer, 1 << 0); }
            set { Conversion.setFlag(eflagsPointer, 1 << 0, value); }
        }
        public bool NARROW
        {
            get { return Conversion.getFlag(eflagsPointer, 1 << 1); }
            set { Conversion.setFlag(eflagsPointer, 1 << 1, value); }
        }
        /// <summary>
        /// UNTOUCHABLE is bit 0 of flags2, a third word separate from both flags and eflags.
        /// </summary>
        public bool UNTOUCHABLE
        {
            get { return Conversion.getFlag(flags2Pointer, 1 << 0); }
            set { Conversion.setFlag(flags2Pointer, 1 << 0, value); }
        }
        /// <summary>
        /// CLIPPED is eflags bit 21. BRIGHT also uses bit 21, but in flags, so the two flags are
        /// independent.
        /// </summary>
        public bool CLIPPED
        {
            get { return Conversion.getFlag(eflagsPointer, 1 << 21); }
            set { Conversion.setFlag(eflagsPointer, 1 << 21, value); }
        }
        /// <summary>
        /// CLIP0 and CLIP1 are eflags bits 18 and 19, next to CLIPPED at bit 21.
        /// </summary>
        public bool CLIP0
        {
            get { return Conversion.getFlag(eflagsPointer, 1 << 18); }
            set { Conversion.setFlag(eflagsPointer, 1 << 18, value); }
        }
        public bool CLIP1
        {
            get { return Conversion.getFlag(eflagsPointer, 1 << 19); }
            set { Conversion.setFlag(eflagsPointer, 1 << 19, value); }
        }
        /// <summary>
        /// LOD0 and LOD1 are eflags bits 16 and 17. NOFILTER and UNLIT use the same bit numbers in
        /// the flags word and do not interact with them.
        /// </summary>
        public bool LOD0
        {
            get { return Conversion.getFlag(eflagsPointer, 1 << 16); }
            set { Conversion.setFlag(eflagsPointer, 1 << 16, value); }
        }
        public bool LOD1
        {
            get { return Conversion.getFlag(eflagsPointer, 1 << 17); }
            set { Conversion.setFlag(eflagsPointer, 1 << 17, value); }
        }
        /// <summary>
        /// SHADOW is flags bit 18, the same number as CLIP0 in eflags. The getter and setter must
        /// keep the same pointer here, or the two flags would be mixed up.
        /// </summary>
        public bool SHADOW
        {
            get { return Conversion.getFlag(flagsPointer, 1 << 18); }
            set { Conversion.setFlag(flagsPointer, 1 << 18, value); }
        }
        public bool CAST
        {
            get { return Conversion.getFlag(flagsPointer, 1 << 23); }
            set { Conversion.setFlag(flagsPointer, 1 << 23, value); }
        }
        public bool TRANSLUCENT
        {
            get { return Conversion.getFlag(flagsPointer, 1 << 10); }
            set { Conversion.setFlag(flagsPointer, 1 << 10, value); }
        }
        public bool BRIGHT
        {
            get { return Conversion.getFlag(flagsPointer, 1 << 21); }
            set { Conversion.setFlag(flagsPointer, 1 << 21, value); }
        }
        public bool LIGHT
        {
            get { return Conversion.getFlag(flagsPointer, 1 << 19); }
            set { Conversion.setFlag(flagsPointer, 1 << 19, value); }
        }
        public bool SPOTLIGHT
        {
            get { return Conversion.getFlag(flagsPointer, 1 << 13); }
            set { Conversion.setFlag(flagsPointer, 1 << 13, value); }
        }
        public bool UNLIT
        {
            get { return Conversion.getFlag(flagsPointer, 1 << 17); }
            set { Conversion.setFlag(flagsPointer, 1 << 17, value); }
        }
        public bool OVERLAY
        {
            get { return Conversion.getFlag(flagsPointer, 1 << 12); }
            set { Conversion.setFlag(flagsPointer, 1 << 12, value); }
        }
        public bool DECAL
        {
            get { return Conversion.getFlag(flagsPointer, 1 << 22); }
            set { Conversion.setFlag(flagsPointer, 1 << 22, value); }
        }
        public bool NOFOG
        {
            get { return Conversion.getFlag(flagsPointer, 1 << 20); }
            set { Conversion.setFlag(flagsPointer, 1 << 20, value); }
        }
        public bool NOFILTER
        {
            get { return Conversion.getFlag(flagsPointer, 1 << 16); }
            set { Conversion.setFlag(flagsPointer, 1 << 16, value); }
        }
        /// <summary>
        /// SHOW is bit 14 of flags2, while ZNEAR below is bit 14 of flags.
        /// </summary>
        public bool SHOW
        {
            get { return Conversion.getFlag(flags2Pointer, 1 << 14); }
            set { Conversion.setFlag(flags2Pointer, 1 << 14, value); }
        }
        public bool INVISIBLE
        {
            get { return Conversion.getFlag(flagsPointer, 1 << 8); }
            set { Conversion.setFlag(flagsPointer, 1 << 8, value); }
        }
        public bool ZNEAR
        {
            get { return Conversion.getFlag(flagsPointer, 1 << 14); }
            set { Conversion.setFlag(flagsPointer, 1 << 14, value); }
        }
        /// <summary>
        /// ANIMATE is bit 24 of eflags.
        /// </summary>
        public bool ANIMATE
        {
            get { return Conversion.getFlag(eflagsPointer, 1 << 24); }
            set { Conversion.setFlag(eflagsPointer, 1 << 24, value); }
        }
        /// <summary>
        /// Math.Pow returns a double, and the cast to int is exact for these small powers of two.
        /// Math.Pow(2, 0) = 1.0 becomes mask 1, the same as 1 &lt;&lt; 0. DYNAMIC is the only
        /// property here that uses emaskPointer.
        /// </summary>
        public bool DYNAMIC
        {
            get { return Conversion.getFlag(emaskPointer, (int) Math.Pow(2, 0)); }
            set { Conversion.setFlag(emaskPointer, (int) Math.Pow(2, 0), value); }
        }
        /// <summary>
        /// All NOSEND_ properties share the word at smaskPointer. Math.Pow(2, 15) = 32768 gives bit
        /// 15 here. Across this file the NOSEND_ masks cover bits 1–10 and 12–15; no property maps
        /// bit 0 or bit 11 of that word.
        /// </summary>
        public bool NOSEND
        {
            get { return Conversion.getFlag(smaskPointer, (int) Math.Pow(2, 15)); }
            set { Conversion.setFlag(smaskPointer, (int) Math.Pow(2, 15), value); }
        }
        public bool NOSEND_ALPHA
        {
            get { return Conversion.getFlag(smaskPointer, (int)Math.Pow(2, 8)); }
            set { Conversion.setFlag(smaskPointer, (int)Math.Pow(2, 8), value); }
        }
        public bool NOSEND_AMBIENT
        {
            get { return Conversion.getFlag(smaskPointer, (int)Math.Pow(2, 7)); }
            set { Conversion.setFlag(smaskPointer, (int)Math.Pow(2, 7), value); }
        }
        public bool NOSEND_ANGLES
        {
            get { return Conversion.getFlag(smaskPointer, (int)Math.Pow(2, 3)); }
            set { Conversion.setFlag(smaskPointer, (int)Math.Pow(2, 3), value); }
        }
        public bool NOSEND_ATTACH
        {
            get { return Conversion.getFlag(smaskPointer, (int)Math.Pow(2, 13)); }
            set { Conversion.setFlag(smaskPointer, (int)Math.Pow(2, 13), value); }
        }
        public bool NOSEND_COLOR
        {
            get { return Conversion.getFlag(smaskPointer, (int)Math.Pow(2, 10)); }
            set { Conversion.setFlag(smaskPointer, (int)Math.Pow(2, 10), value); }
        }
        public bool NOSEND_FLAGS
        {
            get { return Conversion.getFlag(smaskPointer, (int)Math.Pow(2, 6)); }
            set { Conversion.setFlag(smaskPointer, (int)Math.Pow(2, 6), value); }
        }
        public bool NOSEND_FRAME
        {
            get { return Conversion.getFlag(smaskPointer, (int)Math.Pow(2, 4)); }
            set { Conversion.setFlag(smaskPointer, (int)Math.Pow(2, 4), value); }
        }
        public bool NOSEND_LIGHT
        {
            get { return Conversion.getFlag(smaskPointer, (int)Math.Pow(2, 9)); }
            set { Conversion.setFlag(smaskPointer, (int)Math.Pow(2, 9), value); }
        }
        public bool NOSEND_ORIGIN
        {
            get { return Conversion.getFlag(smaskPointer, (int)Math.Pow(2, 2)); }
            set { Conversion.setFlag(smaskPointer, (int)Math.Pow(2, 2), value); }
        }
        public bool NOSEND_Z
        {
            get { return Conversion.getFlag(smaskPointer, (int)Math.Pow(2, 14)); }
            set { Conversion.setFlag(smaskPointer, (int)Math.Pow(2, 14), value); }
        }
        public bool NOSEND_SCALE
        {
            get { return Conversion.getFlag(smaskPointer, (int)Math.Pow(2, 1)); }
            set { Conversion.setFlag(smaskPointer, (int)Math.Pow(2, 1), value); }
        }
        public bool NOSEND_SKIN
        {
            get { return Conversion.getFlag(smaskPointer, (int)Math.Pow(2, 5)); }
            set { Conversion.setFlag(smaskPointer, (int)Math.Pow(2, 5), value); }
        }
        public bool NOSEND_SOUND
        {
            get { return Conversion.getFlag(smaskPointer, (int)Math.Pow(2, 12)); }
            set { Conversion.setFlag(smaskPointer, (int)Math.Pow(2, 12), value); }
        }
        /// <summary>
        /// CUBE, CYLINDER, SCENE and DOME are flags2 bits 20, 21, 19 and 18. CUBE's mask is 2^20 =
        /// 1048576.
        /// </summary>
        public bool CUBE
        {
            get { return Conversion.getFlag(flags2Pointer, (int)Math.Pow(2, 20)); }
            set { Conversion.setFlag(flags2Pointer, (int)Math.Pow(2, 20), value); }
        }
        public bool CYLINDER
        {
            get { return Conversion.getFlag(flags2Pointer, (int)Math.Pow(2, 21)); }
            set { Conversion.setFlag(flags2Pointer, (int)Math.Pow(2, 21), value); }
        }
        public bool SCENE
        {
            get { return Conversion.getFlag(flags2Pointer, (int)Math.Pow(2, 19)); }
            set { Conversion.setFlag(flags2Pointer, (int)Math.Pow(2, 19), value); }
        }
        public bool DOME
        {
            get { return Conversion.getFlag(flags2Pointer, (int)Math.Pow(2, 18)); }
            set { Conversion.setFlag(flags2Pointer, (int)Math.Pow(2, 18), value); }
        }


        /// <summary>
        /// Moves a raw pointer value in and out of the slot at bodyPointer. A set writes only the
        /// address and does nothing about the lifetime of what it points to.
        /// </summary>
        public IntPtr body
        {
            get { return Conversion.getIntPtrFromIntPtr(bodyPointer); }
            set { Conversion.setIntPtrFromIntPtr(bodyPointer, value); }
        }

        /// <summary>
        /// Read and written as a double through getDoubleFromIntPtr/setDoubleFromIntPtr, unlike the
        /// int-typed skill and flag words.
        /// </summary>
        public double clipfactor
        {
            get { return Conversion.getDoubleFromIntPtr(clipFactorPointer); }
            set { Conversion.setDoubleFromIntPtr(clipFactorPointer, value); }
        }

	///<summary>
///deletes textures and removes a model from memory.
///</summary>
///<return>0 on error or 1 when the model has been removed from memory.</return>
		public double ent_reload()
		{
			// Passes this entity's engine pointer and converts the var result to a double, so
			// success comes back as 1.0 and failure as 0.0.
			return Conversion.varToDouble(NativeEngFun.ent_reload(EngineObjectPointer));
		}

	///<summary>
///removes a brush or a model.
///</summary>
///<return>0 on failure or 1 if the entity has been removed.</return>
		public double ent_remove()
		{
			// Nothing here clears EngineObjectPointer or the field pointers, so after a removal
			// this wrapper still holds the old addresses.
			return Conversion.varToDouble(NativeEngFun.ent_remove(EngineObjectPointer));
		}

	///<summary>
///starts animating a model.
///</summary>
///<return>0 or 1 on failure or if model has no animation</return>
		public double ent_animate(string scene, double percent, double mode)
		{
			// The scene buffer is freed as soon as the native call returns, so the engine may use
			// it only during the call.
			IntPtr scenePtr = Conversion.getIntPtrForString(scene);
			// percent and mode are converted with doubleToVar before the call, and the var result
			// is converted back, following the same order as every other wrapper here.
			double returnValue = Conversion.varToDouble(NativeEngFun.ent_animate(EngineObjectPointer, scenePtr, Conversion.doubleToVar(percent), Conversion.doubleToVar(mode)));
			Marshal.FreeHGlobal(scenePtr);
return returnValue;
		}

	///<summary>
///animates a model from another model.
///</summary>
///<return>0 if animation started and non-zero otherwise.</return>
		public double ent_animatefrom(ENTITY source, string scene, double percent, double mode)
		{
			IntPtr scenePtr = Conversion.getIntPtrForString(scene);
			// source is dereferenced without a check, so a null source throws
			// NullReferenceException after scenePtr has been allocated.
			double returnValue = Conversion.varToDouble(NativeEngFun.ent_animatefrom(EngineObjectPointer, source.getIntPtr(), scenePtr, Conversion.doubleToVar(percent), Conversion.doubleToVar(mode)));
			Marshal.FreeHGlobal(scenePtr);
return returnValue;
		}

	///<summary>
///animates model pose with blended animation frames.
///</summary>
		public double ent_blend(string scene, double anim_percent, double blend_percent)
		{
			IntPtr scenePtr = Conversion.getIntPtrForString(scene);
			// The native ent_blend takes no entity argument and acts on the engine global my. The
			// current my is saved here so it can be restored after the call.
			ENTITY your_var = EngVar.my;
			EngVar.my = this;
			// Runs with my pointing at this entity, so the blend applies to this model rather than
			// to whatever my held before.
			double returnValue = Conversion.varToDouble(NativeEngFun.ent_blend(scenePtr, Conversion.doubleToVar(anim_percent), Conversion.doubleToVar(blend_percent)));
			// Restores the caller's my before the buffer is freed and the result returned.
			EngVar.my = your_var;
			Marshal.FreeHGlobal(scenePtr);
return returnValue;
		}

	///<summary>
///animates model pose with blended animation frames.
///</summary>
		public double ent_blendframe(ENTITY anim, string scene, double anim_percent, double blend_percent)
		{
			IntPtr scenePtr = Conversion.getIntPtrForString(scene);
			// Saves my and sets it to this, the same way ent_blend does, even though this entity's
			// pointer is also passed explicitly in the call below.
			ENTITY your_var = EngVar.my;
			EngVar.my = this;
			// anim is dereferenced without a null check. Its pointer is passed as the second
			// entity next to this one.
			double returnValue = Conversion.varToDouble(NativeEngFun.ent_blendframe(EngineObjectPointer, anim.getIntPtr(), scenePtr, Conversion.doubleToVar(anim_percent), Conversion.doubleToVar(blend_percent)));
			EngVar.my = your_var;
			Marshal.FreeHGlobal(scenePtr);
return returnValue;
		}

	///<summary>
///animates model pose with blended animation frames.
///</summary>
		public double ent_blendpose(double target, double source, double percent)
		{
			// Takes only numbers, so no unmanaged buffer is allocated or freed. Both pose numbers
			// and the percent go through doubleToVar.
			return Conversion.varToDouble(NativeEngFun.ent_blendpose(EngineObjectPointer, Conversion.doubleToVar(target), Conversion.doubleToVar(source), Conversion.doubleToVar(percent)));
		}

	///<summary>
///resets a named bone to its original transformation.
///</summary>
		public double ent_bonereset(string name)
		{
			// Copies the bone name to unmanaged memory for the duration of the native call, then
			// frees it.
			IntPtr namePtr = Conversion.getIntPtrForString(name);
			double returnValue = Conversion.varToDouble(NativeEngFun.ent_bonereset(EngineObjectPointer, namePtr));
			Marshal.FreeHGlobal(namePtr);
return returnValue;
		}

	///<summary>
///resets a bone branch with all childs to their original transformation.
///</summary>
		public double ent_bonereset_branch(string name)
		{
			// Same steps as ent_bonereset, calling the branch variant instead.
			IntPtr namePtr = Conversion.getIntPtrForString(name);
			double returnValue = Conversion.varToDouble(NativeEngFun.ent_bonereset_branch(EngineObjectPointer, namePtr));
			Marshal.FreeHGlobal(namePtr);
return returnValue;
		}

	///<summary>
///resets the transformation of all bones to their original locations.
///</summary>
		public double ent_bonereset_all()
		{
			// Takes no name, so it goes straight to the native call with no buffer handling.
			return Conversion.varToDouble(NativeEngFun.ent_bonereset_all(EngineObjectPointer));
		}

	///<summary>
///rotates the local transformation of the named bone.
///</summary>
		public double ent_bonerotate(string name, Angle angle)
		{
// Checks before any allocation, so a null angle throws without leaving an unmanaged buffer behind.
if(angle == null)
{
throw new Exception("angle may not be null");
}
			IntPtr namePtr = Conversion.getIntPtrForString(name);
			double returnValue = Conversion.varToDouble(NativeEngFun.ent_bonerotate(EngineObjectPointer, namePtr, angle.getIntPtr()));
			Marshal.FreeHGlobal(namePtr);
return returnValue;
		}

	///<summary>
///rotates the model-based transformation of a bone.
///</summary>
		public double ent_bonerotate_parent(string name, Angle angle)
		{
if(angle == null)
{
throw new Exception("angle may not be null");
}
			IntPtr namePtr = Conversion.getIntPtrForString(name);
			double returnValue = Conversion.varToDouble(NativeEngFun.ent_bonerotate_parent(EngineObjectPointer, namePtr, angle.getIntPtr()));
			Marshal.FreeHGlobal(namePtr);
return returnValue;
		}

	///<summary>
///translates the bone in x/y/z direction relatetively to the bones original transformation.
///</summary>
		public double ent_bonemove(string name, Vector offset)
		{
// Runs the null check before the name buffer is allocated, the same way ent_bonerotate does.
if(offset == null)
{
throw new Exception("angle may not be null");
}
			IntPtr namePtr = Conversion.getIntPtrForString(name);
			double returnValue = Conversion.varToDouble(NativeEngFun.ent_bonemove(EngineObjectPointer, namePtr, offset.getIntPtr()));
			Marshal.FreeHGlobal(namePtr);
return returnValue;
		}

	///<summary>
///scales the local transformation of a bone.
///</summary>
		public double ent_bonescale(string name, Vector scale)
		{
// Runs the null check on scale before the name buffer is allocated.
if(scale == null)
{
throw new Exception("angle may not be null");
}
			IntPtr namePtr = Conversion.getIntPtrForString(name);
			double returnValue = Conversion.varToDouble(NativeEngFun.ent_bonescale(EngineObjectPointer, namePtr, scale.getIntPtr()));
			Marshal.FreeHGlobal(namePtr);
return returnValue;
		}

	///<summary>
///gets the name of the bone with the given number.
///</summary>
		public string ent_bonename_name(double num)
		{
			// The native call writes the bone name into an engine string object. The fixed text
			// "dummy" serves only as the seed for creating that object with str_create.
			IntPtr namePtr = Conversion.getIntPtrForString("dummy");
			IntPtr namePtr2 = NativeEngFun.str_create(namePtr);
			NativeEngFun.ent_bonename(EngineObjectPointer, namePtr2, Conversion.doubleToVar(num));
			// Reads the text before str_remove, because the native string is gone after that call.
			string result = Conversion.getStringFromNativeStringPointer(namePtr2);
			NativeEngFun.str_remove(namePtr2);
Marshal.FreeHGlobal(namePtr);
return result;
		}

	///<summary>
///gets the handle of the bone with the given number.
///</summary>
		public int ent_bonename_handle(double num)
		{
			// Passes IntPtr.Zero instead of a string so that only the handle is returned. The
			// IntPtr result is narrowed with ToInt32.
			return NativeEngFun.ent_bonename(EngineObjectPointer, IntPtr.Zero, Conversion.doubleToVar(num)).ToInt32();
		}

	///<summary>
///gets the bone handle for a given bone name.
///</summary>
///<return>0 on failure</return>
		public int ent_bonehandle(string name, StringSet setName, double index)
		{
			// Copies name into an engine string object before the lookup, because the native
			// function takes an engine string rather than a plain buffer.
			IntPtr namePtr = Conversion.getIntPtrForString(name);
			IntPtr namePtr2 = NativeEngFun.str_create(namePtr);
			int result = NativeEngFun.ent_bonehandle(EngineObjectPointer, namePtr2, Conversion.doubleToVar(index));
			// setName is optional. When it is given, it receives the engine string's contents
			// after the lookup, read before the string is removed.
			if(setName != null)
			{
				setName(Conversion.getStringFromNativeStringPointer(namePtr2));
			}
			// Cleans up in order: the engine string is removed first, then the managed-side buffer
			// is freed.
			NativeEngFun.str_remove(namePtr2);
Marshal.FreeHGlobal(namePtr);
return result;
		}

	///<summary>
///gets the parent bone handle for a given bone name.
///</summary>
///<return>0 on failure</return>
		public int ent_boneparent(string name, StringSet setName, double index)
		{
			// Follows the same steps as ent_bonehandle but asks for the parent bone's handle.
			IntPtr namePtr = Conversion.getIntPtrForString(name);
			IntPtr namePtr2 = NativeEngFun.str_create(namePtr);
			int result = NativeEngFun.ent_boneparent(EngineObjectPointer, namePtr2, Conversion.doubleToVar(index));
			if(setName != null)
			{
				setName(Conversion.getStringFromNativeStringPointer(namePtr2));
			}
			NativeEngFun.str_remove(namePtr2);
Marshal.FreeHGlobal(namePtr);
return result;
		}

	///<summary>
///gets the eulers from a bone to an angle.
///</summary>
		public ENTITY ang_for_bone(Angle angle, string name)
		{
			IntPtr namePtr = Conversion.getIntPtrForString(name);
			// The result is written into the caller's angle object, and the entity itself is
			// returned for chaining.
			NativeEngFun.ang_for_bone(angle.getIntPtr(), EngineObjectPointer, namePtr);
			Marshal.FreeHGlobal(namePtr);
return this;
		}

	///<summary>
///gets the position of a bone to a vector.
///</summary>
		public ENTITY vec_for_bone(Vector vector, string name)
		{
			IntPtr namePtr = Conversion.getIntPtrForString(name);
			// Writes the bone position into the caller's vector.
			NativeEngFun.vec_for_bone(vector.getIntPtr(), EngineObjectPointer, namePtr);
			Marshal.FreeHGlobal(namePtr);
return this;
		}

	///<summary>
///gets the origin point from the entity to a vector.
///</summary>
		public ENTITY vec_for_ent(Vector vector)
		{
			// Copies the entity origin into the caller's vector.
			NativeEngFun.vec_for_ent(vector.getIntPtr(), EngineObjectPointer);
			return this;
		}

	///<summary>
///copies a vector to an entity.
///</summary>
		public ENTITY vec_to_ent(Vector vector)
		{
			// Works in the opposite direction to vec_for_ent: it reads vector and writes into the
			// entity.
			NativeEngFun.vec_to_ent(vector.getIntPtr(), EngineObjectPointer);
			return this;
		}

	///<summary>
///gets the MIN point from the entity to a vector.
///</summary>
		public ENTITY vec_for_min(Vector vector)
		{
			// vec_for_min and vec_for_max fill the caller's vector and return this, so the two
			// calls can be chained.
			NativeEngFun.vec_for_min(vector.getIntPtr(), EngineObjectPointer);
			return this;
		}

	///<summary>
///gets the MAX point from the entity to a vector.
///</summary>
		public ENTITY vec_for_max(Vector vector)
		{
			NativeEngFun.vec_for_max(vector.getIntPtr(), EngineObjectPointer);
			return this;
		}

	///<summary>
///gets the normal<number in mesh from the entity to a vector.
///</summary>
		public ENTITY vec_for_normal(Vector vector, double number)
		{
			// number is converted with doubleToVar like every other numeric argument, so
			// whole-number indices pass through as var values.
			NativeEngFun.vec_for_normal(vector.getIntPtr(), EngineObjectPointer, Conversion.doubleToVar(number));
			return this;
		}

	///<summary>
///gets the vertex<number in mesh from the entity to a vector.
///</summary>
		public ENTITY vec_for_mesh(Vector vector, double number)
		{
			NativeEngFun.vec_for_mesh(vector.getIntPtr(), EngineObjectPointer, Conversion.doubleToVar(number));
			return this;
		}

	///<summary>
///copies a vector to an vertex in a mesh.
///</summary>
		public ENTITY vec_to_mesh(Vector vector, double number)
		{
			// Writes vector into the mesh vertex at number, the reverse of vec_for_mesh.
			NativeEngFun.vec_to_mesh(vector.getIntPtr(), EngineObjectPointer, Conversion.doubleToVar(number));
			return this;
		}

	///<summary>
///gets the UV<number in mesh from the entity to a vector.
///</summary>
		public ENTITY vec_for_uv(Vector vector, double number)
		{
			NativeEngFun.vec_for_uv(vector.getIntPtr(), EngineObjectPointer, Conversion.doubleToVar(number));
			return this;
		}

	///<summary>
///copies a vector to a uv<number in mesh.
///</summary>
		public ENTITY vec_to_uv(Vector vector, double number)
		{
			// Writes vector into the UV at number, the reverse of vec_for_uv.
			NativeEngFun.vec_to_uv(vector.getIntPtr(), EngineObjectPointer, Conversion.doubleToVar(number));
			return this;
		}

	///<summary>
///gets the vertex<number from the model to a vector.
///</summary>
		public ENTITY vec_for_vertex(Vector vector, double number)
		{
			NativeEngFun.vec_for_vertex(vector.getIntPtr(), EngineObjectPointer, Conversion.doubleToVar(number));
			return this;
		}

	///<summary>
///corrects the normals of a given model mesh frame
///</summary>
		public ENTITY ent_fixnormals(int frame)
		{
			// The int frame is widened to double implicitly before doubleToVar converts it.
			NativeEngFun.ent_fixnormals(EngineObjectPointer, Conversion.doubleToVar(frame));
			return this;
		}

	///<summary>
///blends a named morph target to or from the model mesh.
///</summary>
		public ENTITY ent_morph(string name)
		{
			IntPtr namePtr = Conversion.getIntPtrForString(name);
			// Same buffer lifetime as the other string wrappers: freed right after the native
			// call.
			NativeEngFun.ent_morph(EngineObjectPointer, namePtr);
			Marshal.FreeHGlobal(namePtr);
return this;
		}

	///<summary>
///animates the entities skin when a mdx morph animation has been loaded.
///</summary>
		public ENTITY ent_morphskin(string filename)
		{
			IntPtr filenamePtr = Conversion.getIntPtrForString(filename);
			// filename is passed as a plain unmanaged buffer, not as an engine string object.
			NativeEngFun.ent_morphskin(EngineObjectPointer, filenamePtr);
			Marshal.FreeHGlobal(filenamePtr);
return this;
		}

	///<summary>
///clones an entity.
///</summary>
		public ENTITY ent_clone()
		{
			// Wraps the pointer returned by the native clone with createFromPointer, so the result
			// is a new wrapper, not this one.
			return createFromPointer(NativeEngFun.ent_clone(EngineObjectPointer));
		}

	///<summary>
///clones an entity with its skin.
///</summary>
		public ENTITY ent_cloneskin()
		{
			return createFromPointer(NativeEngFun.ent_cloneskin(EngineObjectPointer));
		}

	///<summary>
///gets the list of entities existing within the PVS (potential visibility space) of num.
///</summary>
///<return>null on error or the linked list of entities</return>
		public static ENTITY ent_pvs(double num, double mode)
		{
			// Static: it needs no entity. A zero pointer becomes null; otherwise a new ENTITY is
			// built directly around the first entry of the list.
			IntPtr getEntity = NativeEngFun.ent_pvs(Conversion.doubleToVar(num), Conversion.doubleToVar(mode));
			if(getEntity == IntPtr.Zero)
			{
				return null;
			} else
			{
				return new ENTITY(getEntity);
			}
		}

	///<summary>
///gets an entity in a pvs list of entities.
///</summary>
///<return>0 when no entity has been found and the entity when found.</return>
		public static ENTITY ent_next(ENTITY entity)
		{
// A null argument is passed to the native function as IntPtr.Zero instead of being dereferenced.
// Both branches wrap the result with createFromPointer.
if(entity == null)
{
return createFromPointer(NativeEngFun.ent_next(IntPtr.Zero));
}
			return createFromPointer(NativeEngFun.ent_next(entity.getIntPtr()));
		}



    }
}
