/*
 * Delegate type for a callback that receives a single int value.
 */
namespace AcknexWrapper
{
    public delegate void NativeIntSet(int value);
}
