/*
 * Puts file checks, elapsed-time measurement and sleeping behind small interfaces, with
 * implementations that forward directly to File, FileInfo, Stopwatch and Thread, so RipUtils
 * receives them through its constructor.
 */
namespace PELDEBEX.Library.CommonLibrary
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;

    public interface IFile
    {
        bool Exists(string fileName);
        long GetSize(string fileName);
    }

    public interface IStopWatch
    {
        TimeSpan Elapse { get; }
        void ReStart();
        void Stop();
    }

    public interface IThread
    {
        void Sleep(TimeSpan timeout);
    }

    public class SystemFile : IFile
    {
        public bool Exists(string fileName) => File.Exists(fileName);
        /// <summary>
        /// FileInfo.Length throws when the file is missing, so callers need to check Exists first.
        /// </summary>
        public long GetSize(string fileName) => new FileInfo(fileName).Length;
    }

    public class SystemStopWatch : IStopWatch
    {
        readonly Stopwatch stopwatch = new Stopwatch();
        public TimeSpan Elapse => stopwatch.Elapsed;
        /// <summary>
        /// Restart zeroes the elapsed time and starts timing again.
        /// </summary>
        public void ReStart() => stopwatch.Restart();
        public void Stop() => stopwatch.Stop();
    }

    public class SystemThread : IThread
    {
        public void Sleep(TimeSpan timeout) => Thread.Sleep(timeout);
    }
}
