/*
 * Delegate for a parameterless handler that yields ScheduleMethod values.
 */
using System.Collections.Generic;

namespace AcknexWrapper
{
    public delegate IEnumerable<ScheduleMethod> EventVoid();
}
