/*
 * Describes a schedulable unit of work with a next run time, an interval and a repeat flag. Tasks
 * order by NextRun, merging is off by default, and OnTaskRan raises TaskRan for subclasses and the
 * assembly.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Data
{
    public abstract class Task : IComparable<Task>
    {
        TimeSpan interval = TimeSpan.Zero;
        DateTime nextRun;

        public DateTime NextRun {
            get { return nextRun; }
            set { nextRun = value; }
        }
        public TimeSpan Interval {
            get { return interval; }
            set { interval = value; }
        }

        public abstract bool Run();

        bool repeat;

        public bool Repeat {
            get { return repeat; }
            set { repeat = value; }
        }

        /// <summary>
        /// Tasks with an earlier NextRun sort first.
        /// </summary>
        public virtual int CompareTo(Task task)
        {
            return NextRun.CompareTo(task.NextRun);
        }

        public virtual bool CanMerge(Task task)
        {
            return false;
        }

        /// <summary>
        /// By default nothing is combined: this is yielded first, then task, both unchanged.
        /// </summary>
        public virtual IEnumerable<Task> Merge(Task task)
        {
            yield return this;
            yield return task;
        }

        public event EventHandler TaskRan;
        protected internal void OnTaskRan(EventArgs e)
        {
            if (TaskRan != null)
                TaskRan(this, e);
        }
    }
}
