/*
 * Feeds one grid view with a single kind of GateKeeper status (statusType), read from the shared
 * GateKeeperPresenceManager cache. Each change to the view's collection restarts a 250 ms timer.
 * When the timer fires, the current collection is compared with the DNs this provider already
 * watches, and DNs are subscribed or unsubscribed in the manager to match. RequestForUpdate
 * remembers each row's request args by DN, so a status callback or a disconnect can invalidate
 * exactly those rows. Request itself only reads the manager's cache and never blocks on the
 * network.
 */
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Timer = System.Timers.Timer;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    using User = Brivevan.Cs.Mod.User.User;
    public class GateKeeperPresenceProvider<T> : IGridColumnDataProvider<User, T>
    {
        private const string logId = "GanttPresenceProvider";
        
        /// <summary>
        /// Maps each DN to the request args of the row that displays it; it is filled by
        /// RequestForUpdate and pruned when a DN leaves the view.
        /// </summary>
        private readonly ConcurrentDictionary<string, GridDataRequestArgs<User>> gridMap;
        /// <summary>
        /// Holds the DNs this instance has subscribed in the manager, so each one is unsubscribed
        /// exactly once when it leaves the view.
        /// </summary>
        private ConcurrentDictionary<string, User> currentSubscritptions;
        private System.Timers.Timer updateSubscriptiontimer;

        private readonly ICollectionProvider collectionProvider;
        private readonly StatusType statusType;
        private readonly GateKeeperPresenceManager presenceManager;
        private readonly String ownDn;

        public event UserUpdatedEventHandler UserUpdated;
        public delegate void UserUpdatedEventHandler(String dn);

        public GateKeeperPresenceProvider(GateKeeperPresenceManager presenceManager, StatusType statusType, ICollectionProvider collectionProvider, String ownDn)
        {
            this.presenceManager = presenceManager;
            this.statusType = statusType;
            this.ownDn = ownDn;
            this.collectionProvider = collectionProvider;
            this.gridMap = new ConcurrentDictionary<string, GridDataRequestArgs<User>>();
            this.currentSubscritptions = new ConcurrentDictionary<string, User>();

            SetupTimer();
            presenceManager.GateKeeper.ConnectionChanged += GateKeeper_ConnectionChanged;
        }

        private void GateKeeper_ConnectionChanged(object sender, EventArgs e)
        {
            if (presenceManager.GateKeeper.Connected)
            {
                if (!String.IsNullOrEmpty(ownDn))
                {
                    Request(ownDn);
                }
            }
            else
            {
                List<GridDataRequestArgs<User>> values;

                // The row args are copied under the lock and invalidated outside it, so a repaint
                // started by Invalidate runs without holding the lock.
                using (ZyLock.Lock(locker, "GateKeeper_ConnectionChanged - locker")) { values = new List<GridDataRequestArgs<User>>(gridMap.Values); }

                foreach (var griddata in values)
                {
                    griddata.Invalidate();
                }
            }
        }

        private readonly object locker = new object();

        protected void SetupTimer()
        {
            updateSubscriptiontimer = new Timer();
            updateSubscriptiontimer.Elapsed += WorkerWrapper.PrepareTimerElapsed(updateTimerElapsed).Invoke;
            this.updateSubscriptiontimer.Interval = 250;
            this.updateSubscriptiontimer.AutoReset = false;
            
            collectionProvider.CollectionUpdated += collectionProvider_CollectionUpdated;
        }

        private void collectionProvider_CollectionUpdated(object sender, EventArgs e)
        {
            // The lock keeps concurrent collection events from stopping and starting the timer at
            // the same time; each event pushes the single update 250 ms further out.
            lock (updateSubscriptiontimer)
            {
                if (updateSubscriptiontimer.Enabled)
                {
                    updateSubscriptiontimer.Stop();
                }
                
                updateSubscriptiontimer.Start();
            }
        }

        private void updateTimerElapsed(object sender, ElapsedEventArgs e)
        {
            var currentCollection = collectionProvider.GetCurrentCollection();

            UpdateViewSubscriptions(currentCollection);
        }

        /// <summary>
        /// Public so a caller can also push a collection directly. Any exception is logged and
        /// swallowed, which leaves the subscriptions from the previous run in place.
        /// </summary>
        public void UpdateViewSubscriptions(IEnumerable<User> currentCollection)
        {
            try
            {
                Log.LogOkLowLevel(logId, String.Format("Updating subcriptions for current view (statusType = {0})", statusType));

                var newSubscriptionsArray = currentCollection.Select(u => u.Dn);
                var newSubscritptions = new HashSet<String>(newSubscriptionsArray);
                // The user's own DN is always part of the desired set, even when it is not in the
                // view.
                newSubscritptions.Add(ownDn);

                var oldSubscritptions = new HashSet<String>(currentSubscritptions.Keys);

                // Example: old {a, b} and new {b, c, own} give entry {c, own} and exit {a}, with
                // numOld 2, numEntry 2 and numExit 1.
                HashSet<String> entryIntersection = new HashSet<string>(newSubscritptions.Except(oldSubscritptions));
                HashSet<String> exitIntersection = new HashSet<string>(oldSubscritptions.Except(newSubscritptions));

                int numNew = newSubscritptions.Count;
                int numOld = oldSubscritptions.Count;
                int numEntry = entryIntersection.Count;
                int numExit = exitIntersection.Count;

                // When the view holds more than 150 DNs, only the trailing 150 in the set's
                // enumeration order are kept. The own DN is then added back, and the entry and
                // exit sets are computed again.
                if (numNew > 150)
                {
                    Log.LogWarningLowLevel(logId, String.Format("Asking for status for {0} users... Limit is 150!, taking last 150. (statusType = {1})", numNew, statusType));
                    newSubscritptions = new HashSet<string>(newSubscritptions.Skip(Math.Max(0, numNew - 150)));
                    newSubscritptions.Add(ownDn);
                    entryIntersection = new HashSet<string>(newSubscritptions.Except(oldSubscritptions));
                    exitIntersection = new HashSet<string>(oldSubscritptions.Except(newSubscritptions));
                    numNew = newSubscritptions.Count;
                    numEntry = entryIntersection.Count;
                    numExit = exitIntersection.Count;
                }

                // A consistency check on the counts: 2 + (2 - 1) = 3 matches the example above. A
                // mismatch is only logged, and processing carries on.
                if (numOld + (numEntry - numExit) != numNew)
                {
                    Log.LogWarningLowLevel(logId, String.Format("Collection sized mismatch. (statusType = {0})", statusType));
                }

                foreach (String sub in exitIntersection)
                {
                    User usr;

                    if (currentSubscritptions.TryRemove(sub, out usr))
                        presenceManager.Unsubscribe(sub, StatusUpdated);
                }

                foreach (String sub in entryIntersection)
                {
                    // A DN is subscribed only if a user with that DN is in the collection, so the
                    // own DN is skipped when it is not in view.
                    User usr = currentCollection.FirstOrDefault(x => x.Dn == sub);

                    if (usr != null)
                    {
                        currentSubscritptions.AddOrUpdate(sub, usr, (k, v) => usr);
                        presenceManager.Subscribe(sub, StatusUpdated);
                    }
                }

                Log.LogOkLowLevel(logId, String.Format("Gantt colletion Changed. {0} entered to view, {1} left view", numEntry, numExit));

                if (Log.EnableExtendedLog)
                {
                    Log.LogOkLowLevel(logId, "Left view: " + String.Join(", ", exitIntersection) + Environment.NewLine + "Entered view: " + String.Join(", ", entryIntersection));
                }

                Log.LogOkLowLevel(logId, String.Format("Gantt colletion Changed. Total in view {0}", currentSubscritptions.Skip(0).Count()));

                if (Log.EnableExtendedLog)
                {
                    Log.LogOkLowLevel(logId, "Current view: " + String.Join(", ", currentSubscritptions.Keys));
                }

                // Rows whose DN left the view are forgotten and invalidated once more, so they
                // redraw with current data.
                var oldKeys = new HashSet<String>(gridMap.Keys);
                var removed = new HashSet<String>(oldKeys.Except(newSubscritptions));

                foreach (String dn in removed)
                {
                    GridDataRequestArgs<User> handler;

                    if (gridMap.TryRemove(dn, out handler))
                    {
                        if (handler != null) handler.Invalidate();
                    }
                }
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(logId, "Failed to updated current subscription collection", e);
            }
        }

        public IGridColumnDataProvider<User, T> Clone()
        {
            return new GateKeeperPresenceProvider<T>(presenceManager, statusType, collectionProvider, ownDn);
        }

        public T Request(User t)
        {
            return Request(t != null ? t.Dn : null);
        }

        public T Request(String dn)
        {
            // This reads only the manager's cache; a null DN, an uncached DN, or a status that
            // lacks this statusType all give default(T).
            UserStatus target = presenceManager.GetCachedUser(dn);

            if (target != null)
            {
                IStatus status;
                if (target.GetStatus(statusType, out status))
                {
                    // The boxed cast throws InvalidCastException unless T matches the runtime type
                    // of the status stored for statusType.
                    return (T)(object)status;
                }
            }

            return default(T);
        }

        /// <summary>
        /// Called by the manager for every DN this instance subscribed; only DNs with a registered
        /// row are invalidated and reported through UserUpdated.
        /// </summary>
        private void StatusUpdated(UserStatus status)
        {
            GridDataRequestArgs<User> griddata;
            if (gridMap.TryGetValue(status.Dn, out griddata))
            {
                if (griddata != null) griddata.Invalidate();
                OnUserUpdated(griddata.Data.Dn);
            }
        }

        private void OnUserUpdated(String dn)
        {
            UserUpdated?.Invoke(dn);
        }

        public T RequestPeriodsShown(User t)
        {
            throw new NotSupportedException();
        }

        public T RequestForUpdate(User t, GridDataRequestArgs<User> e)
        {
            // The newest request args for a DN replace older ones, so only the row that asked most
            // recently gets invalidated.
            gridMap.AddOrUpdate(t.Dn, e, (k, v) => e);

            return Request(t);
        }

        public int ExpandedLength(User t)
        {
            // Zero means the provider never requests extra sub-rows for a user.
            return 0;
        }
    }
}
