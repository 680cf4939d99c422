/*
 * Delegate for a handler that takes any object and yields ScheduleMethod values.
 */
using System.Collections.Generic;

namespace AcknexWrapper
{
    public delegate IEnumerable<ScheduleMethod> EventObject(object param);
}
