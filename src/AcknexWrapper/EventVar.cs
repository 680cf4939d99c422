/*
 * Delegate for a handler that takes one double and yields ScheduleMethod values.
 */
using System.Collections.Generic;

namespace AcknexWrapper
{
    public delegate IEnumerable<ScheduleMethod> EventVar(double p);
}
