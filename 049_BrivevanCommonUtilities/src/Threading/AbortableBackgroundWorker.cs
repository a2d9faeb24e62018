/*
 * A BackgroundWorker that remembers its DoWork thread so Abort can abort it. OnDoWork catches the
 * abort and marks the work as cancelled, and ResetAbort keeps the exception from being rethrown
 * after the catch.
 */
using System.ComponentModel;
using System.Threading;

namespace Brivevan.Common.Utilities.Threading
{
    public class AbortableBackgroundWorker : BackgroundWorker
    {
        private Thread workerThread;

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            workerThread = Thread.CurrentThread;
            try
            {
                base.OnDoWork(e);
            }
            catch (ThreadAbortException)
            {
                e.Cancel = true;
                Thread.ResetAbort();
            }
        }

        public void Abort()
        {
            if (workerThread != null)
            {
                workerThread.Abort();
                workerThread = null;
            }
        }
    }
}
