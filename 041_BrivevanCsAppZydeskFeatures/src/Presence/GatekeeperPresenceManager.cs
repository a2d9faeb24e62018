/*
 * Holds one shared cache of GateKeeper user statuses, keyed by DN, together with the callbacks
 * registered for each DN. Subscribe and Unsubscribe keep the callback sets up to date, and a
 * change to which DNs are watched restarts a 500 ms one-shot timer. When the timer fires, the full
 * DN list is sent to GateKeeper for status-change subscription and a full status fetch. Pushed
 * events and fetched statuses both overwrite the cache and are passed on to that DN's callbacks.
 * After a disconnect the cache is cleared and every callback gets an empty status; after a
 * reconnect the timer subscribes again.
 */
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Service;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.User;
using Brivevan.Cs.Mod.Operator.PBX.Unfied;
using System;
using System.Collections.Concurrent;
using System.Timers;
using System.Collections.Generic;
using System.Linq;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    public class GateKeeperPresenceManager : IPresenceManager
    {
        private const string logId = "PresenceManager";

        public GateKeeper GateKeeper { get; private set; }

        /// <summary>
        /// Holds the latest status per DN; a DN with subscribers has at least a placeholder here
        /// until it loses its last subscriber or the connection drops.
        /// </summary>
        private readonly ConcurrentDictionary<string, UserStatus> statusCache;
        /// <summary>
        /// Each inner dictionary acts as a set of callbacks for one DN; the byte value is ignored
        /// and is always 0.
        /// </summary>
        private readonly ConcurrentDictionary<string, ConcurrentDictionary<StatusUpdated, byte>> subscribers;

        private Timer resubscribeTimer;

        public GateKeeperPresenceManager(GateKeeper gatekeeper)
        {
            GateKeeper = gatekeeper;
            statusCache = new ConcurrentDictionary<string, UserStatus>();
            subscribers = new ConcurrentDictionary<string, ConcurrentDictionary<StatusUpdated, byte>>();
            GateKeeper.ConnectionChanged += Gatekeeper_ConnectionChanged;

            GateKeeper.Events.User.StatusUpdated += User_StatusUpdated;
            // A one-shot timer, because AutoReset is false: it fires once, 500 ms after the last
            // restart, and runs on a thread-pool thread.
            resubscribeTimer = new Timer(500);
            resubscribeTimer.AutoReset = false;
            resubscribeTimer.Elapsed += ResubscribeTimer_Elapsed;
        }

        private void User_StatusUpdated(object sender, UserStatus e)
        {
            // Events are cached even for DNs nobody subscribed to, and the callbacks run on the
            // thread that raises the event.
            statusCache[e.Dn] = e;

            ConcurrentDictionary<StatusUpdated, byte> subs;
            if (subscribers.TryGetValue(e.Dn, out subs))
            {
                foreach (StatusUpdated cb in subs.Keys)
                {
                    cb(e);
                }
            }
        }

        public UserStatus Subscribe(String dn, StatusUpdated callback)
        {
            if (dn == null)
                return null;

            ConcurrentDictionary<StatusUpdated, byte> subscriberList;

            // Only the first subscriber for a DN seeds a placeholder status and schedules a
            // resubscribe; later subscribers just join the existing set.
            if (!subscribers.TryGetValue(dn, out subscriberList))
            {
                statusCache[dn] = new UserStatus(dn);
                subscriberList = new ConcurrentDictionary<StatusUpdated, byte>();
                subscribers.AddOrUpdate(dn, subscriberList, (key, value) => subscriberList);
                SubscriptionChanged();
            }

            // Adding a callback that is already present leaves the set unchanged, so one callback
            // is never called twice for the same update.
            subscriberList.AddOrUpdate(callback, 0, (key, value) => 0);

            UserStatus current;
            // The caller gets whatever is cached right now, which is the placeholder until the
            // first fetch or event for that DN arrives.
            return statusCache.TryGetValue(dn, out current) ? current : null;
        }

        public UserStatus GetCachedUser(String dn)
        {
            if (String.IsNullOrEmpty(dn))
                return null;

            UserStatus current;

            return statusCache.TryGetValue(dn, out current) ? current : null;
        }

        private void StatusFetched(GateKeeperResult result, List<UserStatus> statuses)
        {
            if (result.Ok)
            {
                Log.LogOkLowLevel(logId, String.Format("Initial status received for {0} users.", statuses.Count));

                if (Log.EnableExtendedLog)
                {
                    Log.LogOkLowLevel(logId, "Got initial status for: " + String.Join(", ", statuses.Select(s => s.Dn)));
                }

                foreach (UserStatus status in statuses)
                {
                    statusCache[status.Dn] = status;

                    ConcurrentDictionary<StatusUpdated, byte> subs;
                    if (subscribers.TryGetValue(status.Dn, out subs))
                    {
                        foreach (StatusUpdated cb in subs.Keys)
                        {
                            cb(status);
                        }
                    }
                }
            } 
            else 
            {
                Log.LogWarningLowLevel(logId, String.Format("Failed to get initial status for users! RequestResult: {0}, details: {1}", result.Result, result.Details));
            }
        }

        private void SubscriptionChanged()
        {
            Log.LogOkLowLevel(logId, "Collection changed, prepare subscription delay...");

            // Stopping before starting restarts the countdown. Five subscriptions made 100 ms
            // apart therefore lead to a single GateKeeper request, about 500 ms after the last
            // one.
            resubscribeTimer.Stop();
            resubscribeTimer.Start();
        }

        private void ResubscribeTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The key snapshot is taken when the timer fires, so the request holds every DN that
            // is subscribed at that moment, not only the ones that changed.
            var subKeys = new List<string>(subscribers.Keys);
            SubscribeAndFetchStatus(subKeys);
        }

        private void SubscribeAndFetchStatus(List<String> subKeys)
        {
            String cache = "";

            Log.LogOkLowLevel(logId, String.Format("Subscribing to status updates on {0} user", subKeys.Count));

            if (Log.EnableExtendedLog)
            {
                cache = String.Join(", ", subKeys);
                Log.LogOkLowLevel(logId, "Subscribing to " + cache);
            }

            // The subscription request and the status fetch are both issued without waiting; their
            // results come back through SubscriptionResult and StatusFetched.
            GateKeeper.User.SubscribeStatusChanges(subKeys, SubscriptionResult);

            Log.LogOkLowLevel(logId, String.Format("Getting initial status on {0} users", subKeys.Count));

            if (Log.EnableExtendedLog)
            {
                Log.LogOkLowLevel(logId, "Getting status on " + cache);
            }

            GateKeeper.User.GetCurrentFullStatus(subKeys, StatusFetched);
        }

        public void Unsubscribe(String dn, StatusUpdated callback)
        {
            if (String.IsNullOrEmpty(dn))
                return;

            ConcurrentDictionary<StatusUpdated, byte> list;

            if (subscribers.TryGetValue(dn, out list))
            {
                if (list.TryRemove(callback))
                {
                    // Only removing the last callback drops the DN from both maps and reschedules
                    // the GateKeeper subscription; removing a callback that is not registered does
                    // nothing.
                    if (list.Count == 0)
                    {
                        subscribers.TryRemove(dn, out list);
                        UserStatus removedStatus;
                        statusCache.TryRemove(dn, out removedStatus);
                        SubscriptionChanged();
                    }
                }
            }
        }

        private void Gatekeeper_ConnectionChanged(object sender, EventArgs e)
        {
            var subKeys = new List<string>(subscribers.Keys);

            if (GateKeeper.Connected)
            {
                if (subKeys.Count == 0)
                {
                    return;
                }

                // When a reconnect comes with no subscribed DNs, no request is made, and a timer
                // that is already counting down is left to fire by itself.
                if (!resubscribeTimer.Enabled)
                {
                    Log.LogOkLowLevel(logId, "Connected... prepare to subscribe to user statuses");
                    resubscribeTimer.Start();
                }
            }
            else
            {
                // On disconnect, each subscriber gets a fresh, empty status for its DN, so its
                // display can drop stale data until the reconnect fetch refills the cache.
                statusCache.Clear();

                foreach (var subscribersKeyValuePair in subscribers)
                {
                    foreach (var cb in subscribersKeyValuePair.Value.Keys)
                    {
                        UserStatus status = new UserStatus(subscribersKeyValuePair.Key);
                        cb(status);
                    }
                }
            }
        }

        private void SubscriptionResult(GateKeeperResult result)
        {
            if (result.Ok)
            {
                Log.LogOkLowLevel(logId, "Subscribed to status updates!");
            } 
            else
            {
                Log.LogWarningLowLevel(logId, String.Format("Subscription to status updates failed! RequestResult: {0}, details: {1}", result.Result, result.Details));
            }
        }
    }
}
