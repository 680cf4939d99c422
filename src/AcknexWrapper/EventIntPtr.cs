/*
 * Delegate for a handler that takes a native pointer and yields ScheduleMethod values.
 */
using System;
using System.Collections.Generic;

namespace AcknexWrapper
{
    public delegate IEnumerable<ScheduleMethod> EventIntPtr(IntPtr p);
}
