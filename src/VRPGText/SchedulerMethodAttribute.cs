using System;

namespace VRPGText
{
    /// <summary>
    /// Marks an editor routine that runs under the engine's Scheduler, on the engine thread.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class SchedulerMethodAttribute : Attribute
    {
    }
}
