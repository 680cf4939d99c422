using Xunit;

namespace YED.Tests
{
    /// <summary>
    /// The engine, its variables and the Scheduler are process-wide, so the tests that use them
    /// run one at a time.
    /// </summary>
    [CollectionDefinition("Engine", DisableParallelization = true)]
    public class EngineCollection
    {
    }
}
