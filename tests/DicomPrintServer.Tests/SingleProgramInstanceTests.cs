using Xunit;

namespace DicomPrintServer.Tests
{
    public class SingleProgramInstanceTests
    {
        [Fact]
        public void OnlyTheFirstInstanceIsSingle()
        {
            using (var first = new SingleProgramInstance("tests"))
            {
                Assert.True(first.IsSingleInstance);
                using (var second = new SingleProgramInstance("tests"))
                    Assert.False(second.IsSingleInstance);
            }
        }
    }
}
