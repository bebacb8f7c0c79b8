/*
 * Runs RipUtils.WaitingOutputFile against a real temporary file and checks both its result and how
 * long the call took.
 */
namespace PELDEBEX.ServerCluster.Rip.PrintManager.Tests
{
    using System.Diagnostics;
    using System.IO;
    using PELDEBEX.Library.CommonLibrary;
    using Xunit;

    public class RipUtilsTests
    {
        [Theory]
        [InlineData("output", 5, true, 1)]
        [InlineData("", 2, false, 2)]
        [InlineData(null, 2, false, 2)]
        [InlineData("output", 0, false, 0)]
        public void WaitingOutputFile(string content, int timeOut, bool expected, int seconds)
        {
            string fileName = Path.GetTempFileName();
            // GetTempFileName creates an empty file, so null is the only case with no file at all,
            // while an empty string leaves a zero-length file.
            if (content == null) File.Delete(fileName); else File.WriteAllText(fileName, content);
            var ripUtils = new RipUtils(new SystemFile(), new SystemStopWatch(), new SystemThread());
            var stopwatch = Stopwatch.StartNew();
            Assert.Equal(expected, ripUtils.WaitingOutputFile(fileName, timeOut));
            // For example, the false rows with timeout 2 must take between 2 and 2.5 seconds.
            Assert.InRange(stopwatch.Elapsed.TotalSeconds, seconds, seconds + 0.5);
            File.Delete(fileName);
        }
    }
}
