/*
 * Wraps a native material record that the engine owns and exposes its fields as C# properties. The
 * record's address comes from EngineObjectPointer. initializePointers adds the Marshal.OffsetOf
 * offset of each named field in the NativeMATERIAL layout to that address and stores the results
 * in private IntPtr fields. The properties then read and write through Conversion helpers at those
 * addresses, so the values live in native memory rather than in this object. The pointer fields
 * start as IntPtr.Zero and hold real addresses only after initializePointers has run. The two
 * static factories hand a native pointer to the protected constructor, and the effect methods pass
 * this record's pointer to native engine functions.
 */
using AcknexWrapper.Native;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using static AcknexWrapper.Scheduler;

namespace AcknexWrapper
{
    /// <summary>
    /// Represents a material.
    /// </summary>
    public class MATERIAL : ActorObject
    {
        /// <summary>
        /// Computes every field address this class uses, each one as base address plus the field's
        /// byte offset in the NativeMATERIAL layout. For example, with a base of 0x1000 and a field
        /// offset of 8, the stored pointer would be 0x1008. The field names are plain strings, so
        /// they must match NativeMATERIAL exactly; Marshal.OffsetOf throws ArgumentException for a
        /// name the struct lacks.
        /// </summary>
        protected override void initializePointers()
        {
            // The three ambient channels each get their own address; the combined
            // ambient_blueGreenRed getter later reuses the blue address as its starting point.
            ambientBluePointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "ambient_blue");
            ambientGreenPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "ambient_green");
            ambientRedPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "ambient_red");

            // The diffuse channels follow the same pattern as ambient, one pointer per channel,
            // with blue as the start for diffuse_blueGreenRed.
            diffuseBluePointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "diffuse_blue");
            diffuseGreenPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "diffuse_green");
            diffuseRedPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "diffuse_red");

            // Specular channel addresses; specularBluePointer is also the start address for
            // specular_blueGreenRed.
            specularBluePointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "specular_blue");
            specularGreenPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "specular_green");
            specularRedPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "specular_red");

            // Emissive channel addresses; emissiveBluePointer doubles as the start address for
            // emissive_blueGreenRed.
            emissiveBluePointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "emissive_blue");
            emissiveGreenPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "emissive_green");
            emissiveRedPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "emissive_red");

            // Scalar material parameters; each address is later read or written as a double by its
            // property.
            powerPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "power");
            alphaPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "alpha");
            albedoPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "albedo");
            cyclePointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "cycle");
            lodPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "lod");
            // The effect and technique slots are read back as strings by their properties, so
            // these addresses are handed to Conversion.getStringFromIntPtr.
            effectPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "effect");
            // The native field is named "event_", with a trailing underscore, and this string must
            // keep that exact spelling.
            eventPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "event_");
            // The matrix is addressed through its first element, matrix_11, and
            // MATRIX.createFromPointer receives that address as the matrix's start.
            matrixPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "matrix_11");
            // A single address serves both the raw flags integer and all eight boolean flag
            // properties further down, which pass it with different bit masks.
            flagsPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "flags");

            // Twenty skill slots, each reached through one pointer that both skillN (as a double)
            // and raw_skillN (as an int) use.
            skill1Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skill_01");
            skill2Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skill_02");
            skill3Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skill_03");
            skill4Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skill_04");
            skill5Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skill_05");
            skill6Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skill_06");
            skill7Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skill_07");
            skill8Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skill_08");
            skill9Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skill_09");
            skill10Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skill_10");
            skill11Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skill_11");
            skill12Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skill_12");
            skill13Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skill_13");
            skill14Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skill_14");
            skill15Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skill_15");
            skill16Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skill_16");
            skill17Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skill_17");
            skill18Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skill_18");
            skill19Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skill_19");
            skill20Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skill_20");

            // Four skin slots; each holds a pointer to a BMAP record, which the skin properties
            // read or write as a pointer value.
            skin1Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skin1");
            skin2Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skin2");
            skin3Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skin3");
            skin4Pointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "skin4");
            // The d3d slots are exposed as raw IntPtr values with no wrapper object.
            d3dEffectPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "d3deffect");
            d3dMaterialPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "d3dmaterial");
            // technique is read as a string and maxbones as a double; neither has a setter.
            techniquePointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "technique");
            // This is the last address computed. Any new native field needs a line here as well as
            // a pointer field and a property.
            maxBonesPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativeMATERIAL), "maxbones");
        }

        #region Pointer
        /// <summary>
        /// Ambient channel addresses, zero until initializePointers assigns them.
        /// </summary>
        private IntPtr ambientBluePointer = IntPtr.Zero;
        private IntPtr ambientGreenPointer = IntPtr.Zero;
        private IntPtr ambientRedPointer = IntPtr.Zero;

        /// <summary>
        /// Diffuse channel addresses, set in initializePointers.
        /// </summary>
        private IntPtr diffuseBluePointer = IntPtr.Zero;
        private IntPtr diffuseGreenPointer = IntPtr.Zero;
        private IntPtr diffuseRedPointer = IntPtr.Zero;

        /// <summary>
        /// Specular channel addresses, set in initializePointers.
        /// </summary>
        private IntPtr specularBluePointer = IntPtr.Zero;
        private IntPtr specularGreenPointer = IntPtr.Zero;
        private IntPtr specularRedPointer = IntPtr.Zero;

        /// <summary>
        /// Emissive channel addresses, set in initializePointers.
        /// </summary>
        private IntPtr emissiveBluePointer = IntPtr.Zero;
        private IntPtr emissiveGreenPointer = IntPtr.Zero;
        private IntPtr emissiveRedPointer = IntPtr.Zero;

        /// <summary>
        /// Addresses of the scalar, string, event, matrix and flags fields, zero until
        /// initializePointers assigns them.
        /// </summary>
        private IntPtr powerPointer = IntPtr.Zero;
        private IntPtr alphaPointer = IntPtr.Zero;
        private IntPtr albedoPointer = IntPtr.Zero;
        private IntPtr cyclePointer = IntPtr.Zero;
        private IntPtr lodPointer = IntPtr.Zero;
        private IntPtr effectPointer = IntPtr.Zero;
        private IntPtr eventPointer = IntPtr.Zero;
        private IntPtr matrixPointer = IntPtr.Zero;
        private IntPtr flagsPointer = IntPtr.Zero;

        /// <summary>
        /// Skill addresses shared by the skillN and raw_skillN properties, so both views of a skill
        /// touch the same native bytes.
        /// </summary>
        private IntPtr skill1Pointer = IntPtr.Zero;
        private IntPtr skill2Pointer = IntPtr.Zero;
        private IntPtr skill3Pointer = IntPtr.Zero;
        private IntPtr skill4Pointer = IntPtr.Zero;
        private IntPtr skill5Pointer = IntPtr.Zero;
        private IntPtr skill6Pointer = IntPtr.Zero;
        private IntPtr skill7Pointer = IntPtr.Zero;
        private IntPtr skill8Pointer = IntPtr.Zero;
        private IntPtr skill9Pointer = IntPtr.Zero;
        private IntPtr skill10Pointer = IntPtr.Zero;
        private IntPtr skill11Pointer = IntPtr.Zero;
        private IntPtr skill12Pointer = IntPtr.Zero;
        private IntPtr skill13Pointer = IntPtr.Zero;
        private IntPtr skill14Pointer = IntPtr.Zero;
        private IntPtr skill15Pointer = IntPtr.Zero;
        private IntPtr skill16Pointer = IntPtr.Zero;
        private IntPtr skill17Pointer = IntPtr.Zero;
        private IntPtr skill18Pointer = IntPtr.Zero;
        private IntPtr skill19Pointer = IntPtr.Zero;
        private IntPtr skill20Pointer = IntPtr.Zero;

        /// <summary>
        /// Addresses of the skin, d3d, technique and maxbones slots, set in initializePointers.
        /// </summary>
        private IntPtr skin1Pointer = IntPtr.Zero;
        private IntPtr skin2Pointer = IntPtr.Zero;
        private IntPtr skin3Pointer = IntPtr.Zero;
        private IntPtr skin4Pointer = IntPtr.Zero;
        private IntPtr d3dEffectPointer = IntPtr.Zero;
        private IntPtr d3dMaterialPointer = IntPtr.Zero;
        private IntPtr techniquePointer = IntPtr.Zero;
        private IntPtr maxBonesPointer = IntPtr.Zero;

        #endregion

        /// <summary>
        /// Creates a MATERIAL class instance based on the given pointer.
        /// </summary>
        /// <param name="EngineObjectPointer">The IntPtr pointing to the EngineObject.</param>
        protected MATERIAL(IntPtr EngineObjectPointer) : base(EngineObjectPointer)
        {
        }

        /// <summary>
        /// Creates a MATERIAL class instance.
        /// </summary>
        /// <param name="EngineObjectPointer">The IntPtr pointing to the EngineObject.</param>
        /// <returns>A MATERIAL class instance that wraps the given pointer.</returns>
        static public new MATERIAL createFromPointer(IntPtr EngineObjectPointer)
        {
            // A zero pointer produces null instead of a wrapper, so callers must check for null.
            // The new modifier hides the base factory, which lets this one return MATERIAL
            // directly.
            if (EngineObjectPointer == IntPtr.Zero)
                return null;
            else
                return new MATERIAL(EngineObjectPointer);
        }

        /// <summary>
        /// Creates a new MATERIAL object in the engine.
        /// </summary>
        /// <returns>MATERIAL</returns>
        static public MATERIAL mtl_create()
        {
            // Creates the material in the engine and wraps the returned pointer. If the native
            // call returns zero, this returns null through createFromPointer.
            return MATERIAL.createFromPointer(NativeEngFun.mtl_create());
        }

        /// <summary>
        /// Blue image ambient color. Range = 0..255
        /// </summary>
        public double ambient_blue
        {
            // Reads a double at the stored address on each access. Nothing is cached, so changes
            // made by the engine show up immediately.
            get
            {
                return Conversion.getDoubleFromIntPtr(ambientBluePointer);
            }

            // Writes the value straight into native memory. The value is not clamped, so the
            // documented 0..255 range is up to the caller.
            set
            {
                Conversion.setDoubleFromIntPtr(ambientBluePointer, value);
            }
        }

        /// <summary>
        /// Green image ambient color. Range = 0..255
        /// </summary>
        public double ambient_green
        {
            // Same read path as ambient_blue, at the green channel's address.
            get
            {
                return Conversion.getDoubleFromIntPtr(ambientGreenPointer);
            }

            // Writes to the green channel's address without range checks.
            set
            {
                Conversion.setDoubleFromIntPtr(ambientGreenPointer, value);
            }
        }

        /// <summary>
        /// Red image ambient color. Range = 0..255
        /// </summary>
        public double ambient_red
        {
            // Reads the red ambient channel from native memory.
            get
            {
                return Conversion.getDoubleFromIntPtr(ambientRedPointer);
            }

            // Writes the red ambient channel without range checks.
            set
            {
                Conversion.setDoubleFromIntPtr(ambientRedPointer, value);
            }
        }

        /// <summary>
        /// Ambient color combined. Red, green, blue.
        /// </summary>
        public Color ambient_blueGreenRed
        {
            // Hands Color.createFromPointer the blue channel's address as its starting point, so
            // the result depends on the channels' layout in NativeMATERIAL starting there. There
            // is no setter; any changes go through the Color object or the single-channel
            // properties.
            get
            {
                return Color.createFromPointer(ambientBluePointer);
            }
        }

        /// <summary>
        /// Blue image diffuse color. Range = 0..255
        /// </summary>
        public double diffuse_blue
        {
            // Reads the diffuse blue double from native memory at diffuseBluePointer.
            get
            {
                return Conversion.getDoubleFromIntPtr(diffuseBluePointer);
            }

            // Writes diffuse blue unclamped.
            set
            {
                Conversion.setDoubleFromIntPtr(diffuseBluePointer, value);
            }
        }

        /// <summary>
        /// Green image diffuse color. Range = 0..255
        /// </summary>
        public double diffuse_green
        {
            // Reads diffuse green from native memory.
            get
            {
                return Conversion.getDoubleFromIntPtr(diffuseGreenPointer);
            }

            // Writes diffuse green unclamped.
            set
            {
                Conversion.setDoubleFromIntPtr(diffuseGreenPointer, value);
            }
        }

        /// <summary>
        /// Red image diffuse color. Range = 0..255
        /// </summary>
        public double diffuse_red
        {
            // Reads diffuse red from native memory.
            get
            {
                return Conversion.getDoubleFromIntPtr(diffuseRedPointer);
            }

            // Writes diffuse red unclamped.
            set
            {
                Conversion.setDoubleFromIntPtr(diffuseRedPointer, value);
            }
        }

        /// <summary>
        /// Diffuse color combined. Red, green, blue.
        /// </summary>
        public Color diffuse_blueGreenRed
        {
            // Like ambient_blueGreenRed, this starts from the blue channel's address and has no
            // setter.
            get
            {
                return Color.createFromPointer(diffuseBluePointer);
            }
        }

        /// <summary>
        /// Blue image specular color. Range = 0..255
        /// </summary>
        public double specular_blue
        {
            // Reads specular blue from native memory.
            get
            {
                return Conversion.getDoubleFromIntPtr(specularBluePointer);
            }

            // Writes specular blue unclamped.
            set
            {
                Conversion.setDoubleFromIntPtr(specularBluePointer, value);
            }
        }

        /// <summary>
        /// Green image specular color. Range = 0..255
        /// </summary>
        public double specular_green
        {
            // Reads specular green from native memory.
            get
            {
                return Conversion.getDoubleFromIntPtr(specularGreenPointer);
            }

            // Writes specular green unclamped.
            set
            {
                Conversion.setDoubleFromIntPtr(specularGreenPointer, value);
            }
        }

        /// <summary>
        /// Red image specular color. Range = 0..255
        /// </summary>
        public double specular_red
        {
            // Reads specular red from native memory.
            get
            {
                return Conversion.getDoubleFromIntPtr(specularRedPointer);
            }

            // Writes specular red unclamped.
            set
            {
                Conversion.setDoubleFromIntPtr(specularRedPointer, value);
            }
        }

        /// <summary>
        /// Specular color combined. Red, green, blue.
        /// </summary>
        public Color specular_blueGreenRed
        {
            // Builds the combined specular Color from the blue channel's address.
            get
            {
                return Color.createFromPointer(specularBluePointer);
            }
        }

        /// <summary>
        /// Blue image emissive color. Range = 0..255
        /// </summary>
        public double emissive_blue
        {
            // Reads emissive blue from native memory.
            get
            {
                return Conversion.getDoubleFromIntPtr(emissiveBluePointer);
            }

            // Writes emissive blue unclamped.
            set
            {
                Conversion.setDoubleFromIntPtr(emissiveBluePointer, value);
            }
        }

        /// <summary>
        /// Green image emissive color. Range = 0..255
        /// </summary>
        public double emissive_green
        {
            // Reads emissive green from native memory.
            get
            {
                return Conversion.getDoubleFromIntPtr(emissiveGreenPointer);
            }

            // Writes emissive green unclamped.
            set
            {
                Conversion.setDoubleFromIntPtr(emissiveGreenPointer, value);
            }
        }

        /// <summary>
        /// Red image emissive color. Range = 0..255
        /// </summary>
        public double emissive_red
        {
            // Reads emissive red from native memory.
            get
            {
                return Conversion.getDoubleFromIntPtr(emissiveRedPointer);
            }

            // Writes emissive red unclamped.
            set
            {
                Conversion.setDoubleFromIntPtr(emissiveRedPointer, value);
            }
        }

        /// <summary>
        /// Emissive color combined. Red, green, blue.
        /// </summary>
        public Color emissive_blueGreenRed
        {
            // Builds the combined emissive Color from the blue channel's address; read-only here.
            get
            {
                return Color.createFromPointer(emissiveBluePointer);
            }
        }

        /// <summary>
        /// Material specular power factor.
        /// </summary>
        public double power
        {
            // Reads the specular power double directly from the native record.
            get
            {
                return Conversion.getDoubleFromIntPtr(powerPointer);
            }

            // Writes power as given; this wrapper applies no bounds.
            set
            {
                Conversion.setDoubleFromIntPtr(powerPointer, value);
            }
        }

        /// <summary>
        /// Image alpha for effect "ALPHA_STENCIL" and "ALPHA_PAINT".
        /// </summary>
        public double alpha
        {
            // Reads alpha from native memory.
            get
            {
                return Conversion.getDoubleFromIntPtr(alphaPointer);
            }

            // Writes alpha with no range check.
            set
            {
                Conversion.setDoubleFromIntPtr(alphaPointer, value);
            }
        }

        /// <summary>
        /// Image albedo factor between 0% - 100%.
        /// </summary>
        public double albedo
        {
            // Reads albedo from native memory.
            get
            {
                return Conversion.getDoubleFromIntPtr(albedoPointer);
            }

            // Writes albedo as given; the 0%-100% range in the summary is not enforced here.
            set
            {
                Conversion.setDoubleFromIntPtr(albedoPointer, value);
            }
        }

        /// <summary>
        /// Image animation cycle.
        /// </summary>
        public double cycle
        {
            // Reads the cycle value from native memory.
            get
            {
                return Conversion.getDoubleFromIntPtr(cyclePointer);
            }

            // Writes cycle unchanged.
            set
            {
                Conversion.setDoubleFromIntPtr(cyclePointer, value);
            }
        }

        /// <summary>
        /// Image LOD bias.
        /// </summary>
        public double lod
        {
            // Reads the LOD bias double.
            get
            {
                return Conversion.getDoubleFromIntPtr(lodPointer);
            }

            // Writes the LOD bias unchanged.
            set
            {
                Conversion.setDoubleFromIntPtr(lodPointer, value);
            }
        }

        /// <summary>
        /// Effect filename.
        /// </summary>
        public String effect
        {
            // Read-only; Conversion.getStringFromIntPtr receives the slot's address and produces
            // the managed string.
            get
            {
                return Conversion.getStringFromIntPtr(effectPointer);
            }
        }

        /// <summary>
        /// Event function of the material.
        /// </summary>
        public EventVoid event_
        {
            // Write-only: the property has no getter, so the current event cannot be read back
            // through this class. The EventVoidReference pairs the managed delegate with this
            // material's EngineObjectPointer, and its NativeEventVoidFunc is what gets converted
            // to a callable function pointer.
            set
            {
                EventVoidReference evref = new EventVoidReference(value, EngineObjectPointer);
                // The argument order is (destination, value). The function pointer is the value,
                // and eventPointer is the slot in the native record that receives it.
                Conversion.setIntPtrFromIntPtr(eventPointer, Marshal.GetFunctionPointerForDelegate(evref.NativeEventVoidFunc));
            }
        }

        /// <summary>
        /// Representing the associated matrix.
        /// </summary>
        public MATRIX matrix
        {
            // Returns a MATRIX wrapper rooted at the matrix_11 address on each call; there is no
            // setter.
            get
            {
                return MATRIX.createFromPointer(matrixPointer);
            }
        }

        /// <summary>
        /// Material flags. TRANSLUCENT, equals (1<<10). PASS_SOLID, equals (1<<11). AUTORELOAD, equals (1<<24). OVERRIDE, equals (1<<22). ENABLE_RENDER, equals (1<<17). ENABLE_TREE, equals (1<<19). ENABLE_VIEW, equals (1<<18).
        /// </summary>
        public int flags
        {
            // Returns all flag bits as one int. For example, 132096 means bits 10 and 17 are set,
            // so TRANSLUCENT and ENABLE_RENDER read true.
            get
            {
                return Conversion.getIntFromIntPtr(flagsPointer);
            }

            // Replaces the whole flags word at once. Bits not named by the boolean properties are
            // overwritten too, so read, modify and write back to keep them.
            set
            {
                Conversion.setIntFromIntPtr(flagsPointer, value);
            }
        }

        /// <summary>
        /// General purpose skill 1.
        /// </summary>
        public double skill1
        {
            // Reads skill 1 as a double. raw_skill1 uses the same address, so an int written there
            // reads back here as a reinterpreted double.
            get
            {
                return Conversion.getDoubleFromIntPtr(skill1Pointer);
            }

            // Writes skill 1 as a double; raw_skill1 then sees these same bytes as an int.
            set
            {
                Conversion.setDoubleFromIntPtr(skill1Pointer, value);
            }
        }

        /// <summary>
        /// General purpose skill 2.
        /// </summary>
        public double skill2
        {
            // Reads skill 2 as a double from skill2Pointer.
            get
            {
                return Conversion.getDoubleFromIntPtr(skill2Pointer);
            }

            // Writes skill 2 as a double.
            set
            {
                Conversion.setDoubleFromIntPtr(skill2Pointer, value);
            }
        }

        /// <summary>
        /// General purpose skill 3.
        /// </summary>
        public double skill3
        {
            // Reads skill 3 as a double.
            get
            {
                return Conversion.getDoubleFromIntPtr(skill3Pointer);
            }

            // Writes skill 3 as a double.
            set
            {
                Conversion.setDoubleFromIntPtr(skill3Pointer, value);
            }
        }

        /// <summary>
        /// General purpose skill 4.
        /// </summary>
        public double skill4
        {
            // Reads skill 4 as a double.
            get
            {
                return Conversion.getDoubleFromIntPtr(skill4Pointer);
            }

            // Writes skill 4 as a double.
            set
            {
                Conversion.setDoubleFromIntPtr(skill4Pointer, value);
            }
        }

        /// <summary>
        /// General purpose skill 5.
        /// </summary>
        public double skill5
        {
            // Reads skill 5 as a double.
            get
            {
                return Conversion.getDoubleFromIntPtr(skill5Pointer);
            }

            // Writes skill 5 as a double.
            set
            {
                Conversion.setDoubleFromIntPtr(skill5Pointer, value);
            }
        }

        /// <summary>
        /// General purpose skill 6.
        /// </summary>
        public double skill6
        {
            // Reads skill 6 as a double.
            get
            {
                return Conversion.getDoubleFromIntPtr(skill6Pointer);
            }

            // Writes skill 6 as a double.
            set
            {
                Conversion.setDoubleFromIntPtr(skill6Pointer, value);
            }
        }

        /// <summary>
        /// General purpose skill 7.
        /// </summary>
        public double skill7
        {
            // Reads skill 7 as a double.
            get
            {
                return Conversion.getDoubleFromIntPtr(skill7Pointer);
            }

            // Writes skill 7 as a double.
            set
            {
                Conversion.setDoubleFromIntPtr(skill7Pointer, value);
            }
        }

        /// <summary>
        /// General purpose skill 8.
        /// </summary>
        public double skill8
        {
            // Reads skill 8 as a double.
            get
            {
                return Conversion.getDoubleFromIntPtr(skill8Pointer);
            }

            // Writes skill 8 as a double.
            set
            {
                Conversion.setDoubleFromIntPtr(skill8Pointer, value);
            }
        }

        /// <summary>
        /// General purpose skill 9.
        /// </summary>
        public double skill9
        {
            // Reads skill 9 as a double.
            get
            {
                return Conversion.getDoubleFromIntPtr(skill9Pointer);
            }

            // Writes skill 9 as a double.
            set
            {
                Conversion.setDoubleFromIntPtr(skill9Pointer, value);
            }
        }

        /// <summary>
        /// General purpose skill 10.
        /// </summary>
        public double skill10
        {
            // Reads skill 10 as a double.
            get
            {
                return Conversion.getDoubleFromIntPtr(skill10Pointer);
            }

            // Writes skill 10 as a double.
            set
            {
                Conversion.setDoubleFromIntPtr(skill10Pointer, value);
            }
        }

        /// <summary>
        /// General purpose skill 11.
        /// </summary>
        public double skill11
        {
            // Reads skill 11 as a double.
            get
            {
                return Conversion.getDoubleFromIntPtr(skill11Pointer);
            }

            // Writes skill 11 as a double.
            set
            {
                Conversion.setDoubleFromIntPtr(skill11Pointer, value);
            }
        }

        /// <summary>
        /// General purpose skill 12.
        /// </summary>
        public double skill12
        {
            // Reads skill 12 as a double.
            get
            {
                return Conversion.getDoubleFromIntPtr(skill12Pointer);
            }

            // Writes skill 12 as a double.
            set
            {
                Conversion.setDoubleFromIntPtr(skill12Pointer, value);
            }
        }

        /// <summary>
        /// General purpose skill 13.
        /// </summary>
        public double skill13
        {
            // Reads skill 13 as a double.
            get
            {
                return Conversion.getDoubleFromIntPtr(skill13Pointer);
            }

            // Writes skill 13 as a double.
            set
            {
                Conversion.setDoubleFromIntPtr(skill13Pointer, value);
            }
        }

        /// <summary>
        /// General purpose skill 14.
        /// </summary>
        public double skill14
        {
            // Reads skill 14 as a double.
            get
            {
                return Conversion.getDoubleFromIntPtr(skill14Pointer);
            }

            // Writes skill 14 as a double.
            set
            {
                Conversion.setDoubleFromIntPtr(skill14Pointer, value);
            }
        }

        /// <summary>
        /// General purpose skill 15.
        /// </summary>
        public double skill15
        {
            // Reads skill 15 as a double.
            get
            {
                return Conversion.getDoubleFromIntPtr(skill15Pointer);
            }

            // Writes skill 15 as a double.
            set
            {
                Conversion.setDoubleFromIntPtr(skill15Pointer, value);
            }
        }

        /// <summary>
        /// General purpose skill 16.
        /// </summary>
        public double skill16
        {
            // Reads skill 16 as a double.
            get
            {
                return Conversion.getDoubleFromIntPtr(skill16Pointer);
            }

            // Writes skill 16 as a double.
            set
            {
                Conversion.setDoubleFromIntPtr(skill16Pointer, value);
            }
        }

        /// <summary>
        /// General purpose skill 17.
        /// </summary>
        public double skill17
        {
            // Reads skill 17 as a double.
            get
            {
                return Conversion.getDoubleFromIntPtr(skill17Pointer);
            }

            // Writes skill 17 as a double.
            set
            {
                Conversion.setDoubleFromIntPtr(skill17Pointer, value);
            }
        }

        /// <summary>
        /// General purpose skill 18.
        /// </summary>
        public double skill18
        {
            // Reads skill 18 as a double.
            get
            {
                return Conversion.getDoubleFromIntPtr(skill18Pointer);
            }

            // Writes skill 18 as a double.
            set
            {
                Conversion.setDoubleFromIntPtr(skill18Pointer, value);
            }
        }

        /// <summary>
        /// General purpose skill 19.
        /// </summary>
        public double skill19
        {
            // Reads skill 19 as a double.
            get
            {
                return Conversion.getDoubleFromIntPtr(skill19Pointer);
            }

            // Writes skill 19 as a double.
            set
            {
                Conversion.setDoubleFromIntPtr(skill19Pointer, value);
            }
        }

        /// <summary>
        /// General purpose skill 20.
        /// </summary>
        public double skill20
        {
            // Reads skill 20, the last skill slot, as a double.
            get
            {
                return Conversion.getDoubleFromIntPtr(skill20Pointer);
            }

            // Writes skill 20 as a double.
            set
            {
                Conversion.setDoubleFromIntPtr(skill20Pointer, value);
            }
        }

        /// <summary>
        /// skill 1 as integer
        /// </summary>
        public int raw_skill1
        {
            // Reads the same address as skill1 but as an int, with no numeric conversion between
            // the two views; the bytes are shared, not translated.
            get
            {
                return Conversion.getIntFromIntPtr(skill1Pointer);
            }

            // Writes an int into skill 1's slot, which changes what skill1 returns.
            set
            {
                Conversion.setIntFromIntPtr(skill1Pointer, value);
            }
        }

        /// <summary>
        /// skill 2 as integer
        /// </summary>
        public int raw_skill2
        {
            // Int view of skill 2's slot.
            get
            {
                return Conversion.getIntFromIntPtr(skill2Pointer);
            }

            // Writes an int into skill 2's slot.
            set
            {
                Conversion.setIntFromIntPtr(skill2Pointer, value);
            }
        }

        /// <summary>
        /// skill 3 as integer
        /// </summary>
        public int raw_skill3
        {
            // Int view of skill 3's slot.
            get
            {
                return Conversion.getIntFromIntPtr(skill3Pointer);
            }

            // Writes an int into skill 3's slot.
            set
            {
                Conversion.setIntFromIntPtr(skill3Pointer, value);
            }
        }

        /// <summary>
        /// skill 4 as integer
        /// </summary>
        public int raw_skill4
        {
            // Int view of skill 4's slot.
            get
            {
                return Conversion.getIntFromIntPtr(skill4Pointer);
            }

            // Writes an int into skill 4's slot.
            set
            {
                Conversion.setIntFromIntPtr(skill4Pointer, value);
            }
        }

        /// <summary>
        /// skill 5 as integer
        /// </summary>
        public int raw_skill5
        {
            // Int view of skill 5's slot.
            get
            {
                return Conversion.getIntFromIntPtr(skill5Pointer);
            }

            // Writes an int into skill 5's slot.
            set
            {
                Conversion.setIntFromIntPtr(skill5Pointer, value);
            }
        }

        /// <summary>
        /// skill 6 as integer
        /// </summary>
        public int raw_skill6
        {
            // Int view of skill 6's slot.
            get
            {
                return Conversion.getIntFromIntPtr(skill6Pointer);
            }

            // Writes an int into skill 6's slot.
            set
            {
                Conversion.setIntFromIntPtr(skill6Pointer, value);
            }
        }

        /// <summary>
        /// skill 7 as integer
        /// </summary>
        public int raw_skill7
        {
            // Int view of skill 7's slot.
            get
            {
                return Conversion.getIntFromIntPtr(skill7Pointer);
            }

            // Writes an int into skill 7's slot.
            set
            {
                Conversion.setIntFromIntPtr(skill7Pointer, value);
            }
        }

        /// <summary>
        /// skill 8 as integer
        /// </summary>
        public int raw_skill8
        {
            // Int view of skill 8's slot.
            get
            {
                return Conversion.getIntFromIntPtr(skill8Pointer);
            }

            // Writes an int into skill 8's slot.
            set
            {
                Conversion.setIntFromIntPtr(skill8Pointer, value);
            }
        }

        /// <summary>
        /// skill 9 as integer
        /// </summary>
        public int raw_skill9
        {
            // Int view of skill 9's slot.
            get
            {
                return Conversion.getIntFromIntPtr(skill9Pointer);
            }

            // Writes an int into skill 9's slot.
            set
            {
                Conversion.setIntFromIntPtr(skill9Pointer, value);
            }
        }

        /// <summary>
        /// skill 10 as integer
        /// </summary>
        public int raw_skill10
        {
            // Int view of skill 10's slot.
            get
            {
                return Conversion.getIntFromIntPtr(skill10Pointer);
            }

            // Writes an int into skill 10's slot.
            set
            {
                Conversion.setIntFromIntPtr(skill10Pointer, value);
            }
        }

        /// <summary>
        /// skill 11 as integer
        /// </summary>
        public int raw_skill11
        {
            // Int view of skill 11's slot.
            get
            {
                return Conversion.getIntFromIntPtr(skill11Pointer);
            }

            // Writes an int into skill 11's slot.
            set
            {
                Conversion.setIntFromIntPtr(skill11Pointer, value);
            }
        }

        /// <summary>
        /// skill 12 as integer
        /// </summary>
        public int raw_skill12
        {
            // Int view of skill 12's slot.
            get
            {
                return Conversion.getIntFromIntPtr(skill12Pointer);
            }

            // Writes an int into skill 12's slot.
            set
            {
                Conversion.setIntFromIntPtr(skill12Pointer, value);
            }
        }

        /// <summary>
        /// skill 13 as integer
        /// </summary>
        public int raw_skill13
        {
            // Int view of skill 13's slot.
            get
            {
                return Conversion.getIntFromIntPtr(skill13Pointer);
            }

            // Writes an int into skill 13's slot.
            set
            {
                Conversion.setIntFromIntPtr(skill13Pointer, value);
            }
        }

        /// <summary>
        /// skill 14 as integer
        /// </summary>
        public int raw_skill14
        {
            // Int view of skill 14's slot.
            get
            {
                return Conversion.getIntFromIntPtr(skill14Pointer);
            }

            // Writes an int into skill 14's slot.
            set
            {
                Conversion.setIntFromIntPtr(skill14Pointer, value);
            }
        }

        /// <summary>
        /// skill 15 as integer
        /// </summary>
        public int raw_skill15
        {
            // Int view of skill 15's slot.
            get
            {
                return Conversion.getIntFromIntPtr(skill15Pointer);
            }

            // Writes an int into skill 15's slot.
            set
            {
                Conversion.setIntFromIntPtr(skill15Pointer, value);
            }
        }

        /// <summary>
        /// skill 16 as integer
        /// </summary>
        public int raw_skill16
        {
            // Int view of skill 16's slot.
            get
            {
                return Conversion.getIntFromIntPtr(skill16Pointer);
            }

            // Writes an int into skill 16's slot.
            set
            {
                Conversion.setIntFromIntPtr(skill16Pointer, value);
            }
        }

        /// <summary>
        /// skill 17 as integer
        /// </summary>
        public int raw_skill17
        {
            // Int view of skill 17's slot.
            get
            {
                return Conversion.getIntFromIntPtr(skill17Pointer);
            }

            // Writes an int into skill 17's slot.
            set
            {
                Conversion.setIntFromIntPtr(skill17Pointer, value);
            }
        }

        /// <summary>
        /// skill 18 as integer
        /// </summary>
        public int raw_skill18
        {
            // Int view of skill 18's slot.
            get
            {
                return Conversion.getIntFromIntPtr(skill18Pointer);
            }

            // Writes an int into skill 18's slot.
            set
            {
                Conversion.setIntFromIntPtr(skill18Pointer, value);
            }
        }

        /// <summary>
        /// skill 19 as integer
        /// </summary>
        public int raw_skill19
        {
            // Int view of skill 19's slot.
            get
            {
                return Conversion.getIntFromIntPtr(skill19Pointer);
            }

            // Writes an int into skill 19's slot.
            set
            {
                Conversion.setIntFromIntPtr(skill19Pointer, value);
            }
        }

        /// <summary>
        /// skill 20 as integer
        /// </summary>
        public int raw_skill20
        {
            // Int view of skill 20's slot.
            get
            {
                return Conversion.getIntFromIntPtr(skill20Pointer);
            }

            // Writes an int into skill 20's slot.
            set
            {
                Conversion.setIntFromIntPtr(skill20Pointer, value);
            }
        }

        /// <summary>
        /// Primary image.
        /// </summary>
        public BMAP skin1
        {
            // Two steps: first read the BMAP pointer stored in the skin1 slot, then wrap that
            // pointer. A new wrapper object is built on every get, so two reads give separate BMAP
            // instances for the same native image.
            get
            {
                return BMAP.createFromPointer(Conversion.getIntPtrFromIntPtr(skin1Pointer));
            }

            // Stores the given BMAP's engine pointer into the skin1 slot;
            // Conversion.setIntPtrFromEngineObject does the extraction from the wrapper.
            set
            {
                Conversion.setIntPtrFromEngineObject(skin1Pointer, value);
            }
        }

        /// <summary>
        /// Secondary image (NORMALMAP bump map).
        /// </summary>
        public BMAP skin2
        {
            // Reads the pointer in the skin2 slot and wraps it as a BMAP.
            get
            {
                return BMAP.createFromPointer(Conversion.getIntPtrFromIntPtr(skin2Pointer));
            }

            // Stores the given BMAP's pointer into the skin2 slot.
            set
            {
                Conversion.setIntPtrFromEngineObject(skin2Pointer, value);
            }
        }

        /// <summary>
        /// Tertiar image (ENVIRONMENT map).
        /// </summary>
        public BMAP skin3
        {
            // Reads the pointer in the skin3 slot and wraps it as a BMAP.
            get
            {
                return BMAP.createFromPointer(Conversion.getIntPtrFromIntPtr(skin3Pointer));
            }

            // Stores the given BMAP's pointer into the skin3 slot.
            set
            {
                Conversion.setIntPtrFromEngineObject(skin3Pointer, value);
            }
        }

        /// <summary>
        /// Quaternary image (LIGHTMAP).
        /// </summary>
        public BMAP skin4
        {
            // Reads the pointer in the skin4 slot and wraps it as a BMAP.
            get
            {
                return BMAP.createFromPointer(Conversion.getIntPtrFromIntPtr(skin4Pointer));
            }

            // Stores the given BMAP's pointer into the skin4 slot.
            set
            {
                Conversion.setIntPtrFromEngineObject(skin4Pointer, value);
            }
        }

        /// <summary>
        /// Shader effect
        /// </summary>
        public IntPtr d3dEffect
        {
            // Returns the pointer value held in the d3deffect slot as a bare IntPtr, not the
            // slot's own address.
            get
            {
                return Conversion.getIntPtrFromIntPtr(d3dEffectPointer);
            }

            // Overwrites the d3deffect slot with any pointer value; no type or null check happens
            // here.
            set
            {
                Conversion.setIntPtrFromIntPtr(d3dEffectPointer, value);
            }
        }

        /// <summary>
        /// DirectX material properties
        /// </summary>
        public IntPtr d3dMaterial
        {
            // Returns the pointer value held in the d3dmaterial slot.
            get
            {
                return Conversion.getIntPtrFromIntPtr(d3dMaterialPointer);
            }
            // Overwrites the d3dmaterial slot with the given pointer value.
            set
            {
                Conversion.setIntPtrFromIntPtr(d3dMaterialPointer, value);
            }
        }

        /// <summary>
        /// Technique for effect
        /// </summary>
        public String technique
        {
            // Read-only string view of the technique slot, converted by
            // Conversion.getStringFromIntPtr.
            get
            {
                return Conversion.getStringFromIntPtr(techniquePointer);
            }
        }

        /// <summary>
        /// Max. bones per model
        /// </summary>
        public double maxBones
        {
            // maxbones is stored as a double in the record and can be read but not set through
            // this class.
            get
            {
                return Conversion.getDoubleFromIntPtr(maxBonesPointer);
            }
        }

        /// <summary>
        /// Material tangent flag -> MATERIAL_TANGENT = (1<<16)
        /// </summary>
        public Boolean TANGENT
        {
            // Tests bit 16 (value 65536) of the shared flags word; the mask must match the native
            // flag constant.
            get
            {
                return Conversion.getFlag(flagsPointer, 1 << 16);
            }

            // Passes the flags address, mask 65536 and the wanted state to Conversion.setFlag.
            set
            {
                Conversion.setFlag(flagsPointer, 1 << 16, value);
            }
        }

        /// <summary>
        /// Material translucent flag -> MATERIAL_TRANSLUCENT = (1<<10)
        /// </summary>
        public Boolean TRANSLUCENT
        {
            // Tests bit 10 (value 1024) of the flags word.
            get
            {
                return Conversion.getFlag(flagsPointer, 1 << 10);
            }

            // Sets or clears bit 10 through Conversion.setFlag.
            set
            {
                Conversion.setFlag(flagsPointer, 1 << 10, value);
            }
        }

        /// <summary>
        /// Material solid pass flag -> MATERIAL_PASS_SOLID = (1<<11)
        /// </summary>
        public Boolean PASS_SOLID
        {
            // Tests bit 11 (value 2048) of the flags word.
            get
            {
                return Conversion.getFlag(flagsPointer, 1 << 11);
            }

            // Sets or clears bit 11 through Conversion.setFlag.
            set
            {
                Conversion.setFlag(flagsPointer, 1 << 11, value);
            }
        }

        /// <summary>
        /// Automatically reload textures on mode change? -> MATERIAL_AUTORELOAD = (1<<24)
        /// </summary>
        public Boolean AUTORELOAD
        {
            // Tests bit 24 (value 16777216) of the flags word.
            get
            {
                return Conversion.getFlag(flagsPointer, 1 << 24);
            }

            // Sets or clears bit 24 through Conversion.setFlag.
            set
            {
                Conversion.setFlag(flagsPointer, 1 << 24, value);
            }
        }

        /// <summary>
        /// Material override previous textures? -> MATERIAL_OVERRIDE = (1<<22)
        /// </summary>
        public Boolean OVERRIDE
        {
            // Tests bit 22 (value 4194304) of the flags word.
            get
            {
                return Conversion.getFlag(flagsPointer, 1 << 22);
            }

            // Sets or clears bit 22 through Conversion.setFlag.
            set
            {
                Conversion.setFlag(flagsPointer, 1 << 22, value);
            }
        }

        /// <summary>
        /// Allow rendering? (0=no) -> MATERIAL_ENABLE_RENDER = (1<<17)
        /// </summary>
        public Boolean ENABLE_RENDER
        {
            // Tests bit 17 (value 131072) of the flags word.
            get
            {
                return Conversion.getFlag(flagsPointer, 1 << 17);
            }

            // Sets or clears bit 17 through Conversion.setFlag.
            set
            {
                Conversion.setFlag(flagsPointer, 1 << 17, value);
            }
        }

        /// <summary>
        /// Material tree flag -> MATERIAL_ENABLE_TREE = (1<<19)
        /// </summary>
        public Boolean ENABLE_TREE
        {
            // Tests bit 19 (value 524288) of the flags word.
            get
            {
                return Conversion.getFlag(flagsPointer, 1 << 19);
            }

            // Sets or clears bit 19 through Conversion.setFlag.
            set
            {
                Conversion.setFlag(flagsPointer, 1 << 19, value);
            }
        }

        /// <summary>
        /// Material view flag -> MATERIAL_ENABLE_VIEW = (1<<18)
        /// </summary>
        public Boolean ENABLE_VIEW
        {
            // Tests bit 18 (value 262144) of the flags word.
            get
            {
                return Conversion.getFlag(flagsPointer, 1 << 18);
            }

            // Sets or clears bit 18 through Conversion.setFlag.
            set
            {
                Conversion.setFlag(flagsPointer, 1 << 18, value);
            }
        }

        /// <summary>
        /// Copies the effects of another material. 
        /// </summary>
        /// <param name="from">The other material from where the effects are copied from.</param>
        /// <returns>pointer to the (empty) effect structure</returns>
        public IntPtr effect_cpy(MATERIAL from)
        {
            // The null check uses EngineObject's comparison, which MATERIAL inherits.
            if (from == null)
                throw new Exception("from mustn't be null!");
            // Passes this material as the destination and the source material's pointer, from
            // getIntPtr, as the second argument.
            IntPtr retVal = NativeEngFun.effect_cpy(EngineObjectPointer, from.getIntPtr());
            // The native result is returned unchanged; this method does not wrap it or check it
            // for zero.
            return retVal;
        }

        /// <summary>
        /// Load a material effect (*.fxo).
        /// </summary>
        /// <param name="name">String name of the effect file.</param>
        /// <returns>pointer to the (empty) effect structure</returns>
        public IntPtr effect_load(String name)
        {
            // A null name is rejected before any unmanaged memory is allocated, so nothing needs
            // freeing on that path.
            if (name == null)
                throw new Exception("name mustn't be null!");
            // Initialised to zero but always overwritten by the native call below.
            IntPtr retVal = IntPtr.Zero;
            // Copies the name into unmanaged memory owned by this method. The native call reads it
            // from there, and the copy must be released afterwards.
            IntPtr arg = Conversion.getIntPtrForString(name);
            // Passes this material's pointer and the unmanaged name to the native loader.
            retVal = NativeEngFun.effect_load(EngineObjectPointer, arg);
            // Frees the name buffer only after the native call has returned, because freeing it
            // earlier would leave the loader reading released memory.
            Marshal.FreeHGlobal(arg);
            // Returns the native loader's pointer as is, with no wrapping and no zero check.
            return retVal;
        }
    }
}
