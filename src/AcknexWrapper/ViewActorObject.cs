/*
 * Adds layer sorting, with layer and result converted through the engine's var format, to actor
 * objects.
 */
using System;

using AcknexWrapper.Native;

namespace AcknexWrapper
{
    public abstract class ViewActorObject : ActorObject
    {
        public ViewActorObject(IntPtr pointer) : base(pointer)
        {

        }

        public double layer_sort(Int32 layer) => Conversion.varToDouble(NativeEngFun.layer_sort(EngineObjectPointer, Conversion.doubleToVar(layer)));
    }
}
