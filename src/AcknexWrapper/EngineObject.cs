/*
 * Wraps a native engine pointer in a managed object whose identity is that pointer. The
 * constructor stores it, then lets the subclass derive its own pointers; all equality members and
 * the hash compare only the address, so separate wrappers of one native object are equal.
 */
namespace AcknexWrapper
{
    using System;

    public abstract class EngineObject : System.IEquatable<EngineObject>
    {
        /// <summary>
        /// Assigned once in the constructor, before initializePointers runs, so subclasses can
        /// already read it there.
        /// </summary>
        protected readonly IntPtr EngineObjectPointer;
        
        protected abstract void initializePointers();

        public EngineObject(IntPtr pointer)
        {
            this.EngineObjectPointer = pointer;
            // Runs before any subclass constructor body, so it can't rely on state set there.
            this.initializePointers();
        }

        #region CustomEquality

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            EngineObject p = obj as EngineObject;
            // Cast to object so the null test bypasses the overloaded operator and can't recurse.
            if ((object)p == null)
            {
                return false;
            }

            return EngineObjectPointer == p.EngineObjectPointer;
        }

        public bool Equals(EngineObject p)
        {
            if ((object)p == null)
            {
                return false;
            }

            return EngineObjectPointer == p.EngineObjectPointer;
        }

        public override int GetHashCode()
        {
            return EngineObjectPointer.GetHashCode();
        }

        public static bool operator ==(EngineObject a, EngineObject b)
        {
            // Also covers both arguments being null, which counts as equal.
            if (Object.ReferenceEquals(a, b))
            {
                return true;
            }

            if ((object)a == null || (object)b == null)
            {
                return false;
            }

            return a.EngineObjectPointer == b.EngineObjectPointer;
        }

        public static bool operator !=(EngineObject a, EngineObject b)
        {
            return !(a == b);
        }

        #endregion

        public IntPtr getIntPtr()
        {
            return EngineObjectPointer;
        }
    }
}
