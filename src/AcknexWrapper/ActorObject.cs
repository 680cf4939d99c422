/*
 * Wraps native engine objects so that several managed wrappers can share one engine pointer and
 * all be told when that object is removed. A static table maps each native pointer to weak
 * references of its live wrappers. The constructor registers a wrapper in that table and the
 * finalizer unregisters it. ptr_remove invalidates every wrapper for the pointer and then asks the
 * engine to remove it. All table access is serialized by locking the table itself.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using AcknexWrapper.Native;


namespace AcknexWrapper
{
    /// <summary>
    /// actor_objects can have access to a C_LINK object.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public abstract class ActorObject : EngineObject
    {
        #region static actor object management
        /// <summary>
        /// Keys are native engine pointers. Each list holds one weak reference per wrapper created
        /// around that pointer, so wrappers don't keep each other alive.
        /// </summary>
        private static readonly Dictionary<IntPtr, LinkedList<WeakReference>> objectReferences = new Dictionary<IntPtr, LinkedList<WeakReference>>();

        /// <summary>
        /// Called from the constructor. It creates the list when the first wrapper for a pointer
        /// appears and then appends this wrapper's own weak reference.
        /// </summary>
        private static void addObject(ActorObject objectToAdd)
        {
            LinkedList<WeakReference> referenceList = null;

            lock (objectReferences)
            {
                if (!objectReferences.TryGetValue(objectToAdd.getIntPtr(), out referenceList))
                {
                    referenceList = new LinkedList<WeakReference>();

#pragma warning disable
                    objectReferences.Add((IntPtr)objectToAdd.getIntPtr(), referenceList);
#pragma warning restore
                }

                referenceList.AddLast(objectToAdd.objectReference);
            }
        }

        /// <summary>
        /// Called from the finalizer. It removes this wrapper's weak reference by identity and
        /// drops the key once its list is empty, so collected pointers don't stay in the table. An
        /// unknown pointer returns without change.
        /// </summary>
        private static void removeObject(ActorObject objectToRemove)
        {
            LinkedList<WeakReference> referenceList = null;

            lock (objectReferences)
            {
                if (!objectReferences.TryGetValue(objectToRemove.getIntPtr(), out referenceList))
                {
                    return;
                }

                referenceList.Remove(objectToRemove.objectReference);

                if (referenceList.Count == 0)
                {
                    objectReferences.Remove(objectToRemove.getIntPtr());
                }
            }
        }

        public static void invalidateObject(ActorObject objectToInvalidate)
        {
            if (objectToInvalidate == null)
            {
                throw new Exception("objectToInvalidate mustn't be null!");
            }

            invalidateObject(objectToInvalidate.getIntPtr());
        }

        /// <summary>
        /// Marks every wrapper still reachable for this pointer as invalid and prunes references
        /// whose targets were collected. Example: list [A alive, B collected] leaves A.valid false
        /// and the list as [A]. Unknown pointers return without change.
        /// </summary>
        public static void invalidateObject(IntPtr objectToInvalidate)
        {
            if (objectToInvalidate == IntPtr.Zero)
            {
                throw new Exception("objectToInvalidate mustn't be null!");
            }

            LinkedList<WeakReference> referenceList = null;
            LinkedList<WeakReference> referencesToBeRemoved = null;

            ActorObject actualObject = null;

            WeakReference weakReference;

            lock (objectReferences)
            {
                if (!objectReferences.TryGetValue(objectToInvalidate, out referenceList))
                {
                    return;
                }

                // Dead references are gathered into a second list because a LinkedList can't be
                // changed while its own foreach is running.
                foreach (WeakReference innerWeakReference in referenceList)
                {
                    weakReference = innerWeakReference;

                    if (!weakReference.IsAlive)
                    {
                        if (referencesToBeRemoved == null)
                        {
                            referencesToBeRemoved = new LinkedList<WeakReference>();
                        }

                        referencesToBeRemoved.AddLast(weakReference);
                        continue;
                    }

                    // The target can still come back null after IsAlive returned true, because a
                    // collection may run in between; hence the second check.
                    actualObject = (weakReference.Target as ActorObject);

                    if (actualObject != null)
                    {
                        actualObject._valid = false;
                    }
                }

                if (referencesToBeRemoved != null)
                {
                    foreach (WeakReference innerWeakReference in referencesToBeRemoved)
                    {
                        weakReference = innerWeakReference;

                        referenceList.Remove(weakReference);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Set to true in the constructor and to false only by invalidateObject; nothing sets it
        /// back.
        /// </summary>
        private bool _valid;

        private readonly WeakReference objectReference;

        private IntPtr linkPointer = IntPtr.Zero;

        public ActorObject(IntPtr pointer) : base(pointer)
        {
            objectReference = new WeakReference(this);
            _valid = true;

            #region initialize C_LINK pointer
            // The C_LINK data is read from the same address as the object itself.
            linkPointer = pointer;
            #endregion

            addObject(this);
        }

        #region processor

        ~ActorObject()
        {
            removeObject(this);
        }

        #endregion

        #region getter
        /// <summary>
        /// Each read builds a fresh C_LINK wrapper over the stored pointer.
        /// </summary>
        public C_LINK link { get { return C_LINK.createFromPointer(linkPointer); } }

        public bool valid { get { return _valid; } }
        #endregion

        #region concrete actor object methods
        public void ptr_remove()
        {
            // Invalidating first marks every wrapper sharing this pointer before the engine
            // releases the object.
            invalidateObject(this);
            NativeEngFun.ptr_remove(EngineObjectPointer);
        }
        #endregion
    }
}
