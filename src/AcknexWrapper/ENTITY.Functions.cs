/*
 * Wraps engine entity, collision and physics calls for the managed ENTITY class, forwarding each
 * call to NativeEngFun. Most numeric arguments go through Conversion.doubleToVar before the native
 * call, and most numeric results come back through Conversion.varToDouble. Returned native
 * pointers are wrapped in ENTITY, BMAP, CONTACT, PARTICLE, MATERIAL or SOUND_SOURCE objects, and
 * most paths give null where the engine returned IntPtr.Zero. Instance methods act on
 * this.EngineObjectPointer, while static methods take their entity as a parameter and either
 * reject a null one or send IntPtr.Zero in its place. Two helpers add logic of their own: c_ignore
 * spreads an array over fixed-arity overloads, and pXent_setbodyflagall walks the entity list
 * through ent_next.
 */
using System;
using AcknexWrapper;
using AcknexWrapper.Native;

namespace AcknexWrapper
{
    public partial class ENTITY : ViewActorObject
    {

       /*
        * Begin: Basic Functions
        */
        public ENTITY ent_nextlight(double num)
        {
            // The index is converted to fixed point, which the native entry takes as an int. The
            // same applies to every Conversion.doubleToVar below.
            IntPtr ptr = NativeEngFun.ent_nextlight(this.EngineObjectPointer, Conversion.doubleToVar(num));
            // A zero pointer from the engine means there is no entity to return, so the caller
            // gets null instead of a wrapper around an empty handle.
            if (ptr == IntPtr.Zero)
            {
                return null;
            }
            else
            {
                // Each successful call builds a fresh ENTITY around the returned pointer, so two
                // calls can hand back separate wrapper objects for the same engine entity.
                return new ENTITY(ptr);
            }
        }

        /// <summary>
        /// Takes the vector as its native pointer and passes it to the engine for this entity. The
        /// engine's var result is turned back into a double.
        /// </summary>
        public double ent_nextvertex(Vector pos)
        {
            // pos is dereferenced with no null check, so a null vector throws here before the
            // native call is reached.
            return Conversion.varToDouble(NativeEngFun.ent_nextvertex(this.EngineObjectPointer, pos.getIntPtr()));
        }


        /// <summary>
        /// Returns this rather than a result so the call can be chained, and any value from the
        /// native call is not read.
        /// </summary>
        public ENTITY ent_preload()
        {
            NativeEngFun.ent_preload(this.EngineObjectPointer);
            return this;
        }


        /// <summary>
        /// Like ent_preload, this returns the same instance for chaining and reads no result from
        /// the native call.
        /// </summary>
        public ENTITY ent_purge()
        {
            NativeEngFun.ent_purge(this.EngineObjectPointer);
            return this;
        }


        /// <summary>
        /// The mesh comes back as a raw IntPtr with no wrapper and no zero check, so the caller
        /// must handle a zero pointer and must not treat it as a managed object.
        /// </summary>
        public IntPtr ent_getmesh(double num, double lod)
        {
            // Both the mesh number and the lod level are converted separately. For example, num 0
            // and lod 0 are each converted with doubleToVar before the call.
            return NativeEngFun.ent_getmesh(this.EngineObjectPointer, Conversion.doubleToVar(num), Conversion.doubleToVar(lod));

        }


        /// <summary>
        /// Takes a raw mesh pointer of the kind ent_getmesh returns and forwards it unchanged,
        /// together with the converted num and lod. The var result is returned as a double.
        /// </summary>
        public double ent_setmesh(IntPtr mesh, double num, double lod)
        {
            return Conversion.varToDouble(NativeEngFun.ent_setmesh(this.EngineObjectPointer, mesh, Conversion.doubleToVar(num), Conversion.doubleToVar(lod)));
        }


        /// <summary>
        /// Looks up a skin by number. A zero result becomes null, and any other pointer is wrapped
        /// through BMAP.createFromPointer.
        /// </summary>
        public BMAP ent_getskin(double num)
        {
            IntPtr bmap_ptr = NativeEngFun.ent_getskin(this.EngineObjectPointer, Conversion.doubleToVar(num));
            if (bmap_ptr == IntPtr.Zero)
            {
                return null;
            }
            else
            {
                return BMAP.createFromPointer(bmap_ptr);
            }
        }


        /// <summary>
        /// The skin pointer the engine returns is wrapped as a BMAP, or null when it is zero. The
        /// bitmap argument is dereferenced directly for its pointer.
        /// </summary>
        public BMAP ent_setskin(BMAP bmap, double num)
        {
            // bmap.getIntPtr() runs before the call, so a null bitmap throws a
            // NullReferenceException here.
            IntPtr bmap_ptr = NativeEngFun.ent_setskin(this.EngineObjectPointer, bmap.getIntPtr(), Conversion.doubleToVar(num));
            if (bmap_ptr == IntPtr.Zero)
            {
                return null;
            }
            else
            {
                return BMAP.createFromPointer(bmap_ptr);                
            }
        }


        /// <summary>
        /// Reads a vertex into the given CONTACT, or lets the engine choose the target when c is
        /// null.
        /// </summary>
        public CONTACT ent_getvertex(CONTACT c, double num)
        {
            // Starts as IntPtr.Zero so that a null contact reaches the engine as a zero pointer
            // rather than causing an exception.
            IntPtr contactPtr = IntPtr.Zero;
            if (c != null)
            {
                contactPtr = c.getIntPtr();
            }
            // The pointer the engine returns is the one that gets wrapped, not necessarily the one
            // passed in. Whether the two are the same depends on the engine.
            IntPtr returnPtr = NativeEngFun.ent_getvertex(this.EngineObjectPointer, contactPtr, Conversion.doubleToVar(num));
            if (returnPtr == IntPtr.Zero)
            {
                return null;
            }
            else
            {
                // Goes through CONTACT.createFromPointer, so the result is a wrapper built from
                // the returned pointer and not the caller's own object.
                return CONTACT.createFromPointer(returnPtr);
            }
           
        }

        /// <summary>
        /// Unlike the getter, this overload requires a contact: c.getIntPtr() is called without a
        /// null check.
        /// </summary>
        public CONTACT ent_setvertex(CONTACT c, double num)
        {
            IntPtr returnPtr = NativeEngFun.ent_setvertex(this.EngineObjectPointer, c.getIntPtr(), Conversion.doubleToVar(num));
            if (returnPtr == IntPtr.Zero)
            {
                return null;
            }
            else
            {
                return CONTACT.createFromPointer(returnPtr);
            }           
        }


        /// <summary>
        /// The material and skin number are passed to the engine and the returned pointer is
        /// wrapped as a MATERIAL.
        /// </summary>
        public MATERIAL ent_mtlset(MATERIAL material, double skin)
        {
            IntPtr ptr = NativeEngFun.ent_mtlset(this.EngineObjectPointer, material.getIntPtr(), Conversion.doubleToVar(skin));
            // No zero check comes before the wrap, unlike the skin and vertex methods, so how a
            // zero pointer is handled rests with MATERIAL.createFromPointer.
            return MATERIAL.createFromPointer(ptr);
        }

        /// <summary>
        /// Convenience overload that builds its own CONTACT for the engine to fill in, so callers
        /// do not have to supply one.
        /// </summary>
        public CONTACT ent_getvertex(double num)
        {            
            // A fresh contact is made on every call, and its pointer is the target passed to the
            // native ent_getvertex.
            CONTACT c = new CONTACT();
            // Calls the native function directly rather than the two-argument overload above. Both
            // paths run the same zero-to-null check afterwards.
            IntPtr returnPtr = NativeEngFun.ent_getvertex(this.EngineObjectPointer, c.getIntPtr(), Conversion.doubleToVar(num));
            if (returnPtr == IntPtr.Zero)
            {
                return null;
            }
            else
            {
                return CONTACT.createFromPointer(returnPtr);
            }
        }

        
        /* End: Basic Functions
         */
        public static PARTICLE ent_decal(ENTITY entity, BMAP bmap, double size, double angle)
        {
            // The entity is optional: with null, IntPtr.Zero is passed and the engine decides what
            // a decal without an entity means.
            IntPtr entityPtr = IntPtr.Zero;
            if (entity != null)
            {
               entityPtr = entity.getIntPtr();
            }
            // Only the bitmap is required. It is checked before any native call, so a null bmap
            // throws with no effect on engine state.
            if (bmap == null)
            {
                throw new Exception("bmap may not be null!");
            }
            // size and angle are passed as converted values, as in the per-entity calls.
            IntPtr ptr = NativeEngFun.ent_decal(entityPtr, bmap.getIntPtr(), Conversion.doubleToVar(size), Conversion.doubleToVar(angle));
            // A zero result becomes null. Any other pointer is wrapped as a PARTICLE through
            // createFromPointer.
            if (ptr == IntPtr.Zero)
            {
                return null;
            }
            else
            {
                return PARTICLE.createFromPointer(ptr);
            }
        }

        /// <summary>
        /// Looks up an existing decal by mesh and decal number on the given entity, which may be
        /// null.
        /// </summary>
        public static PARTICLE ent_getdecal(ENTITY entity, double mesh, double num)
        {
            // A null entity maps to IntPtr.Zero, the same pattern ent_decal uses.
            IntPtr entityPtr = IntPtr.Zero;
            if (entity != null)
            {
                entityPtr = entity.getIntPtr();
            }
            // mesh and num are both doubles converted with doubleToVar, in that order, to match
            // the native parameter order.
            IntPtr ptr = NativeEngFun.ent_getdecal(entityPtr, Conversion.doubleToVar(mesh), Conversion.doubleToVar(num));
            if (ptr == IntPtr.Zero)
            {
                return null;
            }
            else
            {
                return PARTICLE.createFromPointer(ptr);
            }
            
        }

        /// <summary>
        /// Static so that it can accept a null entity, which is sent to the engine as IntPtr.Zero.
        /// The var result comes back as a double.
        /// </summary>
        public static double ent_type(ENTITY entity)
        {
             IntPtr entityPtr = IntPtr.Zero;
             if (entity != null)
             {
                 entityPtr = entity.getIntPtr();
             }
             return Conversion.varToDouble(NativeEngFun.ent_type(entityPtr));
        }

        /// <summary>
        /// Queries this entity with a mode selector. Both the mode and the result go through the
        /// var conversions.
        /// </summary>
        public double ent_status(double mode)
        {
            return Conversion.varToDouble(NativeEngFun.ent_status(this.EngineObjectPointer, Conversion.doubleToVar(mode)));
        }

        /// <summary>
        /// Finds an entity by name. The name is marshalled to a native string pointer, and a zero
        /// result means no match, so null is returned.
        /// </summary>
        public static ENTITY ent_for_name(string name)
        {
            // Conversion.getIntPtrForString supplies the native string. Whether that memory is
            // freed later is not handled in this method.
            IntPtr intPtr = Conversion.getIntPtrForString(name);
            IntPtr returnPtr = NativeEngFun.ent_for_name(intPtr);
            if(returnPtr == IntPtr.Zero)
            {
                return null;
            }
            else
            {
               // A found entity is wrapped in a new ENTITY instance, so it is a separate object
               // from any wrapper made earlier.
               return new ENTITY(returnPtr);
            }
        }


        /// <summary>
        /// Same lookup pattern as ent_for_name, but the string names a file. A zero result also
        /// gives null.
        /// </summary>
        public static ENTITY ent_for_file(string name)
        {
            IntPtr intPtr = Conversion.getIntPtrForString(name);
            IntPtr returnPtr = NativeEngFun.ent_for_file(intPtr);
            if (returnPtr == IntPtr.Zero)
            {
                return null;
            }
            else
            {
                return new ENTITY(returnPtr);
            }
        }

        /// <summary>
        /// Passes IntPtr.Zero as the target string, leaving the engine to supply the storage. The
        /// returned native string is then read into a managed string.
        /// </summary>
        public string  str_for_entname()
        {
            IntPtr returnPtr = NativeEngFun.str_for_entname(IntPtr.Zero, this.EngineObjectPointer);
            // The result is copied out through getStringFromNativeStringPointer, so the managed
            // string does not depend on the native pointer afterwards.
            return Conversion.getStringFromNativeStringPointer(returnPtr);
        }
        
        /// <summary>
        /// Mirrors str_for_entname for the entity's file name: zero target string in, native
        /// pointer out, converted to string.
        /// </summary>
        public string str_for_entfile()
        {
            IntPtr returnPtr = NativeEngFun.str_for_entfile(IntPtr.Zero, this.EngineObjectPointer);
            return Conversion.getStringFromNativeStringPointer(returnPtr);
        }

        /// <summary>
        /// Plays the sound from this entity at the converted volume and wraps the returned handle
        /// as a SOUND_SOURCE. There is no zero check and no null check on sound.
        /// </summary>
        public SOUND_SOURCE ent_playsound(SOUND sound, double volume)
        {
            return SOUND_SOURCE.createFromPointer(NativeEngFun.ent_playsound(this.EngineObjectPointer, sound.getIntPtr(), Conversion.doubleToVar(volume)));
        }


        /// <summary>
        /// Looping counterpart of ent_playsound, with the same argument handling and the same
        /// direct wrap of the result.
        /// </summary>
        public SOUND_SOURCE ent_playloop(SOUND sound, double volume)
        {
            return SOUND_SOURCE.createFromPointer(NativeEngFun.ent_playloop(this.EngineObjectPointer, sound.getIntPtr(), Conversion.doubleToVar(volume)));
        }
      
       

      
        /*
         * Collision detection stuff
         */
        
        public double ent_buffers(double num, double lod, IntPtr ppVerts, IntPtr ppTris, IntPtr ppAttribs)
        {
            // The three buffer pointers are passed through unchanged for the engine to write into.
            // Only num, lod and the result are converted.
            return Conversion.varToDouble(NativeEngFun.ent_buffers(this.EngineObjectPointer, Conversion.doubleToVar(num), Conversion.doubleToVar(lod), ppVerts, ppTris, ppAttribs));
        }


        /// <summary>
        /// Takes the min, max and velocity of two boxes. The min and max vectors are required,
        /// while either velocity may be null.
        /// </summary>
        public static double c_intersect(Vector min1, Vector max1, Vector vel1, Vector min2, Vector max2, Vector vel2)
        {
            // Both velocity pointers default to zero so that a null velocity reaches the engine as
            // IntPtr.Zero.
            IntPtr vel1Ptr = IntPtr.Zero;
            IntPtr vel2Ptr = IntPtr.Zero;
            // All required vectors are checked before the native call, so a missing min or max
            // throws without any engine call. The checks run in argument order.
            if (min1 == null)
            {
                throw new Exception("min1 mustn't be null");
            }
            if (max1 == null)
            {
                throw new Exception("max1 mustn't be null");
            }
            // An optional velocity is read only when it is present. Otherwise its pointer stays
            // zero.
            if (vel1 != null)
            {
                vel1Ptr = vel1.getIntPtr();
            }
            if (min2 == null)
            {
                throw new Exception("min2 mustn't be null");
            }
            if (max2 == null)
            {
                throw new Exception("max2 mustn't be null");
            }
            if (vel2 != null)
            {
                vel2Ptr = vel2.getIntPtr();
            }
            // min and max pointers are taken inline here because the checks above guarantee they
            // are non-null.
            return Conversion.varToDouble(NativeEngFun.c_intersect(min1.getIntPtr(), max1.getIntPtr(), vel1Ptr, min2.getIntPtr(), max2.getIntPtr(), vel2Ptr));
        }

        /// <summary>
        /// Tests a position with a mode value. A null position throws before the engine is called.
        /// </summary>
        public static double c_content(Vector pos, double mode)
        {
           if (pos == null)
           {
               throw new Exception("pos mustn't be null");
           }
           return Conversion.varToDouble(NativeEngFun.c_content(pos.getIntPtr(), Conversion.doubleToVar(mode)));  
        }

        /// <summary>
        /// All three vectors are required. mode is an int that is widened to double before the var
        /// conversion.
        /// </summary>
        public static double c_scan(Vector pos, Angle ang, Vector sector, int mode)
        {
            if (pos == null)
            {
                throw new Exception("pos mustn't be null");
            }
            if (ang == null)
            {
                throw new Exception("ang mustn't be null");
            }
            if (sector == null)
            {
                throw new Exception("sector mustn't be null");
            }
            // The int mode goes int to double to var. For example, mode 3 becomes
            // doubleToVar(3.0).
            return Conversion.varToDouble(NativeEngFun.c_scan(pos.getIntPtr(), ang.getIntPtr(), sector.getIntPtr(), Conversion.doubleToVar(mode)));
        }


        /// <summary>
        /// Both endpoints must be present. The int mode is converted the same way as in c_scan.
        /// </summary>
        public static double c_trace(Vector from, Vector to, int mode)
        {
            if (from == null)
            {
                throw new Exception("from mustn't be null");
            }
            if (to == null)
            {
                throw new Exception("to mustn't be null");
            }
            // The trace result is returned as a double through varToDouble.
            return Conversion.varToDouble(NativeEngFun.c_trace(from.getIntPtr(), to.getIntPtr(), Conversion.doubleToVar(mode)));
        }


        /// <summary>
        /// Moves this entity. Both distance vectors must be non-null, even if one of them is meant
        /// to be zero, so pass a zero vector rather than null.
        /// </summary>
        public double c_move(Vector reldist, Vector absdist, int mode)
        {
            if (reldist == null)
            {
                throw new Exception("reldist mustn't be null");
            }
            if (absdist == null)
            {
                throw new Exception("absdist mustn't be null");
            }
            // reldist comes before absdist, matching the native parameter order, and the mode is
            // converted from int.
            return Conversion.varToDouble(NativeEngFun.c_move(this.EngineObjectPointer, reldist.getIntPtr(), absdist.getIntPtr(), Conversion.doubleToVar(mode)));
        }

        /// <summary>
        /// Rotates this entity by the given angle. A null angle throws before the engine is called.
        /// </summary>
        public double c_rotate(Angle angle, int mode)
        {
            if (angle == null)
            {
                throw new Exception("angle mustn't be null");
            }
            return Conversion.varToDouble(NativeEngFun.c_rotate(this.EngineObjectPointer, angle.getIntPtr(), Conversion.doubleToVar(mode)));
        }

        /// <summary>
        /// Takes no arguments besides this entity. The native var result is converted to a double.
        /// </summary>
        public double c_setminmax()
        {           
            return Conversion.varToDouble(NativeEngFun.c_setminmax(this.EngineObjectPointer));
        }

        /// <summary>
        /// The frame number is an int, widened to double and then converted to var.
        /// </summary>
        public double c_updatehull(int frame)
        {
            return Conversion.varToDouble(NativeEngFun.c_updatehull(this.EngineObjectPointer, Conversion.doubleToVar(frame)));
        }

        /// <summary>
        /// Turns a managed array into a call to the c_ignore overload that takes exactly that many
        /// ints, since the native side takes a fixed list of arguments.
        /// </summary>
        public static double c_ignore(int[] groupsToIgnore)
        {
            // Holds the raw int result of the chosen overload. It is converted to a double only
            // once, at the end.
            int returnValue = 0;
            // A null array is rejected before its length is read.
            if (groupsToIgnore == null)
            {
                throw new Exception("groupsToIgnore mustn't be null");
            }
            // The accepted lengths are 1 to 31, which match the cases below. An empty array or one
            // with 32 or more entries throws.
            if (groupsToIgnore.Length == 0 || groupsToIgnore.Length > 31)
            {
                throw new Exception("groupsToIgnore has to have a length between 1 and 31 !");
            }
            // Each case forwards the elements in array order and without conversion. For example,
            // {2, 5} has length 2 and calls c_ignore(2, 5).
            switch(groupsToIgnore.Length)
            {
                case 1:
                    // Single-group case. Every case after it follows the same pattern, adding one
                    // element at a time up to 31.
                    returnValue = c_ignore(groupsToIgnore[0]);
                    break;
                case 2:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1]);
                    break;
                case 3:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2]);
                    break;
                case 4:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3]);
                    break;
                case 5:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4]);
                    break;
                case 6:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5]);
                    break;
                case 7:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6]);
                    break;
                case 8:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7]);
                    break;
                case 9:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8]);
                    break;
                case 10:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9]);
                    break;
                case 11:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9], groupsToIgnore[10]);
                    break;
                case 12:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9], groupsToIgnore[10], groupsToIgnore[11]);
                    break;
                case 13:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9], groupsToIgnore[10], groupsToIgnore[11], groupsToIgnore[12]);
                    break;
                case 14:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9], groupsToIgnore[10], groupsToIgnore[11], groupsToIgnore[12], groupsToIgnore[13]);
                    break;
                case 15:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9], groupsToIgnore[10], groupsToIgnore[11], groupsToIgnore[12], groupsToIgnore[13], groupsToIgnore[14]);
                    break;
                case 16:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9], groupsToIgnore[10], groupsToIgnore[11], groupsToIgnore[12], groupsToIgnore[13], groupsToIgnore[14], groupsToIgnore[15]);
                    break;
                case 17:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9], groupsToIgnore[10], groupsToIgnore[11], groupsToIgnore[12], groupsToIgnore[13], groupsToIgnore[14], groupsToIgnore[15], groupsToIgnore[16]);
                    break;
                case 18:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9], groupsToIgnore[10], groupsToIgnore[11], groupsToIgnore[12], groupsToIgnore[13], groupsToIgnore[14], groupsToIgnore[15], groupsToIgnore[16], groupsToIgnore[17]);
                    break;
                case 19:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9], groupsToIgnore[10], groupsToIgnore[11], groupsToIgnore[12], groupsToIgnore[13], groupsToIgnore[14], groupsToIgnore[15], groupsToIgnore[16], groupsToIgnore[17], groupsToIgnore[18]);
                    break;
                case 20:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9], groupsToIgnore[10], groupsToIgnore[11], groupsToIgnore[12], groupsToIgnore[13], groupsToIgnore[14], groupsToIgnore[15], groupsToIgnore[16], groupsToIgnore[17], groupsToIgnore[18], groupsToIgnore[19]);
                    break;
                case 21:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9], groupsToIgnore[10], groupsToIgnore[11], groupsToIgnore[12], groupsToIgnore[13], groupsToIgnore[14], groupsToIgnore[15], groupsToIgnore[16], groupsToIgnore[17], groupsToIgnore[18], groupsToIgnore[19], groupsToIgnore[20]);
                    break;
                case 22:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9], groupsToIgnore[10], groupsToIgnore[11], groupsToIgnore[12], groupsToIgnore[13], groupsToIgnore[14], groupsToIgnore[15], groupsToIgnore[16], groupsToIgnore[17], groupsToIgnore[18], groupsToIgnore[19], groupsToIgnore[20], groupsToIgnore[21]);
                    break;
                case 23:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9], groupsToIgnore[10], groupsToIgnore[11], groupsToIgnore[12], groupsToIgnore[13], groupsToIgnore[14], groupsToIgnore[15], groupsToIgnore[16], groupsToIgnore[17], groupsToIgnore[18], groupsToIgnore[19], groupsToIgnore[20], groupsToIgnore[21], groupsToIgnore[22]);
                    break;
                case 24:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9], groupsToIgnore[10], groupsToIgnore[11], groupsToIgnore[12], groupsToIgnore[13], groupsToIgnore[14], groupsToIgnore[15], groupsToIgnore[16], groupsToIgnore[17], groupsToIgnore[18], groupsToIgnore[19], groupsToIgnore[20], groupsToIgnore[21], groupsToIgnore[22], groupsToIgnore[23]);
                    break;
                case 25:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9], groupsToIgnore[10], groupsToIgnore[11], groupsToIgnore[12], groupsToIgnore[13], groupsToIgnore[14], groupsToIgnore[15], groupsToIgnore[16], groupsToIgnore[17], groupsToIgnore[18], groupsToIgnore[19], groupsToIgnore[20], groupsToIgnore[21], groupsToIgnore[22], groupsToIgnore[23], groupsToIgnore[24]);
                    break;
                case 26:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9], groupsToIgnore[10], groupsToIgnore[11], groupsToIgnore[12], groupsToIgnore[13], groupsToIgnore[14], groupsToIgnore[15], groupsToIgnore[16], groupsToIgnore[17], groupsToIgnore[18], groupsToIgnore[19], groupsToIgnore[20], groupsToIgnore[21], groupsToIgnore[22], groupsToIgnore[23], groupsToIgnore[24], groupsToIgnore[25]);
                    break;
                case 27:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9], groupsToIgnore[10], groupsToIgnore[11], groupsToIgnore[12], groupsToIgnore[13], groupsToIgnore[14], groupsToIgnore[15], groupsToIgnore[16], groupsToIgnore[17], groupsToIgnore[18], groupsToIgnore[19], groupsToIgnore[20], groupsToIgnore[21], groupsToIgnore[22], groupsToIgnore[23], groupsToIgnore[24], groupsToIgnore[25], groupsToIgnore[26]);
                    break;
                case 28:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9], groupsToIgnore[10], groupsToIgnore[11], groupsToIgnore[12], groupsToIgnore[13], groupsToIgnore[14], groupsToIgnore[15], groupsToIgnore[16], groupsToIgnore[17], groupsToIgnore[18], groupsToIgnore[19], groupsToIgnore[20], groupsToIgnore[21], groupsToIgnore[22], groupsToIgnore[23], groupsToIgnore[24], groupsToIgnore[25], groupsToIgnore[26], groupsToIgnore[27]);
                    break;
                case 29:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9], groupsToIgnore[10], groupsToIgnore[11], groupsToIgnore[12], groupsToIgnore[13], groupsToIgnore[14], groupsToIgnore[15], groupsToIgnore[16], groupsToIgnore[17], groupsToIgnore[18], groupsToIgnore[19], groupsToIgnore[20], groupsToIgnore[21], groupsToIgnore[22], groupsToIgnore[23], groupsToIgnore[24], groupsToIgnore[25], groupsToIgnore[26], groupsToIgnore[27], groupsToIgnore[28]);
                    break;
                case 30:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9], groupsToIgnore[10], groupsToIgnore[11], groupsToIgnore[12], groupsToIgnore[13], groupsToIgnore[14], groupsToIgnore[15], groupsToIgnore[16], groupsToIgnore[17], groupsToIgnore[18], groupsToIgnore[19], groupsToIgnore[20], groupsToIgnore[21], groupsToIgnore[22], groupsToIgnore[23], groupsToIgnore[24], groupsToIgnore[25], groupsToIgnore[26], groupsToIgnore[27], groupsToIgnore[28], groupsToIgnore[29]);
                    break;
                case 31:
                    returnValue = c_ignore(groupsToIgnore[0], groupsToIgnore[1], groupsToIgnore[2], groupsToIgnore[3], groupsToIgnore[4], groupsToIgnore[5], groupsToIgnore[6], groupsToIgnore[7], groupsToIgnore[8], groupsToIgnore[9], groupsToIgnore[10], groupsToIgnore[11], groupsToIgnore[12], groupsToIgnore[13], groupsToIgnore[14], groupsToIgnore[15], groupsToIgnore[16], groupsToIgnore[17], groupsToIgnore[18], groupsToIgnore[19], groupsToIgnore[20], groupsToIgnore[21], groupsToIgnore[22], groupsToIgnore[23], groupsToIgnore[24], groupsToIgnore[25], groupsToIgnore[26], groupsToIgnore[27], groupsToIgnore[28], groupsToIgnore[29], groupsToIgnore[30]);
                    break;
            }
            // Any length that reaches this point matched a case, so returnValue holds that
            // overload's result in var form.
            return Conversion.varToDouble(returnValue);
        }
        /*
         * Physics stuff
         */

        public static IntPtr physX_load()
        {
            // Returns the engine's raw pointer without any wrapping or conversion.
            return NativeEngFun.physX_load();
        }

        /// <summary>
        /// Returns the native int as it is, not through varToDouble, unlike most methods in this
        /// file.
        /// </summary>
        public static int physX_destroy()
        {
            return NativeEngFun.physX_destroy();
        }

        /// <summary>
        /// time is converted to var, and the raw IntPtr result is returned without wrapping.
        /// </summary>
        public static IntPtr physX_run(double time)
        {
            return NativeEngFun.physX_run(Conversion.doubleToVar(time));
        }

        /// <summary>
        /// Converts the flag value to var and back again for the result.
        /// </summary>
        public static double pX_setccd(double active)
        {
            return Conversion.varToDouble(NativeEngFun.pX_setccd(Conversion.doubleToVar(active)));
        }

        /// <summary>
        /// The TimeStepMethod enum is cast to int, widened to double, then converted like rate and
        /// maxIter.
        /// </summary>
        public static double pX_setsteprate(double rate, double maxIter, TimeStepMethod timeStepMethod)
        {
            // The three values are passed in the order rate, maxIter, method, matching the native
            // signature.
            return Conversion.varToDouble(NativeEngFun.pX_setsteprate(Conversion.doubleToVar(rate), Conversion.doubleToVar(maxIter), Conversion.doubleToVar((int)timeStepMethod)));
        }

        /// <summary>
        /// Sets the physics unit scale through the usual var conversion in both directions.
        /// </summary>
        public static double pX_setunit(double scale)
        {
            return Conversion.varToDouble(NativeEngFun.pX_setunit(Conversion.doubleToVar(scale)));
        }

        /// <summary>
        /// stop is passed as a converted number, so a boolean-style value must be given as 0 or 1.
        /// </summary>
        public static double pX_pause(double stop)
        {
            return Conversion.varToDouble(NativeEngFun.pX_pause(Conversion.doubleToVar(stop)));
        }

        /// <summary>
        /// The group numbers and the collide value are ints converted with doubleToVar. For
        /// example, group1 2 becomes doubleToVar(2.0).
        /// </summary>
        public static double pX_setgroupcollision(int group1, int group2, int collide)
        {
            return Conversion.varToDouble(NativeEngFun.pX_setgroupcollision(Conversion.doubleToVar(group1), Conversion.doubleToVar(group2), Conversion.doubleToVar(collide)));
        }

        /// <summary>
        /// The ForceMode enum goes through an int cast before the var conversion.
        /// </summary>
        public static double pX_setforcemode(ForceMode mode)
        {
            return Conversion.varToDouble(NativeEngFun.pX_setforcemode(Conversion.doubleToVar((int)mode)));
        }


        /// <summary>
        /// A null entity throws before the call. The TriggerType enum and the trigger int are both
        /// converted to var.
        /// </summary>
        public static double pXent_settriggerflag(ENTITY entity, TriggerType type, int trigger)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            return Conversion.varToDouble(NativeEngFun.pXent_settriggerflag(entity.getIntPtr(), Conversion.doubleToVar((int)type), Conversion.doubleToVar(trigger)));
        }

        /// <summary>
        /// Sets or clears one body flag on the entity. The bool is turned into a var 1 or 0.
        /// </summary>
        public static double pXent_setbodyflag(ENTITY ent, BodyFlag bodyFlag, bool on)
        {
            // Holds the converted on/off value that is passed as the third native argument.
            int turnOn;
            // The flag is passed as its plain enum integer, not through doubleToVar, while the
            // on/off value is converted.
            int cBodyFlag = (int)bodyFlag;
            // Maps true to doubleToVar(1) and false to doubleToVar(0) before the native call.
            if (on)
            {
                turnOn = Conversion.doubleToVar(1);
            }
            else
            {
                turnOn = Conversion.doubleToVar(0);
            }
            // ent.getIntPtr() is called without a null check, so a null entity throws here.
            return Conversion.varToDouble(NativeEngFun.pXent_setbodyflag(ent.getIntPtr(), cBodyFlag, turnOn));
        }

        /// <summary>
        /// Applies one body flag to every entity found by ent_next that has a physics body. The
        /// individual results are discarded.
        /// </summary>
        public static void pXent_setbodyflagall(BodyFlag bodyFlag, bool on)
        {
            // ent_next(null) starts the walk at the first entity. Each later call continues from
            // the current one until null is returned.
            ENTITY current = ent_next(null);
            // The loop ends when ent_next yields null, so if there are no entities the body never
            // runs.
            while (current != null)
            {
                // Entities whose body field is IntPtr.Zero are skipped, so only entities with a
                // physics body get the flag.
                if (current.body != IntPtr.Zero)
                {
                    pXent_setbodyflag(current, bodyFlag, on);
                }
                // Advances before the next check. Leaving this out would make the loop repeat on
                // the same entity forever.
                current = ent_next(current);
            }
        }

        /// <summary>
        /// Both the entity and the box size are required and are checked before the native call.
        /// dynamic_CCD is an int converted to var.
        /// </summary>
        public static double pXent_setccdskeleton(ENTITY entity, Vector CCDBoxSize, int dynamic_CCD)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (CCDBoxSize == null)
            {
                throw new Exception("CCDBoxSize mustn't be null!");
            }
            // The box vector is passed by pointer and the converted dynamic_CCD value last. The
            // var result comes back as a double.
            return Conversion.varToDouble(NativeEngFun.pXent_setccdskeleton(entity.getIntPtr(), CCDBoxSize.getIntPtr(), Conversion.doubleToVar(dynamic_CCD)));

        }


    }
    
}
