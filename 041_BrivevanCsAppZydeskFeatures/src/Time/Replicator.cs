/*
 * Schedules replication tasks with a task manager and relays their completion as its own TaskRan
 * event. Each InsertRequest builds a ReplicatorTask.In for the given user ids and periods. The
 * task starts now, with TimeSpan.MaxValue as frequency and Repeat off. It is subscribed to
 * task_TaskRan and then added to the task manager. task_TaskRan wraps the finished task in
 * ReplicatorEventArgs and raises TaskRan. UpdateUser is a separate path that forwards a user id to
 * updateUser subscribers.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Time {
    using Mod.Calendar;
    using Mod.ZydeskUser.InnerTypes;

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using Brivevan.Cs.App.Zydesk.Features.Time.Config;
    using Brivevan.Cs.Lib.Data;
    using Brivevan.Cs.Lib.Data.Sql;
    using Brivevan.Cs.Lib.Net.Sockets;
    using Brivevan.Cs.Mod.ZydeskUser;

    public class Replicator {
        #region private
        TaskManager taskManager;
        MsSqlHandler msSqlHandler;
        /// <summary>
        /// RemoveTasks detaches and removes every task in this list, then empties it.
        /// </summary>
        List<ReplicatorTask> tasks;
        CalendarItemParser calendarItemParser = null;

        /// <summary>
        /// Handler that the two-argument InsertRequest gives to each task it creates.
        /// </summary>
        ReplicatorTask.In.RequestHandler defaultreplicatehandler = null;
        #endregion

        #region public
        /// <summary>
        /// Raised once for each TaskRan of any task inserted here, carrying that task.
        /// </summary>
        public event EventHandler<ReplicatorEventArgs> TaskRan;
        #endregion

        public Replicator(TaskManager taskManager,
                                    MsSqlHandler msSqlHandler,
                                    ZydeskUserIdentifier zydeskUserProvider,
                                    TimeConfig config,
                                    Profile profile,
                                    ReplicatorTask.In.RequestHandler defaultreplicatehandler,
                                    CalendarItemParser calendarItemParser) {

            this.msSqlHandler = msSqlHandler;
            this.taskManager = taskManager;
            this.defaultreplicatehandler = defaultreplicatehandler;
            this.calendarItemParser = calendarItemParser;

            tasks = new List<ReplicatorTask>();
        }



        /// <summary>
        /// Raised only through UpdateUser; with no subscribers the call does nothing.
        /// </summary>
        public event ReplicateUserHandler updateUser = null;

        public void UpdateUser(int user) {
            if (updateUser != null) {
                updateUser(user);
            }
        }

        #region InserRequest
        /// <summary>
        /// Uses the handler given to the constructor. Any failure while building or adding the task
        /// is logged and reported by returning null instead of throwing.
        /// </summary>
        public ReplicatorTask InsertRequest(IEnumerable<int> userids, IEnumerable<DateTime> periods) {

            try {
                DateTime begin = DateTime.Now;
                TimeSpan frequence = TimeSpan.MaxValue;
                ReplicatorTask task = new ReplicatorTask.In(msSqlHandler,
                                    begin,
                                    frequence,
                                    periods,
                                    userids,
                                    defaultreplicatehandler,
                                    calendarItemParser);
                task.Repeat = false;
                // Subscribing before AddTask means a run that starts as soon as the task is added
                // is still relayed.
                task.TaskRan += new EventHandler(task_TaskRan);
                taskManager.AddTask(task);
                return task;
            } catch (Exception exce) {
                Log.LogExceptionLowLevel("Replicator", "InsertRequest failed. Error: ", exce);
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Same as the other overload but with a caller-chosen handler. There is no catch here, so
        /// exceptions reach the caller.
        /// </summary>
        public ReplicatorTask InsertRequest(IEnumerable<int> userids,
                                            IEnumerable<DateTime> periods,
                                            ReplicatorTask.In.RequestHandler replicatehandler) {
            DateTime begin = DateTime.Now;
            TimeSpan frequence = TimeSpan.MaxValue;
            ReplicatorTask task = new ReplicatorTask.In(msSqlHandler,
                                begin,
                                frequence,
                                periods,
                                userids,
                                replicatehandler,
                                calendarItemParser);
            task.Repeat = false;
            task.TaskRan += new EventHandler(task_TaskRan);
            taskManager.AddTask(task);
            return task;
        }



        /// <summary>
        /// Each task is taken out of the task manager and unsubscribed. A new delegate on the same
        /// target and method matches the one added, so -= works. The list is cleared afterwards.
        /// </summary>
        private void RemoveTasks() {
            foreach (Task task in tasks) {
                taskManager.RemoveTask(task);
                task.TaskRan -= new EventHandler(task_TaskRan);
            }
            tasks.Clear();
        }

        private void task_TaskRan(object sender, EventArgs e) {
            // The sender is cast with "as", so a sender that is not a ReplicatorTask produces
            // event args with a null Task.
            this.OnTaskRan(new ReplicatorEventArgs(sender as ReplicatorTask));
        }

        private void OnTaskRan(ReplicatorEventArgs e) {
            if (TaskRan != null) {
                TaskRan(this, e);
            }
        }

        private void Storage_Update(object sender, EventArgs e) {

        }

        /// <summary>
        /// Event payload for TaskRan; holds the finished task, read-only.
        /// </summary>
        public class ReplicatorEventArgs : EventArgs {
            #region Properties
            #region Task
            private ReplicatorTask task = null;
            public ReplicatorTask Task {
                get { return this.task; }
            }
            #endregion
            #endregion

            public ReplicatorEventArgs(ReplicatorTask task) {
                this.task = task;
            }
        }

        /// <summary>
        /// Signature of updateUser subscribers; receives the user id passed to UpdateUser.
        /// </summary>
        public delegate void ReplicateUserHandler( int userid );
    }
}
