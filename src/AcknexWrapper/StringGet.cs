/*
 * Delegate type for a parameterless callback that returns a string.
 */
namespace AcknexWrapper
{
    public delegate string StringGet();
}
