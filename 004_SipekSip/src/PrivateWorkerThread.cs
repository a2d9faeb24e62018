using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Sipek.Common
{
    /// <summary>
    /// One thread of its own that runs queued work in order, so every call into the native stack
    /// comes from the same thread. AddWork returns at once; AddWorkWait returns when the work has run.
    /// </summary>
    public class PrivateWorkerThread
    {
        private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private Thread thread;

        public PrivateWorkerThread(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public bool IsStarted()
        {
            return thread != null;
        }

        public void Start()
        {
            lock (queue)
            {
                if (thread != null)
                    return;
                thread = new Thread(Run) { Name = Name, IsBackground = true };
                thread.Start();
            }
        }

        public void AddWork(Action work)
        {
            queue.Add(work);
        }

        public void AddWorkWait(Action work)
        {
            if (Thread.CurrentThread == thread)
            {
                work();
                return;
            }
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                queue.Add(() =>
                {
                    try { work(); }
                    finally { done.Set(); }
                });
                done.WaitOne();
            }
        }

        private void Run()
        {
            foreach (Action work in queue.GetConsumingEnumerable())
            {
                try
                {
                    work();
                }
                catch (Exception e)
                {
                    Brivevan.Cs.Lib.Data.Log.LogExceptionLowLevel(Name, "PrivateWorkerThread. work failed", e);
                }
            }
        }
    }
}
