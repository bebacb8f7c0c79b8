/*
 * Waits for a file to appear and stop growing, polling its size once a second until two
 * consecutive non-zero readings match or the timeout in seconds passes. File access, timing and
 * sleeping all come through injected interfaces.
 */
namespace PELDEBEX.ServerCluster.Rip.PrintManager
{
    using System;
    using PELDEBEX.Library.CommonLibrary;


    public class RipUtils : IRipUtils
    {
        readonly IFile file;
        readonly IStopWatch stopWatch;
        readonly IThread thread;

        public RipUtils(IFile file, IStopWatch stopWatch, IThread thread)
        {
            this.file = file;
            this.stopWatch = stopWatch;
            this.thread = thread;
        }

        public bool WaitingOutputFile(string fileName, int timeOut)
        {
            // The stopwatch is restarted on each call, so the timeout measures only this wait.
            stopWatch.ReStart();
            long previousSize = 0;

            while (stopWatch.Elapse < TimeSpan.FromSeconds(timeOut))
            {
                if (file.Exists(fileName))
                {
                    long currentSize = file.GetSize(fileName);
                    // A zero size never counts as finished. For example, readings of 500 then 500
                    // return true one second after the first reading.
                    if (currentSize != 0 && currentSize == previousSize)
                    {
                        stopWatch.Stop();
                        return true;
                    }
                    else
                    {
                        previousSize = currentSize;
                    }
                }
                thread.Sleep(TimeSpan.FromSeconds(1));
            }

            // Reached when the file is missing, empty or still changing at the timeout; returns
            // false.
            stopWatch.Stop();
            return false;
        }
    }

    public interface IRipUtils
    {
        bool WaitingOutputFile(string fileName, int timeOut);
    }
}
