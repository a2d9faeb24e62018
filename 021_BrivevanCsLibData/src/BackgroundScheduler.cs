/*
 * Queues tasks under a lock on the queue. A single worker thread, created on the first RunTask,
 * waits on that queue's monitor and takes tasks in order. The worker runs each task on its own
 * runner thread and polls it every 100 ms to report progress and to enforce MaxTime. Shutdown sets
 * a flag and clears the queue; the flag and the queue are touched only under that lock. Outcomes
 * are written back onto the task (HasRun, Failed and Description), and a failure is also raised as
 * runFailed.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Brivevan.Cs.Lib.Data
{
    /// <summary>
    /// Runs BackgroundTasks one after another on one worker thread. While a task runs, progress is
    /// reported from its TimeEstimate; a task still running after MaxTime counts as failed.
    /// </summary>
    public class BackgroundScheduler
    {
        private const string logId = "BackgroundScheduler";

        public interface LanguageConfig
        {
            string Done { get; }
            string Failed { get; }
        }

        public class ProgressEventArgs : EventArgs
        {
            public BackgroundTask Task { get; private set; }
            /// <summary>Percent, 0 to 100.</summary>
            public int Progress { get; private set; }

            public ProgressEventArgs(BackgroundTask task, int progress)
            {
                Task = task;
                Progress = progress;
            }
        }

        public class RunFailedEventArgs : EventArgs
        {
            /// <summary>The TaskID of the failed task.</summary>
            public string EventID { get; private set; }
            public string Description { get; private set; }

            public RunFailedEventArgs(string eventID, string description)
            {
                EventID = eventID;
                Description = description;
            }
        }

        public delegate void ProgressEventHandler(object sender, ProgressEventArgs eventArgs);
        public delegate void runFailedEventHandler(object sender, RunFailedEventArgs runFailedEventArgs);

        public event ProgressEventHandler updateProgress;
        public event runFailedEventHandler runFailed;

        private readonly LanguageConfig langconfig;
        /// <summary>
        /// Also the monitor that the worker waits on and that RunTask and Shutdown pulse.
        /// </summary>
        private readonly Queue<BackgroundTask> queue = new Queue<BackgroundTask>();
        /// <summary>
        /// Created once and never replaced, because Work returns only at shutdown, after which
        /// RunTask adds nothing.
        /// </summary>
        private Thread worker;
        /// <summary>
        /// Never reset, so once set, RunTask ignores every later task.
        /// </summary>
        private bool shutdown;

        public BackgroundScheduler(LanguageConfig langconfig)
        {
            this.langconfig = langconfig;
        }

        /// <summary>
        /// Queues the task and returns at once; tasks run in the order they were queued.
        /// </summary>
        public void RunTask(BackgroundTask task)
        {
            lock (queue)
            {
                if (shutdown)
                    return;
                queue.Enqueue(task);
                if (worker == null)
                {
                    worker = new Thread(Work) { IsBackground = true, Name = logId };
                    worker.Start();
                }
                // Wakes the worker if it is blocked in Monitor.Wait.
                Monitor.PulseAll(queue);
            }
        }

        /// <summary>
        /// Drops the queued tasks; a running task is left to end on its own.
        /// </summary>
        public void Shutdown()
        {
            lock (queue)
            {
                shutdown = true;
                queue.Clear();
                // Wakes the worker so it sees the flag and returns.
                Monitor.PulseAll(queue);
            }
        }

        private void Work()
        {
            while (true)
            {
                BackgroundTask task;
                lock (queue)
                {
                    while (queue.Count == 0 && !shutdown)
                        Monitor.Wait(queue);
                    // Checked after waking, so queued tasks are dropped once the flag is set.
                    if (shutdown)
                        return;
                    task = queue.Dequeue();
                }
                // Runs outside the lock, so RunTask and Shutdown are not blocked while a task
                // runs. Run returns before the next task is taken.
                Run(task);
            }
        }

        private void Run(BackgroundTask task)
        {
            Exception error = null;
            // A separate thread lets the worker stop waiting at MaxTime. error is set through the
            // closure and read after the polling loop.
            Thread runner = new Thread(() =>
            {
                try { task.RunTask(); }
                catch (Exception e) { error = e; }
            }) { IsBackground = true, Name = logId + " " + task.TaskID };

            DateTime start = DateTime.Now;
            runner.Start();
            OnProgress(task, 0);
            // Join(100) returns true once the runner ends. Until then, elapsed time is checked
            // every 100 ms.
            while (!runner.Join(100))
            {
                double elapsed = (DateTime.Now - start).TotalMilliseconds;
                if (elapsed > task.MaxTime)
                {
                    // The runner thread is not stopped. The worker records the timeout and moves
                    // on.
                    error = new TimeoutException(task.TaskID);
                    break;
                }
                // For example, a TimeEstimate of 2000 ms and 500 ms elapsed give 25. The cap of 99
                // keeps 100 for the end, and Max(1, …) keeps an estimate of 0 from dividing by
                // zero.
                OnProgress(task, (int)Math.Min(99, elapsed * 100 / Math.Max(1, task.TimeEstimate)));
            }

            task.HasRun = true;
            // Keeps a Failed flag that the task set itself, even when it threw nothing.
            task.Failed = task.Failed || error != null;
            if (task.Failed)
            {
                // If the task failed without an exception, its Description serves as the logged
                // message.
                Log.LogExceptionLowLevel(logId, "Task failed: " + task.TaskID, error ?? new Exception(task.Description));
                // With a null langconfig, only a space is appended.
                task.Description = task.Description + " " + langconfig?.Failed;
                runFailed?.Invoke(this, new RunFailedEventArgs(task.TaskID, task.Description));
            }
            else
            {
                task.Description = task.Description + " " + langconfig?.Done;
            }
            // 100 is reported for success and failure alike.
            OnProgress(task, 100);
        }

        private void OnProgress(BackgroundTask task, int progress)
        {
            // Only tasks with ShowProgress raise updateProgress. Handlers run on the worker
            // thread.
            if (task.ShowProgress)
                updateProgress?.Invoke(this, new ProgressEventArgs(task, progress));
        }
    }
}
