using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using AcknexWrapper;
using Xunit;

namespace YED.Tests
{
    /// <summary>
    /// The Scheduler's frame loop over the engine, as a program starts it: engine_open, then
    /// StartScheduler on the calling thread until the loop is closed.
    /// </summary>
    [Collection("Engine")]
    public class SchedulerTests
    {
        readonly List<double> frames = new List<double>();
        double secondsWaited;

        IEnumerable<ScheduleMethod> waiting()
        {
            yield return 1;
            frames.Add(EngVar.total_frames);
            yield return 3;
            frames.Add(EngVar.total_frames);
            Stopwatch clock = Stopwatch.StartNew();
            yield return -0.5;
            secondsWaited = clock.Elapsed.TotalSeconds;
            Scheduler.CloseEngineAndScheduler();
        }

        [Fact]
        public void WaitsInFramesAndSecondsResumeTheRoutineWhenDue()
        {
            EngFun.engine_open(null, null);
            Scheduler.StartScheduler(waiting);

            Assert.Equal(3, frames[1] - frames[0]);
            Assert.InRange(secondsWaited, 0.45, 1.0);
        }

        bool queuedRoutineRan;

        IEnumerable<ScheduleMethod> queuedWithParameter(object next)
        {
            // Queued in turn with a parameter, while the queue with parameters is being drained.
            if (next != null) Scheduler.AddEventObjectThreadSafe(queuedWithParameter, null);
            else Scheduler.AddEventVoidThreadSafe(queued);
            yield break;
        }

        IEnumerable<ScheduleMethod> queued()
        {
            // Queued in turn from the scheduler's thread, while the queue is being drained.
            Scheduler.AddEventVoidThreadSafe(closing);
            yield break;
        }

        IEnumerable<ScheduleMethod> closing()
        {
            queuedRoutineRan = true;
            Scheduler.CloseEngineAndScheduler();
            yield break;
        }

        [Fact]
        public void RoutinesQueuedFromAnotherThreadRunAndClosingEndsTheLoop()
        {
            EngFun.engine_open(null, null);
            Thread other = new Thread(() => { Thread.Sleep(100); Scheduler.AddEventObjectThreadSafe(queuedWithParameter, "again"); });
            other.Start();

            Scheduler.StartScheduler(null);

            Assert.True(queuedRoutineRan);
            Assert.True(Scheduler.EngineClosed);
            Assert.Equal(0, EngFun.engine_frame());
        }
    }
}
