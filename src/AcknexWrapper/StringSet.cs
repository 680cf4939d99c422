/*
 * Delegate type for a callback that receives a single string value.
 */
namespace AcknexWrapper
{
    public delegate void StringSet(string value);
}
