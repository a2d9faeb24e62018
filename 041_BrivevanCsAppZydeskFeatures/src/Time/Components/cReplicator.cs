/*
 * Collects calendar period requests raised by the calendar item provider, batches them and hands
 * them to the Replicator, whose replies are merged into cached CalendarUser objects and repainted.
 * PeriodsRequested queues each request and raises a counter. A 500 ms timer checks that counter
 * and, when requests are pending or 30 seconds have passed and no merge is running, runs
 * RefreshCalendar on the thread pool. RefreshCalendar drains the queue, sorts and de-duplicates
 * user ids and periods, and calls InsertRequest with ReplicateHandler as the callback.
 * ReplicateHandler merges the returned items per user, clears requested users that got none, and
 * invalidates both calendar columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.Time.Config;

using cTaskManager = Brivevan.Cs.App.Zydesk.Features.Replicator.Components.cTaskManager;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    using ProfileProvider = Brivevan.Cs.App.Zydesk.Features.License.ProfileProvider;
    class cReplicator : FeatureComponent<Replicator>
    {
        private CalendarItemColumn calendarItemColumn;
        private CalendarItemSubjectColumn calendarItemSubjectColumn;
        private CalendarItemProvider calendarItemProvider;
        private CalendarItemDataProvider calendarItemDataProvider;
        private System.Timers.Timer timer;
        /// <summary>
        /// Number of period requests since the last refresh. timer_Elapsed reads it to decide
        /// whether to refresh, and RefreshCalendar sets it back to zero.
        /// </summary>
        private int requests;
        private IGant<Brivevan.Cs.Mod.User.User> gantt;
        /// <summary>
        /// True while ReplicateHandler runs. timer_Elapsed queues no refresh while it is set, so a
        /// new batch is not started on top of a merge in progress.
        /// </summary>
        private bool replicating = false;

        public cReplicator()
            : base(new FeatureLicense[] { FeatureLicense.Time })
        {
            // These might readily be pre-loaded by some other feature.
            // We require them anyway because we need them and don't assume them to be already up.
            RequireBackendComponent<TaskManager, cTaskManager>();
            RequireBackendComponent<MsSqlHandler, Brivevan.Cs.App.Zydesk.Components.cMsSqlHandler>();
            RequireBackendComponent<ZydeskUserIdentifier, Brivevan.Cs.App.Zydesk.Components.cZydeskUserIdentifier>();

            RequireFeatureComponent<TimeConfig, cTimeConfig>();
            RequireFeatureComponent<CalendarItemColumn, Components.cCalendarItemColumn>();
            RequireFeatureComponent<CalendarItemProvider, Components.cCalendarItemProvider>();
            RequireFeatureComponent<IGant<Brivevan.Cs.Mod.User.User>, Brivevan.Cs.App.Zydesk.Features.Gant.Components.cGant>();
            RequireFeatureComponent<Gant.Refresh, Brivevan.Cs.App.Zydesk.Features.Time.Components.cRefresh>();
            RequireFeatureComponent<CalendarItemDataProvider, Components.cCalendarItemDataProvider>();

            RequirePreComponent<Controller.Controller, Controller.Components.cController>();

            RequireBackendComponent<ProfileProvider, License.Components.cProfileProvider>();
            RequireFeatureComponent<CalendarItemSubjectColumn, Components.cCalendarItemSubjectColumn>();
            RequireFeatureComponent<CalendarItemPainter, cCalendarItemPainter>();
            RequireFeatureComponent<CalendarItemParser, Components.cCalendarItemParser>();
        }

        protected override void Init(out Replicator data)
        {
            TaskManager tm = GetArgument<TaskManager>();
            MsSqlHandler sql = GetArgument<MsSqlHandler>();
            ZydeskUserIdentifier zider = GetArgument<ZydeskUserIdentifier>();
            TimeConfig config = GetArgument<TimeConfig>();
            CalendarItemColumn c = GetArgument<CalendarItemColumn>();
            CalendarItemProvider f = GetArgument<CalendarItemProvider>();
            Brivevan.Cs.App.Zydesk.Features.Gant.Refresh re = GetArgument<Gant.Refresh>();
            ProfileProvider p = GetArgument<ProfileProvider>();
            painter = GetArgument<CalendarItemPainter>();
            gantt = GetArgument<IGant<Brivevan.Cs.Mod.User.User>>();
            calendarItemSubjectColumn = GetArgument<CalendarItemSubjectColumn>();
            CalendarItemParser cip = GetArgument<CalendarItemParser>();

            Controller.Controller controller = GetArgument<Controller.Controller>();
            controller.ApplicationClose += new EventHandler(controller_ApplicationClose);

            re.RefreshPressed += new EventHandler(re_RefreshPressed);

            // The Replicator is given ReplicateHandler as its callback, the active license
            // profile, and the parser that carries the HideSubject setting.
            data = new Replicator(tm, sql, zider, config, p.ActiveProfile, ReplicateHandler, cip);

            calendarItemColumn = c;
            calendarItemProvider = f;
            calendarItemDataProvider = GetArgument<CalendarItemDataProvider>();


            eventstack = new Queue<CalendarEventArgs>();
            ((Replicator)data).updateUser += new Replicator.ReplicateUserHandler(data_updateUser);
            calendarItemProvider.PeriodsRequested += new CalendarEventHandler(calendarItemProvider_PeriodsRequested);


            // Init timer
            timer = new System.Timers.Timer();
            // Ticks every 500 ms. A tick only queues work when requests are pending or
            // refreshInterval has passed, so this interval sets the batching delay rather than the
            // refresh rate.
            timer.Interval = 500;
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
            timer.Enabled = true;
            requests = 0;
        }

        private void controller_ApplicationClose(object sender, EventArgs e)
        {
            // Stopping the timer on application close keeps it from queuing further refreshes on
            // the thread pool during shutdown.
            timer.Stop();
        }

        private DateTime timeAtLastRefresh = DateTime.Now;
        /// <summary>
        /// The calendar is refreshed at least this often even when no requests arrive, provided no
        /// merge is running at the time.
        /// </summary>
        private TimeSpan refreshInterval = new TimeSpan(0, 0, 30); // 30 sekunder 

        private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            TimeSpan sinceLast = DateTime.Now - timeAtLastRefresh;
            // Example: if work was queued 200 ms ago, 200 ms is below the 500 ms interval and the
            // tick returns at once.
            if (sinceLast < TimeSpan.FromMilliseconds(timer.Interval)) // vi har bare nylig kjørt, ikke tvinge
            {
                return;
            }

            // Example: with requests = 3 and replicating false, RefreshCalendar is queued. With
            // requests = 0, it is queued once more than 30 seconds have passed. Any tick during a
            // merge does nothing.
            if ((requests > 0 || sinceLast > refreshInterval) && !replicating)
            {
                Log.LogOkLowLevel("Calendar", string.Format("timer_Elapsed. Number of Calendar change requests: {0}", requests));
                ThreadPool.QueueUserWorkItem(new WaitCallback(RefreshCalendar));
                // The timestamp marks when work is queued, not when the replication finishes.
                timeAtLastRefresh = DateTime.Now;
            }
        }

        private void data_updateUser(int userid)
        {
            this.TData.InsertRequest(new int[] { userid }, new DateTime[] { DateTime.Today }, ReplicateHandler);
        }

        private void re_RefreshPressed(object sender, EventArgs e)
        {
            // Clearing the data provider and invalidating both columns makes them redraw from
            // empty data. This handler starts no replication itself.
            calendarItemDataProvider.ClearAll();
            calendarItemColumn.Invalidate();
            calendarItemSubjectColumn.Invalidate();
        }

        /// <summary>
        /// Items are expected grouped by user id. The loop keeps one current CalendarUser and
        /// treats a change of UserId as the end of the previous user's items. usrids lists the
        /// users the request covered, and any of them that receive no items are cleared at the end.
        /// </summary>
        private void ReplicateHandler(int[] usrids, CalendarItem[] items)
        {
            replicating = true;
            try
            {
                CalendarUser c = null;
                using (ZyLock.Lock(this, "cReplicator.ReplicateHandler (this)"))
                {
                    // Starts as every requested user. Each user that gets at least one item is
                    // taken off, so the users left over had no items in the reply.
                    List<int> removed = new List<int>(usrids); // Removed users

                    List<int> added = new List<int>(); // added to CalendarUsers cache
                    foreach (var item in items)
                    {
                        try
                        {
                            if (c != null)
                            {
                                if (!c.UserID.Equals(item.UserId)) // ny brukerId, slett/merk forrige user
                                {
                                    // Once all of a user's items are merged, RemoveAllItems runs
                                    // with the HideItem predicate, before the loop moves on to the
                                    // next user.
                                    c.RemoveAllItems(calendarItemDataProvider.HideItem);
                                    removed.Remove(c.UserID);
                                    // Users finished inside the loop are collected so that their
                                    // painter relations can be set after the loop. The last user
                                    // is handled right after the loop instead.
                                    if (!added.Contains(c.UserID))
                                    {
                                        added.Add(c.UserID);
                                    }
                                    c = CalendarUser.FromUserID(item.UserId); // finn eller lag ny
                                }

                            }
                            else // første bruker
                            {
                                c = CalendarUser.FromUserID(item.UserId); // finn eller lag ny
                            }

                            // A failing item is logged and skipped. c stays on the current user,
                            // so that user's later items still merge.
                            c.Merge(item);
                        }
                        catch (Exception ex)
                        {
                            Log.LogExceptionLowLevel("Calendar", string.Format("ReplicateHandler.Could not merge item {0}. error", item.PeriodToString()), ex);
                        }
                    }
                    // c is null only when items was empty. In that case every requested user stays
                    // in removed and is cleared below.
                    if (c != null)
                    {
                        c.RemoveAllItems(calendarItemDataProvider.HideItem);
                        painter.SetRelations(c);
                        removed.Remove(c.UserID);
                    }

                    foreach (int id in added)
                    {
                        try
                        {
                            c = CalendarUser.FromUserID(id);
                            painter.SetRelations(c);
                        }
                        catch (Exception ex)
                        {
                            Log.LogExceptionLowLevel("Calendar", string.Format("ReplicateHandler.Could not reset user {0}. error", id), ex);
                        }

                    }
                    // Example: a request for users 5, 7 and 9 that returns items only for 5 and 9
                    // leaves 7 in removed. User 7's shown items are then replaced with an empty
                    // array.
                    foreach (int id in removed)
                    {
                        try
                        {
                            c = CalendarUser.FromUserID(id);
                            if (c.CalendarItemsCount != 0)
                            {
                                Log.LogOkLowLevel("Calendar", string.Format("ReplicateHandler. Userid {0}, {1} shown appointment(s) deleted", id, c.CalendarItemsCount));
                            }
                            c.Set(new CalendarItem[] { }); // Delete all shown items.
                            painter.SetRelations(c);
                        }
                        catch (Exception ex)
                        {
                            Log.LogExceptionLowLevel("Calendar", string.Format("ReplicateHandler.Could not reset user {0}. error", id), ex);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel("Calendar", "Error:", ex);
            }
            finally
            {
                // Runs even after an exception, so the columns always redraw and replicating is
                // reset, which lets the timer queue the next refresh.
                calendarItemColumn.Invalidate();
                calendarItemSubjectColumn.Invalidate();
                replicating = false;
            }
        }

        private void calendarItemProvider_PeriodsRequested(object sender, CalendarEventArgs e)
        {
            PeriodsRequested(e);
        }

        private Queue<CalendarEventArgs> eventstack;
        private CalendarItemPainter painter;

        private void PeriodsRequested(CalendarEventArgs e)
        {
            try
            {
                // RefreshCalendar drains this queue from a thread-pool thread, so both sides take
                // the same lock on eventstack.
                using (ZyLock.Lock(eventstack, "cReplicator.PeriodsRequested (eventstack)"))
                {
                    eventstack.Enqueue(e);
                }
                requests++;
            }
            catch (Exception ex)
            {
                Log.LogErrorTopLevel("Calendar", string.Format("calendarItemProvider_PeriodsRequested, error: {0}", ex.ToString()));
            }

        }

        private void RefreshCalendar(object state)
        {
            Log.LogOkLowLevel("Calendar", string.Format("RefreshCalendar start"));
            List<int> userids = new List<int>();
            List<DateTime> periods = new List<DateTime>();
            // Reset before the queue is drained, so requests counted after this point cause
            // another refresh on a later tick.
            requests = 0;

            using (ZyLock.Lock(eventstack, "Replicator.RefreshCalendar (eventstack)"))
            {
                Log.LogOkLowLevel("Calendar", string.Format("RefreshCalendar, Number of items in eventstack = {0}", eventstack.Count));
                // Every queued request goes into one flat list of user ids and one list of
                // periods. The users and periods of separate requests are therefore combined into
                // a single InsertRequest.
                while (eventstack.Count > 0)
                {
                    CalendarEventArgs c = eventstack.Dequeue();
                    userids.AddRange(c.UserIDs);
                    periods.AddRange(c.Periods);
                }
            }
            Log.LogOkLowLevel("Calendar", string.Format("RefreshCalendar, eventstack dequeued"));

            userids.Sort();
            // After sorting, equal values sit next to each other. RemoveAt(i--) deletes the copy
            // and steps back, so the element that moves into slot i is compared as well. Example:
            // [3,3,3,5] becomes [3,5].
            for (int i = 1; i < userids.Count; i++)
            {
                if (userids[i].Equals(userids[i - 1])) // Slett duplikater. kanskje ikke behov
                {
                    userids.RemoveAt(i--);
                }
            }
            periods.Sort();
            for (int i = 1; i < periods.Count; i++)
            {
                if (periods[i].Equals(periods[i - 1])) // Slett duplikater. kanskje ikke behov
                {
                    periods.RemoveAt(i--);
                }
            }

            // Nothing is sent when either list is empty, since a request needs both users and
            // periods.
            if (userids.Count > 0 && periods.Count > 0)
            {
                this.TData.InsertRequest(userids, periods, ReplicateHandler);
            }
            Log.LogOkLowLevel("Calendar", string.Format("RefreshCalendar exit, Number of userids = {0}, Number of periods = {1}", userids.Count, periods.Count));
        }

    }
}
