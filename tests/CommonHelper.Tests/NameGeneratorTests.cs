/*
 * Checks the name counters. Streams run "S-1", "S-2"…, energy streams run "Q-1"…, and each
 * unit-operation prefix has its own counter starting at 100. A reset restarts all of them.
 */
using Xunit;

namespace CommonHelper.Tests
{
    public class NameGeneratorTests
    {
        [Fact]
        public void NamesCountUpPerKindAndRestartAfterReset()
        {
            // The counters are process-wide, so this reset guards against names drawn by other
            // code earlier in the run.
            NameGenerator.ResetNameGenerator();
            Assert.Equal("S-1", NameGenerator.GenerateStreamName());
            Assert.Equal("S-2", NameGenerator.GenerateStreamName());
            Assert.Equal("Q-1", NameGenerator.GenerateEnergyStreamName());
            Assert.Equal("HX-100", NameGenerator.GenerateUnitOperationName("HX"));
            Assert.Equal("HX-101", NameGenerator.GenerateUnitOperationName("HX"));
            // MIX starts at 100 even though HX is already at 101, which shows that each prefix
            // counts separately.
            Assert.Equal("MIX-100", NameGenerator.GenerateUnitOperationName("MIX"));

            Assert.True(NameGenerator.ResetNameGenerator());
            Assert.Equal("S-1", NameGenerator.GenerateStreamName());
            Assert.Equal("Q-1", NameGenerator.GenerateEnergyStreamName());
            Assert.Equal("HX-100", NameGenerator.GenerateUnitOperationName("HX"));
        }
    }
}
