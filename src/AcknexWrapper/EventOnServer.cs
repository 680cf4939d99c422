/*
 * Delegate for a handler that takes a native pointer and a double id, yielding ScheduleMethod
 * values.
 */
using System.Collections.Generic;
using System;

namespace AcknexWrapper
{
    public delegate IEnumerable<ScheduleMethod> EventOnServer(IntPtr str, double id);
}
