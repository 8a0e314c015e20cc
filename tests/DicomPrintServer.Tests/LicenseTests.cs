/*
 * Checks that FingerPrint yields the same formatted system ID on every call, and that
 * LicenseManager.HasLicense refuses and logs a missing or malformed key. The FingerPrint helper
 * turns the callback API into a blocking call.
 */
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;
using static DicomPrintServer.Tests.TestSupport;

namespace DicomPrintServer.Tests
{
    public class LicenseTests
    {
        public LicenseTests()
        {
            UseTestConfiguration();
        }

        [Fact]
        public void FingerPrintGivesTheSameSystemIdEachTime()
        {
            string first = FingerPrint(), second = FingerPrint();

            // Eight groups of four upper-case hex digits, 32 digits in all, joined by hyphens.
            Assert.Matches(new Regex("^[0-9A-F]{4}(-[0-9A-F]{4}){7}$"), first);
            Assert.Equal(first, second);
        }

        [Theory]
        [InlineData(null, "License key is null or empty")]
        [InlineData("not a key", "license error")]
        public void NoOrMalformedKeyIsNoLicense(string key, string logged)
        {
            LicenseManager.SystemId = FingerPrint();
            Configuration.Instance.LicenseKey = key;
            bool hasLicense = true;

            var log = CaptureLog(() => hasLicense = LicenseManager.HasLicense());

            Assert.False(hasLicense);
            Assert.Contains(log, line => line.Contains(logged));
        }

        private static string FingerPrint()
        {
            string id = null;
            using (var done = new ManualResetEvent(false))
            {
                new FingerPrint().GetFingerPrintAsync(cb =>
                {
                    id = cb;
                    done.Set();
                });
                // The wait is capped at 10 seconds, so a callback that never comes fails the test
                // instead of hanging it.
                Assert.True(done.WaitOne(10000));
            }
            return id;
        }
    }
}
