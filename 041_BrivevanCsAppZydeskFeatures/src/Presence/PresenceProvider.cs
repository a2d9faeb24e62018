using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Presence.PresenceClient;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    using User = Brivevan.Cs.Mod.User.User;

    /// <summary>
    /// Grid column data for one presence type of the ZyGo presence server. The users in view
    /// (plus the own key) are subscribed under Type, each event is parsed by the subclass into a
    /// state of type T and cached under its key, and the row showing that key is repainted.
    /// </summary>
    public abstract class PresenceProvider<T> : IGridColumnDataProvider<User, T>, PresenceSubscriber, IPresenceProvider<User>
    {
        private const string logId = "PresenceProvider";

        protected PresenceDataProvider provider;
        protected string displayName;
        protected ICollectionProvider collectionProvider;
        protected string ownDn;

        /// <summary>
        /// Subscribed keys and the last state received for each (default until one arrives).
        /// </summary>
        protected Dictionary<string, T> subscriptionMap = new Dictionary<string, T>();

        private readonly Dictionary<string, GridDataRequestArgs<User>> gridMap = new Dictionary<string, GridDataRequestArgs<User>>();
        private readonly Dictionary<string, string> keyDnMap = new Dictionary<string, string>();
        private readonly Timer updateTimer;

        public event PresenceAggregator<User>.PresenceEventHandler UserUpdated;

        protected PresenceProvider(PresenceDataProvider provider, string displayName, ICollectionProvider collectionProvider, string ownDn)
        {
            this.provider = provider;
            this.displayName = displayName;
            this.collectionProvider = collectionProvider;
            this.ownDn = ownDn;

            // Collection changes come in bursts while the grid scrolls; one pass 250 ms after the
            // last one updates the subscriptions.
            updateTimer = new Timer(250);
            updateTimer.AutoReset = false;
            updateTimer.Elapsed += WorkerWrapper.PrepareTimerElapsed(updateTimer_Elapsed);
            if (collectionProvider != null)
                collectionProvider.CollectionUpdated += collectionProvider_CollectionUpdated;
            if (provider != null)
                provider.IsConnectedChanged += provider_IsConnectedChanged;
        }

        protected PresenceProvider(string displayName, ICollectionProvider collectionProvider, string ownDn)
            : this(null, displayName, collectionProvider, ownDn)
        {
        }

        #region Subclass
        public abstract string Type { get; }

        /// <summary>
        /// Parses an event body; the id may be rewritten to the form GetKey produces.
        /// </summary>
        public abstract T parseEvent(ref string id, string body);

        public abstract IGridColumnDataProvider<User, T> Clone();

        /// <summary>
        /// The subscription key of a user; null or empty means the user gets none.
        /// </summary>
        protected abstract string GetKey(User user);

        protected abstract PresenceInfo ToPresenceInfo(T status);

        protected virtual string[] SubscriptionKeys
        {
            get { using (ZyLock.Lock(subscriptionMap, logId)) { return subscriptionMap.Keys.ToArray(); } }
        }

        /// <summary>
        /// The key of the own user, always subscribed.
        /// </summary>
        protected virtual string OwnKey
        {
            get { return ownDn; }
        }
        #endregion

        public string DisplayName
        {
            get { return displayName; }
        }

        public PresenceInfo GetStatus(User user)
        {
            T status = Request(user);
            if (status == null)
                return new PresenceInfo(PresenceInfo.PresenceStatus.Unknown, "");
            return ToPresenceInfo(status);
        }

        #region Subscriptions
        private void collectionProvider_CollectionUpdated(object sender, EventArgs e)
        {
            lock (updateTimer)
            {
                updateTimer.Stop();
                updateTimer.Start();
            }
        }

        private void updateTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            UpdateSubscriptions(collectionProvider.GetCurrentCollection());
        }

        private void provider_IsConnectedChanged(object sender, EventArgs e)
        {
            // The server forgets subscriptions with the connection, so they are all sent again.
            if (provider.IsConnected)
            {
                foreach (string key in SubscriptionKeys)
                    provider.Subscribe(Type, key);
            }
        }

        /// <summary>
        /// Subscribes the keys of the users in view that are not yet subscribed and drops those no
        /// longer in view; the own key stays subscribed.
        /// </summary>
        public void UpdateSubscriptions(IEnumerable<User> users)
        {
            try
            {
                Dictionary<string, string> wanted = new Dictionary<string, string>();
                foreach (User user in users)
                {
                    if (user == null)
                        continue;
                    string key = GetKey(user);
                    if (!string.IsNullOrEmpty(key))
                        wanted[key] = user.Dn;
                }
                string own = OwnKey;
                if (!string.IsNullOrEmpty(own) && !wanted.ContainsKey(own))
                    wanted[own] = ownDn;

                List<string> entered = new List<string>();
                List<string> left = new List<string>();
                using (ZyLock.Lock(subscriptionMap, logId))
                {
                    foreach (string key in subscriptionMap.Keys.ToArray())
                    {
                        if (!wanted.ContainsKey(key))
                        {
                            subscriptionMap.Remove(key);
                            keyDnMap.Remove(key);
                            left.Add(key);
                        }
                    }
                    foreach (KeyValuePair<string, string> pair in wanted)
                    {
                        keyDnMap[pair.Key] = pair.Value;
                        if (!subscriptionMap.ContainsKey(pair.Key))
                        {
                            subscriptionMap.Add(pair.Key, default(T));
                            entered.Add(pair.Key);
                        }
                    }
                }
                if (provider != null && provider.IsConnected)
                {
                    foreach (string key in left)
                        provider.Unsubscribe(Type, key);
                    foreach (string key in entered)
                        provider.Subscribe(Type, key);
                }
                Log.LogOkLowLevel(logId, string.Format("{0}: {1} entered view, {2} left view", Type, entered.Count, left.Count));
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "Failed to update the subscriptions of " + Type, ex);
            }
        }

        /// <summary>
        /// A state for a key nobody subscribed is dropped.
        /// </summary>
        public void eventReceived(string id, string body)
        {
            T state = parseEvent(ref id, body);
            GridDataRequestArgs<User> args = null;
            string dn = null;
            using (ZyLock.Lock(subscriptionMap, logId))
            {
                if (id == null || !subscriptionMap.ContainsKey(id))
                    return;
                subscriptionMap[id] = state;
                gridMap.TryGetValue(id, out args);
                keyDnMap.TryGetValue(id, out dn);
            }
            if (args != null)
                args.Invalidate();
            if (dn != null && UserUpdated != null)
                UserUpdated(dn);
        }
        #endregion

        #region IGridColumnDataProvider
        public T Request(User t)
        {
            if (t == null)
                return default(T);
            return Request(GetKey(t));
        }

        public T Request(string key)
        {
            if (string.IsNullOrEmpty(key))
                return default(T);
            T state;
            using (ZyLock.Lock(subscriptionMap, logId))
            {
                subscriptionMap.TryGetValue(key, out state);
            }
            return state;
        }

        public T RequestPeriodsShown(User t)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Remembers the row args of the key so an event for it repaints that row.
        /// </summary>
        public T RequestForUpdate(User t, GridDataRequestArgs<User> e)
        {
            string key = t == null ? null : GetKey(t);
            if (!string.IsNullOrEmpty(key))
            {
                using (ZyLock.Lock(subscriptionMap, logId))
                {
                    gridMap[key] = e;
                    keyDnMap[key] = t.Dn;
                }
            }
            return Request(key);
        }

        public int ExpandedLength(User t)
        {
            return 1;
        }
        #endregion
    }
}
