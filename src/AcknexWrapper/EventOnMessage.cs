/*
 * Delegate whose parameters follow the Win32 window-message shape and which returns an int result.
 */
using System;

namespace AcknexWrapper
{
    public delegate int EventOnMessage(IntPtr hwnd, uint message, IntPtr WParam, IntPtr LParam);
}
