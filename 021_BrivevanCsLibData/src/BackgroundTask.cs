/*
 * Base for a unit of work. Subclasses implement RunTask and report completion through
 * OnTaskFinished, which hands every TaskFinished handler a TaskEventArgs holding the task, a
 * success flag and a message. Subclasses set the protected estimate, time limit and display flags,
 * which callers can only read. Failed and HasRun are plain settable flags that nothing in this
 * class changes.
 */
namespace Brivevan.Cs.Lib.Data
{
    public abstract class BackgroundTask
    {
        /// <summary>
        /// One shared EmptyBackgroundTask instance, created once and returned by Empty on every
        /// access.
        /// </summary>
        private static BackgroundTask empty = new EmptyBackgroundTask();
        public static BackgroundTask Empty => empty;

        public event TaskEventHandler TaskFinished;

        public class TaskEventArgs
        {
            #region Properties

            private BackgroundTask task;
            public BackgroundTask Task { get { return task; } }

            private string msg;
            public string Msg { get { return msg; } }

            private bool success;
            public bool Success { get { return success; } }
            #endregion

            /// <summary>
            /// Uses an empty string as the message, so Msg is never null through this overload.
            /// </summary>
            public TaskEventArgs(BackgroundTask task, bool success) : this(task, success, "")
            {
            }

            public TaskEventArgs(BackgroundTask task, bool success, string msg)
            {
                this.task = task;
                this.success = success;
                this.msg = msg;
            }
        }

        public delegate void TaskEventHandler(object sender, TaskEventArgs e);

        private bool failed = false;
        public bool Failed { get { return failed; } set { failed = value; } }
        private bool hasRun = false;
        public bool HasRun { get { return hasRun; } set { hasRun = value; } }
        protected string taskid = "";
        public string TaskID { get { return taskid; } }
        protected string description = "";
        public string Description { get { return description; } set { description = value; } }

        public BackgroundTask(string taskid, string description)
        {
            this.taskid = taskid;
            this.description = description;
        }

        /// <summary>
        /// Defaults for subclasses to overwrite; the base class only exposes them through read-only
        /// properties.
        /// </summary>
        protected int timesestimate = 1000;
        public int TimeEstimate { get { return timesestimate; } }
        protected int maxtime = 60000;
        public int MaxTime { get { return maxtime; } }

        protected bool showprogress = true;
        public bool ShowProgress { get { return showprogress; } }

        protected bool showwarning;
        public bool ShowWarning { get { return showwarning; } }

        protected bool sendwarning;
        public bool SendWarning { get { return sendwarning; } }

        public abstract void RunTask();

        protected void OnTaskFinished(TaskEventArgs e)
        {
            // With no handler attached the event field is null, so the check keeps the call from
            // failing. Handlers run synchronously, with this task as sender.
            if (TaskFinished != null)
            {
                TaskFinished(this, e);
            }
        }


    }
}
