using System;
using System.Collections.Generic;

namespace AcknexWrapper
{
    /// <summary>
    /// Describes one scheduling step. The sign of value tells frames from seconds: frames are
    /// stored positive, seconds negative.
    /// </summary>
    public struct ScheduleMethod
    {
        private enum MODE { FRAMES, SECONDS, EXECUTE_EVENT_VOID, EXECUTE_EVENT_OBJECT, PROC_EARLIEST, PROC_EARLY, PROC_NORMAL, PROC_LATE, PROC_LATEST };

        private readonly MODE mode;
        /// <summary>
        /// Positive means frames and negative means seconds. For example, waitForSeconds(2) stores
        /// -2 and waitForFrames(3) stores 3.
        /// </summary>
        public readonly double value;
        public readonly IEnumerator<AcknexWrapper.ScheduleMethod> eventToExecute;

        /// <summary>
        /// Only the PROC and event modes leave value at 0, because the numeric constructor never
        /// stores 0.
        /// </summary>
        private ScheduleMethod(MODE mode)
        {
            this.mode = mode;
            this.value = 0.0;
            this.eventToExecute = null;
        }

        private ScheduleMethod(double number, MODE mode)
        {
            this.mode = mode;
            this.eventToExecute = null;
            // A zero count is stored as 1, so waitForFrames(0) holds 1 rather than 0.
            if (number == 0) { value = 1; }
            else { value = number; }
        }

        //instant execution after number of frames:
        public static ScheduleMethod waitForFrames(int numberOfFrames) { return new AcknexWrapper.ScheduleMethod(Math.Abs(numberOfFrames), MODE.FRAMES); }
        //instant execution after number of seconds:
        public static ScheduleMethod waitForSeconds(double numberOfSeconds) { return new AcknexWrapper.ScheduleMethod(-1 * Math.Abs(numberOfSeconds), MODE.SECONDS); }
        //instant execution after number of frames (if number >= 0) or seconds (if number < 0):
        public static ScheduleMethod wait(double number)
        {
            // The cast truncates positive fractions. 2.7 waits 2 frames, and 0.5 becomes 0 and
            // then 1 frame.
            if (number >= 0) { return ScheduleMethod.waitForFrames((int)number); }
            else { return ScheduleMethod.waitForSeconds(number); }
        }


        //execution while process execution after number of frames or seconds given:
        public static readonly ScheduleMethod PROC_EARLIEST = new AcknexWrapper.ScheduleMethod(MODE.PROC_EARLIEST);
        public static readonly ScheduleMethod PROC_EARLY = new AcknexWrapper.ScheduleMethod(MODE.PROC_EARLY);
        public static readonly ScheduleMethod PROC_NORMAL = new AcknexWrapper.ScheduleMethod(MODE.PROC_NORMAL);
        public static readonly ScheduleMethod PROC_LATE = new AcknexWrapper.ScheduleMethod(MODE.PROC_LATE);
        public static readonly ScheduleMethod PROC_LATEST = new AcknexWrapper.ScheduleMethod(MODE.PROC_LATEST);

        //instant execution after number of frames (if number >= 0) or seconds (if number < 0):
        public static implicit operator ScheduleMethod(double number) { return ScheduleMethod.wait(number); }

        //instant execution of an event:
        private ScheduleMethod(EventVoid eventVoid) { mode = MODE.EXECUTE_EVENT_VOID; value = 0.0; eventToExecute = eventVoid().GetEnumerator(); }
        /// <summary>
        /// The delegate is invoked here and its enumerator is stored, so eventObject must not be
        /// null.
        /// </summary>
        private ScheduleMethod(EventObject eventObject, object parameter) { mode = MODE.EXECUTE_EVENT_OBJECT; value = 0.0; eventToExecute = eventObject(parameter).GetEnumerator(); }
        //instant execution of an event:
        public static ScheduleMethod executeEventVoid(EventVoid eventVoid) { return new AcknexWrapper.ScheduleMethod(eventVoid); }
        public static ScheduleMethod executeEventObject(EventObject eventObject, Object parameter) { return new AcknexWrapper.ScheduleMethod(eventObject, parameter); }
        //"yield return null" waits one frame; any other event is executed:
        public static implicit operator ScheduleMethod(EventVoid eventVoid) { return eventVoid == null ? ScheduleMethod.waitForFrames(1) : ScheduleMethod.executeEventVoid(eventVoid); }
    }
}
