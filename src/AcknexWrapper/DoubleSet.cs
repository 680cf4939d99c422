/*
 * Delegate type for a callback that receives a single double value.
 */
namespace AcknexWrapper
{
    public delegate void DoubleSet(double value);
}
