/*
 * Delegate for a callback that takes a script name and line, returning an int.
 */
namespace AcknexWrapper
{
    public delegate int EventOnBreakPoint(string scriptname, int line);
}
