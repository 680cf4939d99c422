/*
 * Reference-counts unmanaged memory blocks that back data wrappers. The size constructor allocates
 * a block and records one reference. The pointer constructor adds a reference only when that
 * pointer is already tracked. Each finalizer removes one reference, and the block is freed when
 * the count reaches zero. Pointers that were never allocated here are not tracked and never freed.
 * Example: allocate (1), wrap again (2), finalize both (1, then 0 and freed).
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace AcknexWrapper
{
    [StructLayout(LayoutKind.Sequential)]
    public abstract class DataObject : EngineObject
    {
        private static readonly Dictionary<IntPtr, int> heapReferences = new Dictionary<IntPtr, int>();

        private static void tryToIncreaseHeapReference(IntPtr pointer)
        {
            int numberOfReferences;

            lock (heapReferences)
            {
                numberOfReferences = 0;

                // Counts are replaced by removing the entry and adding it again. Untracked
                // pointers are left alone.
                if (heapReferences.TryGetValue(pointer, out numberOfReferences))
                {
                    numberOfReferences++;
                    heapReferences.Remove(pointer);
                    heapReferences.Add(pointer, numberOfReferences);
                }
            }
        }

        private static void tryToDecreaseHeapReference(IntPtr pointer)
        {
            int numberOfReferences;

            lock (heapReferences)
            {
                numberOfReferences = 0;

                if (heapReferences.TryGetValue(pointer, out numberOfReferences))
                {
                    numberOfReferences--;

                    // Once the last wrapper is gone, the entry is dropped before the memory is
                    // released.
                    if (numberOfReferences <= 0)
                    {
                        heapReferences.Remove(pointer);
                        Marshal.FreeHGlobal(pointer);
                        return;
                    }

                    heapReferences.Remove(pointer);
                    heapReferences.Add(pointer, numberOfReferences);
                }
            }
        }

        private static void createHeapReference(IntPtr pointer)
        {
            lock (heapReferences)
            {
                heapReferences.Add(pointer, 1);
            }
        }

        public DataObject(IntPtr pointer) : base(pointer)
        {
            tryToIncreaseHeapReference(EngineObjectPointer);
        }

        public DataObject(Int32 sizeOfMemorySegmentToCreate) : base(Marshal.AllocHGlobal(sizeOfMemorySegmentToCreate))
        {
            createHeapReference(EngineObjectPointer);
        }

        ~DataObject()
        {
            tryToDecreaseHeapReference(EngineObjectPointer);
        }
    }
}
