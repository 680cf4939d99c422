/*
 * Exposes engine pointer variables as static properties of EngVar, each backed by a static pointer
 * field such as matProjPointer or pdiPointer. Every accessor goes through
 * AcknexWrapper.Native.Conversion. Getters pass the backing field to getIntPtrFromIntPtr and
 * return the IntPtr it yields, and setters pass the field and the new value to
 * setIntPtrFromIntPtr. Matrix properties also wrap the IntPtr they read with
 * MATRIX.createFromPointer, and the mat_effect setters unwrap a MATRIX with getIntPtr before
 * writing. Nothing is cached, so every access goes back through its backing field.
 */
using System;

using AcknexWrapper.Native;

namespace AcknexWrapper
{
    public static partial class EngVar
    {
        #region "dll variables"

        /// <summary>
        /// Read-only, since there is no setter. The getter first fetches the IntPtr held via
        /// matProjPointer, then hands it to MATRIX.createFromPointer. The MATRIX returned therefore
        /// reflects whatever the slot holds at the moment of the call.
        /// </summary>
        public static MATRIX matProj
        {
            get
            {
                return AcknexWrapper.MATRIX.createFromPointer(AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(matProjPointer));
            }
        }

        /// <summary>
        /// Same two-step read as matProj: Conversion resolves matWorldPointer to an IntPtr and
        /// MATRIX.createFromPointer wraps it. Repeated reads go back to the slot each time rather
        /// than reusing an earlier result.
        /// </summary>
        public static MATRIX matWorld
        {
            get
            {
                return AcknexWrapper.MATRIX.createFromPointer(AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(matWorldPointer));
            }
        }

        /// <summary>
        /// Read-only, so code that needs to replace the view-projection matrix cannot do it through
        /// these properties.
        /// </summary>
        public static MATRIX matViewProj
        {
            get
            {
                return AcknexWrapper.MATRIX.createFromPointer(AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(matViewProjPointer));
            }
        }

        /// <summary>
        /// Nothing here computes the inverse from matProj. The value comes straight from its own
        /// slot, matProjInvPointer, so the two agree only if whatever fills both slots keeps them
        /// in step.
        /// </summary>
        public static MATRIX matProjInv
        {
            get
            {
                return AcknexWrapper.MATRIX.createFromPointer(AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(matProjInvPointer));
            }
        }

        /// <summary>
        /// The IntPtr properties are symmetric get/set pairs with no validation. IntPtr.Zero is
        /// passed through like any other value.
        /// </summary>
        public static IntPtr pdi
        {
            get
            {
                return AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(pdiPointer);
            }
            set
            {
                // Writes go straight to setIntPtrFromIntPtr with no check or notification. No
                // other state in this class is updated alongside the pointer.
                AcknexWrapper.Native.Conversion.setIntPtrFromIntPtr(pdiPointer, value);
            }
        }

        /// <summary>
        /// Backed by pdiMousePointer, whose casing differs from the property name. pdikbd and
        /// pdijoy below follow the same pairing with their own fields.
        /// </summary>
        public static IntPtr pdimouse
        {
            get
            {
                return AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(pdiMousePointer);
            }
            set
            {
                AcknexWrapper.Native.Conversion.setIntPtrFromIntPtr(pdiMousePointer, value);
            }
        }

        public static IntPtr pdikbd
        {
            get
            {
                return AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(pdikbdPointer);
            }
            set
            {
                AcknexWrapper.Native.Conversion.setIntPtrFromIntPtr(pdikbdPointer, value);
            }
        }

        public static IntPtr pdijoy
        {
            get
            {
                return AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(pdijoyPointer);
            }
            set
            {
                AcknexWrapper.Native.Conversion.setIntPtrFromIntPtr(pdijoyPointer, value);
            }
        }

        /// <summary>
        /// pbody maps onto pBodyPointer, and pvertexdecl below maps onto pVertexDeclPointer.
        /// Property and field names do not follow one casing rule, so check the field name when
        /// adding or renaming a property.
        /// </summary>
        public static IntPtr pbody
        {
            get
            {
                return AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(pBodyPointer);
            }
            set
            {
                AcknexWrapper.Native.Conversion.setIntPtrFromIntPtr(pBodyPointer, value);
            }
        }

        public static IntPtr pvertexdecl
        {
            get
            {
                return AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(pVertexDeclPointer);
            }
            set
            {
                AcknexWrapper.Native.Conversion.setIntPtrFromIntPtr(pVertexDeclPointer, value);
            }
        }

        public static IntPtr pds
        {
            get
            {
                return AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(pdsPointer);
            }
            set
            {
                AcknexWrapper.Native.Conversion.setIntPtrFromIntPtr(pdsPointer, value);
            }
        }

        public static IntPtr pdsb
        {
            get
            {
                return AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(pdsbPointer);
            }
            set
            {
                AcknexWrapper.Native.Conversion.setIntPtrFromIntPtr(pdsbPointer, value);
            }
        }

        public static IntPtr pd3d
        {
            get
            {
                return AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(pd3dPointer);
            }
            set
            {
                AcknexWrapper.Native.Conversion.setIntPtrFromIntPtr(pd3dPointer, value);
            }
        }

        public static IntPtr pd3ddev
        {
            get
            {
                return AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(pd3dDevPointer);
            }
            set
            {
                AcknexWrapper.Native.Conversion.setIntPtrFromIntPtr(pd3dDevPointer, value);
            }
        }

        /// <summary>
        /// hWnd, hInstance, hWndTarget and hWndParent are plain IntPtr values here. No handle type
        /// or lifetime management is applied, so whatever they refer to is not owned by this class.
        /// </summary>
        public static IntPtr hWnd
        {
            get
            {
                return AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(hWndPointer);
            }
            set
            {
                AcknexWrapper.Native.Conversion.setIntPtrFromIntPtr(hWndPointer, value);
            }
        }

        public static IntPtr pd3dcaps
        {
            get
            {
                return AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(pd3dcapsPointer);
            }
            set
            {
                AcknexWrapper.Native.Conversion.setIntPtrFromIntPtr(pd3dcapsPointer, value);
            }
        }

        public static IntPtr hInstance
        {
            get
            {
                return AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(hInstancePointer);
            }
            set
            {
                AcknexWrapper.Native.Conversion.setIntPtrFromIntPtr(hInstancePointer, value);
            }
        }

        public static IntPtr hWndTarget
        {
            get
            {
                return AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(hWndTargetPointer);
            }
            set
            {
                AcknexWrapper.Native.Conversion.setIntPtrFromIntPtr(hWndTargetPointer, value);
            }
        }

        /// <summary>
        /// Treated as an opaque IntPtr like the rest. This accessor neither reads nor builds any
        /// rectangle structure; it only moves the pointer value.
        /// </summary>
        public static IntPtr pRectTarget
        {
            get
            {
                return AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(pRectTargetPointer);
            }
            set
            {
                AcknexWrapper.Native.Conversion.setIntPtrFromIntPtr(pRectTargetPointer, value);
            }
        }

        public static IntPtr pPaths
        {
            get
            {
                return AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(pPathsPointer);
            }
            set
            {
                AcknexWrapper.Native.Conversion.setIntPtrFromIntPtr(pPathsPointer, value);
            }
        }

        /// <summary>
        /// pVars passes through unchanged and gives no typed view of what the pointer refers to.
        /// </summary>
        public static IntPtr pVars
        {
            get
            {
                return AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(pVarsPointer);
            }
            set
            {
                AcknexWrapper.Native.Conversion.setIntPtrFromIntPtr(pVarsPointer, value);
            }
        }

        public static IntPtr hWndParent
        {
            get
            {
                return AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(hWndParentPointer);
            }
            set
            {
                AcknexWrapper.Native.Conversion.setIntPtrFromIntPtr(hWndParentPointer, value);
            }
        }

        /// <summary>
        /// Last of the plain IntPtr pairs. The properties after it differ by wrapping and
        /// unwrapping MATRIX objects.
        /// </summary>
        public static IntPtr pdsbs
        {
            get
            {
                return AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(pdsbsPointer);
            }
            set
            {
                AcknexWrapper.Native.Conversion.setIntPtrFromIntPtr(pdsbsPointer, value);
            }
        }

        /// <summary>
        /// Unlike the four read-only matrices, mat_effect1 through mat_effect8 have setters. A
        /// write stores the IntPtr returned by the supplied MATRIX's getIntPtr into the slot. The
        /// slot then holds that pointer, and no copy of the matrix values is made here.
        /// </summary>
        public static MATRIX mat_effect1
        {
            get
            {
                return AcknexWrapper.MATRIX.createFromPointer(AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(matEffect1Pointer));
            }
            set
            {
                // The null check runs before any write, so a rejected assignment leaves the slot
                // unchanged. It throws a plain System.Exception, which a handler catching only
                // ArgumentNullException will not intercept.
                if(value == null)
                    throw new Exception("mat_effect1 mustn't be null!");

                // Conversion here is the same AcknexWrapper.Native.Conversion used in the getters,
                // reached through the using directive.
                Conversion.setIntPtrFromIntPtr(matEffect1Pointer, value.getIntPtr());
            }
        }

        /// <summary>
        /// mat_effect2 to mat_effect8 repeat mat_effect1's pattern, each bound to its own
        /// matEffectNPointer field. A new slot needs the matching number in the getter field, the
        /// setter field and the exception message.
        /// </summary>
        public static MATRIX mat_effect2
        {
            get
            {
                return AcknexWrapper.MATRIX.createFromPointer(AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(matEffect2Pointer));
            }
            set
            {
                if (value == null)
                    throw new Exception("mat_effect2 mustn't be null!");

                Conversion.setIntPtrFromIntPtr(matEffect2Pointer, value.getIntPtr());
            }
        }

        public static MATRIX mat_effect3
        {
            get
            {
                return AcknexWrapper.MATRIX.createFromPointer(AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(matEffect3Pointer));
            }
            set
            {
                if (value == null)
                    throw new Exception("mat_effect3 mustn't be null!");

                Conversion.setIntPtrFromIntPtr(matEffect3Pointer, value.getIntPtr());
            }
        }

        public static MATRIX mat_effect4
        {
            get
            {
                return AcknexWrapper.MATRIX.createFromPointer(AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(matEffect4Pointer));
            }
            set
            {
                if (value == null)
                    throw new Exception("mat_effect4 mustn't be null!");

                Conversion.setIntPtrFromIntPtr(matEffect4Pointer, value.getIntPtr());
            }
        }

        public static MATRIX mat_effect5
        {
            get
            {
                return AcknexWrapper.MATRIX.createFromPointer(AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(matEffect5Pointer));
            }
            set
            {
                if (value == null)
                    throw new Exception("mat_effect5 mustn't be null!");

                Conversion.setIntPtrFromIntPtr(matEffect5Pointer, value.getIntPtr());
            }
        }

        public static MATRIX mat_effect6
        {
            get
            {
                return AcknexWrapper.MATRIX.createFromPointer(AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(matEffect6Pointer));
            }
            set
            {
                if (value == null)
                    throw new Exception("mat_effect6 mustn't be null!");

                Conversion.setIntPtrFromIntPtr(matEffect6Pointer, value.getIntPtr());
            }
        }

        public static MATRIX mat_effect7
        {
            get
            {
                return AcknexWrapper.MATRIX.createFromPointer(AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(matEffect7Pointer));
            }
            set
            {
                if (value == null)
                    throw new Exception("mat_effect7 mustn't be null!");

                Conversion.setIntPtrFromIntPtr(matEffect7Pointer, value.getIntPtr());
            }
        }

        /// <summary>
        /// mat_effect8 is the highest-numbered slot wrapped here. For example, assigning null to it
        /// throws "mat_effect8 mustn't be null!" and the slot keeps its previous pointer.
        /// </summary>
        public static MATRIX mat_effect8
        {
            get
            {
                return AcknexWrapper.MATRIX.createFromPointer(AcknexWrapper.Native.Conversion.getIntPtrFromIntPtr(matEffect8Pointer));
            }
            set
            {
                if (value == null)
                    throw new Exception("mat_effect8 mustn't be null!");

                Conversion.setIntPtrFromIntPtr(matEffect8Pointer, value.getIntPtr());
            }
        }

        #endregion

    }
}
