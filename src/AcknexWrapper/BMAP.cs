/*
 * Exposes engine bitmap functions as static factories and instance methods on a wrapper holding
 * the native bitmap pointer. Integer and double arguments are converted to the engine's var format
 * before each native call, and var results are converted back. Names are copied to unmanaged
 * memory for the call only and freed right after it. Factories return null when the engine returns
 * a zero pointer. Each new wrapper registers through the ActorObject constructor, so later
 * invalidation reaches it.
 */
using System;
using System.Runtime.InteropServices;

using AcknexWrapper.Native;

namespace AcknexWrapper
{
    public class BMAP : ActorObject
    {

        /// <summary>
        /// Bitmaps have no extra sub-pointers to set up, so this override is left empty.
        /// </summary>
        protected override void initializePointers()
        {
            // not needed in a bitmap object
        }

        protected BMAP(IntPtr EngineObjectPointer) : base(EngineObjectPointer)
        {


        }

        /// <summary>
        /// Returns null for a zero pointer instead of building a wrapper around nothing; bmap_to_uv
        /// relies on this.
        /// </summary>
        public static BMAP createFromPointer(IntPtr EngineObjectPointer)
        {
            if (EngineObjectPointer == IntPtr.Zero)
            {
                return null;
            }

            return new BMAP(EngineObjectPointer);
        }

        /// <summary>
        /// Creates an engine bitmap from integer sizes. Each size goes through doubleToVar, so
        /// width 256 reaches the engine as the var form of 256.0.
        /// </summary>
        public static BMAP bmap_createblack(Int32 width, Int32 height, Int32 bits)
        {
            IntPtr bmapPointer =
                NativeEngFun.bmap_createblack(
                    Conversion.doubleToVar(width),
                    Conversion.doubleToVar(height),
                    Conversion.doubleToVar(bits));

            if (bmapPointer == IntPtr.Zero)
            {
                return null;
            }

            return new BMAP(bmapPointer);

        }

        /// <summary>
        /// A null name throws before any unmanaged memory is allocated. Otherwise the name buffer
        /// is freed right after the native call, whether or not that call produced a bitmap.
        /// </summary>
        public static BMAP bmap_createpart(string name, Int32 x, Int32 y, Int32 width, Int32 height)
        {

            IntPtr ptrName = IntPtr.Zero;

            IntPtr bmapPointer = IntPtr.Zero;

            if (name == null)
            {
                throw new Exception("name mustn't be null");
            }

            // The unmanaged copy must outlive the native call, so it is freed only after
            // bmap_createpart returns.
            ptrName = Conversion.getIntPtrForString(name);

            bmapPointer =
                NativeEngFun.bmap_createpart(
                    ptrName,
                    Conversion.doubleToVar(x),
                    Conversion.doubleToVar(y),
                    Conversion.doubleToVar(width),
                    Conversion.doubleToVar(height)
                );

            Marshal.FreeHGlobal(ptrName);

            if (bmapPointer == IntPtr.Zero)
            {
                return null;
            }

            return new BMAP(bmapPointer);

        }

        /// <summary>
        /// Same pattern as bmap_createpart: the name is checked, copied, passed and freed, and a
        /// zero result becomes null.
        /// </summary>
        public static BMAP bmap_create(string name)
        {
            IntPtr ptrName = IntPtr.Zero;

            IntPtr bmapPointer = IntPtr.Zero;

            if (name == null)
            {
                throw new Exception("name mustn't be null");
            }

            ptrName = Conversion.getIntPtrForString(name);

            bmapPointer =
                NativeEngFun.bmap_create(
                    ptrName
                );

            Marshal.FreeHGlobal(ptrName);

            if (bmapPointer == IntPtr.Zero)
            {
                return null;
            }

            return new BMAP(bmapPointer);

        }

        /// <summary>
        /// Same name handling as bmap_create, passing the copied name to bmap_for_texture instead.
        /// </summary>
        public static BMAP bmap_for_texture(string name)
        {
            IntPtr ptrName = IntPtr.Zero;

            IntPtr bmapPointer = IntPtr.Zero;

            if (name == null)
            {
                throw new Exception("name mustn't be null");
            }

            ptrName = Conversion.getIntPtrForString(name);

            bmapPointer =
                NativeEngFun.bmap_for_texture(
                    ptrName
                );

            Marshal.FreeHGlobal(ptrName);

            if (bmapPointer == IntPtr.Zero)
            {
                return null;
            }

            return new BMAP(bmapPointer);

        }

        /// <summary>
        /// Draws a bitmap at a certain position.
        /// </summary>
        /// <param name="bmDest"></param>
        /// <param name="vDestPos"></param>
        /// <param name="vDestSize"></param>
        /// <returns></returns>
        public double bmap_blit(BMAP bmDest, Vector vDestPos, Vector vDestSize)
        {

            if (bmDest == null)
            {
                throw new Exception("destination bmap mustn't be null");
            }

            IntPtr ptrDestPos = IntPtr.Zero;
            if (vDestPos != null)
            {
                ptrDestPos = vDestPos.getIntPtr();
            }

            IntPtr ptrDestSize = IntPtr.Zero;
            if (vDestSize != null)
            {
                ptrDestSize = vDestSize.getIntPtr();
            }

            return
                Conversion.varToDouble(
                    NativeEngFun.bmap_blit(bmDest.getIntPtr(), EngineObjectPointer, ptrDestPos, ptrDestSize)
                );
        }

        /// <summary>
        /// Draws a bitmap at a certain position. 
        /// </summary>
        /// <param name="bmDest"></param>
        /// <param name="vDestPos"></param>
        /// <param name="vDestSize"></param>
        /// <param name="vSrcPos"></param>
        /// <param name="vSrcSize"></param>
        /// <returns></returns>
        public double bmap_blitpart(BMAP bmDest, Vector vDestPos, Vector vDestSize, Vector vSrcPos, Vector vSrcSize)
        {

            if (bmDest == null)
            {
                throw new Exception("destination bmap mustn't be null");
            }

            IntPtr ptrDestPos = IntPtr.Zero;
            if (vDestPos != null)
            {
                ptrDestPos = vDestPos.getIntPtr();
            }

            IntPtr ptrDestSize = IntPtr.Zero;
            if (vDestSize != null)
            {
                ptrDestSize = vDestSize.getIntPtr();
            }

            IntPtr ptrSrcPos = IntPtr.Zero;
            if (vSrcPos != null)
            {
                ptrSrcPos = vSrcPos.getIntPtr();
            }

            IntPtr ptrSrcSize = IntPtr.Zero;
            if (vSrcSize != null)
            {
                ptrSrcSize = vSrcSize.getIntPtr();
            }

            return
                Conversion.varToDouble(
                    NativeEngFun.bmap_blitpart(bmDest.getIntPtr(), EngineObjectPointer, ptrDestPos, ptrDestSize, ptrSrcPos, ptrSrcSize)
                );
        }

        /// <summary>
        /// Fills a bitmap with a color
        /// </summary>
        /// <param name="color"></param>
        /// <param name="alpha"></param>
        /// <returns></returns>
        public BMAP bmap_fill(Color color, Double alpha)
        {
            if (color == null)
            {
                throw new Exception("color mustn't be null");
            }

            NativeEngFun.bmap_fill(EngineObjectPointer, color.getIntPtr(), Conversion.doubleToVar(alpha));

            return this;
        }

        /// <summary>
        /// A frame number such as 3 is sent as var 3.0, and a zero result gives null.
        /// </summary>
        public static BMAP bmap_for_entity(ENTITY entity, Int32 frame)
        {

            IntPtr bmapPointer = NativeEngFun.bmap_for_entity(entity.getIntPtr(), Conversion.doubleToVar(frame));

            if (bmapPointer == IntPtr.Zero)
            {
                return null;
            }

            return new BMAP(bmapPointer);
        }

        /// <summary>
        /// Writes the screen into this existing bitmap and returns this rather than a new wrapper.
        /// </summary>
        public BMAP bmap_for_screen(Int32 modify, Int32 delay)
        {

            NativeEngFun.bmap_for_screen(EngineObjectPointer, Conversion.doubleToVar(modify), Conversion.doubleToVar(delay));

            return this;
        }

        /// <summary>
        /// Truncates the var result toward zero when casting to Int32. The width and format getters
        /// below do the same.
        /// </summary>
        public Int32 bmap_height()
        {

            return (Int32) Conversion.varToDouble(NativeEngFun.bmap_height(EngineObjectPointer));
        }

        public Int32 bmap_width()
        {
            return (Int32) Conversion.varToDouble(NativeEngFun.bmap_width(EngineObjectPointer));
        }

        public Int32 bmap_format()
        {
            return (Int32) Conversion.varToDouble(NativeEngFun.bmap_format(EngineObjectPointer));
        }

        /// <summary>
        /// Loads a bitmap file into an existing bitmap. 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public BMAP bmap_load(String name, Int32 mode)
        {
            IntPtr ptrName = Conversion.getIntPtrForString(name);

            NativeEngFun.bmap_load(EngineObjectPointer, ptrName, Conversion.doubleToVar(mode));

            Marshal.FreeHGlobal(ptrName);

            return this;
        }

        /// <summary>
        /// Lock bmap pixels for in/output
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public Int32 bmap_lock(Int32 mode)
        {

            return (Int32) Conversion.varToDouble(NativeEngFun.bmap_lock(EngineObjectPointer, Conversion.doubleToVar(mode)));
        }

        /// <summary>
        /// Returns the engine's raw pointer result unconverted.
        /// </summary>
        public IntPtr bmap_preload()
        {

            return NativeEngFun.bmap_preload(EngineObjectPointer);
        }

        public BMAP bmap_purge()
        {

            NativeEngFun.bmap_purge(EngineObjectPointer);

            return this;
        }

        /// <summary>
        /// Sets a bitmap, a cube map side, or a screen as offscreen rendertarget
        /// </summary>
        /// <param name="bmap"></param>
        /// <param name="num"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static Int32 bmap_rendertarget(BMAP bmap, Int32 num, Int32 mode)
        {
            if (bmap == null)
            {
                return (Int32) Conversion.varToDouble(
                    NativeEngFun.bmap_rendertarget(
                        IntPtr.Zero,
                        Conversion.doubleToVar(num),
                        Conversion.doubleToVar(mode)
                    )
                );
            }

            return (Int32) Conversion.varToDouble(
                NativeEngFun.bmap_rendertarget(
                    bmap.getIntPtr(),
                    Conversion.doubleToVar(num),
                    Conversion.doubleToVar(mode)
                )
            );
        }

        /// <summary>
        /// Processes a bitmap with a material.
        /// </summary>
        /// <param name="bmSrc"></param>
        /// <param name="mtl"></param>
        /// <returns></returns>
        public BMAP bmap_process(BMAP bmSrc, MATERIAL mtl)
        {

            IntPtr ptrBmSrc = IntPtr.Zero;

            if (bmSrc != null)
            {
                ptrBmSrc = bmSrc.getIntPtr();
            }

            if (mtl == null)
            {
                throw new Exception("mtl may not be null!");
            }

            NativeEngFun.bmap_process(this.getIntPtr(), ptrBmSrc, mtl.getIntPtr());

            return this;

        }
        /// <summary>
        /// The name is copied, passed to the engine and freed; the method then returns this.
        /// </summary>
        public BMAP bmap_save(String name)
        {
            IntPtr ptrName = Conversion.getIntPtrForString(name);

            NativeEngFun.bmap_save(EngineObjectPointer, ptrName);

            Marshal.FreeHGlobal(ptrName);

            return this;
        }

        /// <summary>
        /// Converts a pixel intensity to alpha, with limiting
        /// </summary>
        /// <param name="percent"></param>
        /// <returns></returns>
        public BMAP bmap_to_alpha(Double percent)
        {

            NativeEngFun.bmap_to_alpha(EngineObjectPointer, Conversion.doubleToVar(percent));

            return this;
        }

        /// <summary>
        /// Generates a cubemap from 6 linear bitmaps
        /// </summary>
        /// <returns></returns>
        public BMAP bmap_to_cubemap()
        {

            NativeEngFun.bmap_to_cubemap(EngineObjectPointer);

            return this;
        }

        public BMAP bmap_to_format(Int32 format)
        {

            NativeEngFun.bmap_to_format(EngineObjectPointer, Conversion.doubleToVar(format));

            return this;
        }

        public BMAP bmap_to_mipmap()
        {

            NativeEngFun.bmap_to_mipmap(EngineObjectPointer);

            return this;
        }

        public BMAP bmap_to_normals(Int32 factor)
        {

            NativeEngFun.bmap_to_normals(EngineObjectPointer, Conversion.doubleToVar(factor));

            return this;
        }

        /// <summary>
        /// Unlike most transforms here, this yields a separate wrapper, or null if the engine
        /// returns a zero pointer.
        /// </summary>
        public BMAP bmap_to_uv()
        {

            return createFromPointer(NativeEngFun.bmap_to_uv(EngineObjectPointer));
        }

        /// <summary>
        /// Unlock bmap pixels
        /// </summary>
        /// <returns></returns>
        public Double bmap_unlock()
        {

            return Conversion.varToDouble(NativeEngFun.bmap_unlock(EngineObjectPointer));
        }


        public Double bmap_zbuffer()
        {

            return Conversion.varToDouble(NativeEngFun.bmap_zbuffer(EngineObjectPointer));
        }

        /// <summary>
        /// Coordinates become vars, but the pixel value comes back as a raw Int32 with no var
        /// conversion.
        /// </summary>
        public Int32 pixel_for_bmap(Int32 x, Int32 y)
        {
            return NativeEngFun.pixel_for_bmap(EngineObjectPointer, Conversion.doubleToVar(x), Conversion.doubleToVar(y));
        }

        /// <summary>
        /// The pixel value is passed raw, while x and y are converted to vars.
        /// </summary>
        public Int32 pixel_to_bmap(Int32 x, Int32 y, Int32 pixel)
        {
            return NativeEngFun.pixel_to_bmap(EngineObjectPointer, Conversion.doubleToVar(x), Conversion.doubleToVar(y), pixel);
        }
    }
}
