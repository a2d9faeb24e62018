/*
 * Stops another thread: it interrupts the thread and waits up to waitTime milliseconds (3000 by
 * default). Only if the thread has not stopped by then is it aborted and waited for without a
 * limit.
 */
using System.Threading;

namespace Brivevan.Common.Utilities.Threading
{
    public static class ThreadUtilities
    {
        public static void SafeTerminate(this Thread thread, int waitTime = 3000)
        {
            if (thread == null || thread == Thread.CurrentThread)
            {
                return;
            }

            thread.Interrupt();

            thread.Join(waitTime);

            if (thread.ThreadState == ThreadState.Stopped)
            {
                return;
            }

            thread.Abort();

            thread.Join();
        }
    }
}
