using Xunit;

namespace BrariFen.Tests
{
    /// <summary>
    /// Tests that change Global's static state run one after another.
    /// </summary>
    [CollectionDefinition("Global", DisableParallelization = true)]
    public class GlobalCollection
    {
    }
}
