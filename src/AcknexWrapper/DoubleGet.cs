/*
 * Delegate type for a parameterless callback that returns a double.
 */
namespace AcknexWrapper
{
    public delegate double DoubleGet();
}
