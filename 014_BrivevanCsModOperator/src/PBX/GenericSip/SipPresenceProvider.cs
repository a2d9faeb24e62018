/*
 * Turns presence events from a presence data provider into operator user updates for subscribed
 * users. Subscribe registers each id with the provider and stores a null placeholder in
 * Subscriptions. The first event for that key builds an Observed user, and later events replace
 * its state through Update. Each change is raised through EventReceived using the value returned
 * by Clone, taken under a lock. When the provider disconnects, every known user is marked
 * NotObserved. When it reconnects, all entries are dropped, so users have to be subscribed again.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Presence.PresenceClient;
using Brivevan.Cs.Mod.Presence.RenlaRa;
using Brivevan.Cs.Mod.Operator.PBX.GenericSip;

namespace Brivevan.Cs.Mod.Operator.PBX.GenericSip
{
    public class SipPresenceProvider : IEventProvider, PresenceSubscriber
    {
        private const string LogId = "GenericSipPresenceProvider";
        private PresenceDataProvider provider;
        private CallCenterUserProvider callcenteruserprovider;
        private ISipConfig config;
        /// <summary>
        /// The same string is returned as the subscriber type and passed as the target to every
        /// provider Subscribe and Unsubscribe call.
        /// </summary>
        private string targetUriIdentifiers = "office.presence";

        private readonly object locking = new object();

        // concurrent is threadsafe
        private readonly ConcurrentDictionary<string, string> UserIdSubKeyDictionary;
        /// <summary>
        /// Maps user id to its operator user; a null value marks a subscribed user that has had no
        /// event yet.
        /// </summary>
        private readonly ConcurrentDictionary<string, OperatorUser> Subscriptions;

        string PresenceSubscriber.Type
        {
            get
            {
                return targetUriIdentifiers;
            }
        }

        public SipPresenceProvider(PresenceDataProvider provider, CallCenterUserProvider callcenteruserprovider, ISipConfig config)
        {
            this.provider = provider;
            this.callcenteruserprovider = callcenteruserprovider;
            this.config = config;
            // Registers this object to receive events and hooks connection changes before the
            // dictionaries below are assigned.
            this.provider.RegisterSubscriber(this);
            this.provider.IsConnectedChanged += OnProviderConnectionChanged;

            Subscriptions = new ConcurrentDictionary<string, OperatorUser>();
            UserIdSubKeyDictionary = new ConcurrentDictionary<string, string>();
        }

        public EventProviderState State
        {
            // Listening exactly when the underlying provider reports a connection.
            get { return provider.IsConnected ? EventProviderState.Listening : EventProviderState.NotListening; }
        }

        /// <summary>
        /// If connection channel fails all scribe keys gets unscribed & upon establishing connection, these gets resubscribed.
        /// This looks at a monitoring flag and handle these tasks to avoid mapping not entirely correctly onto a provided subscribe earlier.
        /// </summary>
        private void OnProviderConnectionChanged(object sender, EventArgs e)
        {
            if (provider.IsConnected)
            {
                //////// Connection while being monitored

                //On new connection, unsubscribe to all of the old ids and clear the dictonary, will generate the
                //correct dictionary based on the subscriptions of the call center user provider
                Unsubscribe(UserIdSubKeyDictionary.Keys.ToArray());
                // Unsubscribe runs before the clears while its entries still exist, so each
                // removed non-null user gets a UserUnsubscribe event first; the clears then drop
                // everything left without raising any events.
                UserIdSubKeyDictionary.Clear();
                Subscriptions.Clear();
            }
            else
            {
                //////// Connection failed while being monitored

                StopObserving();
            }
            if (StateChanged != null)
            {
                StateChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raises one NotObserved update with no terminal, calls or forwards for each user that has
        /// had an event; users still held as null placeholders are skipped.
        /// </summary>
        private void StopObserving()
        {
            foreach (OperatorUser oUser in Subscriptions.Values)
            {
                if (oUser == null)
                    continue;

                OperatorUser update;

                lock (locking)
                {
                    oUser.Update(new OperatorUser(oUser.UserID, oUser.PhoneNumber, Terminal.Empty,
                                                  new Phonecall[] {}, new PhoneForward[] {},
                                                  UserServerState.NotObserved, Pbx.SUX));
                    // Clone is taken inside the lock together with Update, and the event is raised
                    // after the lock is released.
                    update = oUser.Clone();
                }
                OnEventReceived(update);
            }
        }

        public event EventHandler StateChanged;



        void PresenceSubscriber.eventReceived(String subKey, String body)
        {
            if (!String.IsNullOrEmpty(body))
            {
                // Events with a null or empty body are dropped before any parsing.
                ParseEvent(subKey, body);
            }
        }


        public void ParseEvent(string subKey, string body)
        {
            try
            {
                var event_ = RenlaRaData.FromBody(body);

                // A body that RenlaRaData cannot turn into an event is ignored.
                if (event_ == null)
                    return;

                CallCenterUser ccu;
                // Returns early only when the lookup fails and still yields a non-null user;
                // otherwise processing goes on with whatever ccu holds.
                if (!callcenteruserprovider.SolveFromPBXId(subKey, out ccu)){                
                    if (ccu != null)
                        return;
                }

                OperatorUser oUser;

                // Returns true with a null oUser for a placeholder left by Subscribe, which marks
                // the first event for that key.
                if (GetOperatorUser(subKey, out oUser))
                {
                    if (oUser == null)
                    {
                        //first Time, create new oUser
                        NewOperatorUser(ccu);

                        if (!GetOperatorUser(subKey, out oUser))
                            return;
                    }

                    if (oUser != null)
                    {
                        OperatorUser update;

                        lock (locking)
                        {
                            oUser.Update(RenlaRaDataToOperatorUser(event_, ccu));
                            update = oUser.Clone();
                        }
                        OnEventReceived(update);
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and reported only when Error has a handler; with no
                // handler they are swallowed without a log entry.
                if (Error != null)
                {
                    Log.LogExceptionMiddleLevel(LogId, "Exception caught handling Sip event\n", e);
                    Error(this, new OperatorErrorEventArgs(e));
                }
            }
        }

        public event OperatorErrorEventHandler Error;

        private void NewOperatorUser(CallCenterUser ccu)
        {
            OperatorUser oUser = new OperatorUser(ccu.UserID, ccu.PhoneNumber, Terminal.Empty, new Phonecall[]
                                                                                                    {},
                                                  new PhoneForward[] {}, UserServerState.Observed, Pbx.SUX);
            oUser.LastEvent = EventType.UserSubscribe;

            // Inserts the user or replaces any existing value for the id with it.
            Subscriptions.AddOrUpdate(ccu.UserID, oUser, (key, value) => oUser);
        }

        private OperatorUser RenlaRaDataToOperatorUser(RenlaRaData data, CallCenterUser ccu)
        {
            Phonecall[] calls = new Phonecall[] {};
            // Only the first presence entry is looked at. For example, a Phone entry in the
            // Ringing state yields one call with empty fields in the Talking state, while any
            // other state or type yields no calls.
            var p = data.Presence.FirstOrDefault();
            if (p != null && (p.Type == PresentType.Phone))
            {
                if ((p.State == PresenceState.OnThePhone) || (p.State == PresenceState.Ringing))
                {
                    calls = new[] {new Phonecall(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, UserPhoneState.Talking, null, String.Empty)};
                }
            }
            return new OperatorUser(ccu.UserID, ccu.PhoneNumber, Terminal.Empty, calls, new PhoneForward[] {}, UserServerState.Observed, Pbx.SUX);
        }

        private void OnEventReceived(OperatorUser oUser)
        {
            if (EventReceived != null)
            {
                EventReceived(this, new OperatorEventArgs(oUser));
            }
        }

        #region IEventProvider Members


        public event OperatorEventHandler EventReceived;

        public bool Subscribe(string[] userids)
        {
            // Does nothing and returns false while disconnected, so no placeholders are stored.
            if (!provider.IsConnected)
            {
                return false;
            }
            foreach (string u in userids)
            {
                var userid = u;

                if (String.IsNullOrEmpty(userid))
                    continue;

                // The provider is asked to subscribe on every call, even when the id is already in
                // the list; a local entry is added only when it is absent.
                provider.Subscribe(targetUriIdentifiers, userid);
                if (!IsSubscribed(u))
                {
                    // only add if its not subcribed
                    Subscriptions.AddOrUpdate(u, null, (key, value) => null);
                }
            }
            return true;
        }

        public void Unsubscribe(string[] userids)
        {
            // Does nothing while disconnected, so the local entries stay in place.
            if (!provider.IsConnected)
            {
                return;
            }

            foreach (string s in userids)
            {
                OperatorUser removed;
                var userid = s;

                if (String.IsNullOrEmpty(userid))
                    continue;

                provider.Unsubscribe(targetUriIdentifiers, userid);

                // Only users that already had an event get a UserUnsubscribe notification;
                // placeholders are removed silently.
                if (Subscriptions.TryRemove(s, out removed))
                {
                    if (removed != null)
                    {
                        removed.LastEvent = EventType.UserUnsubscribe;
                        OnEventReceived(removed.Clone());

                    }
                }


            }
        }

        #endregion

        /// <summary>
        /// True for placeholders as well, so a user counts as subscribed before any event arrives.
        /// </summary>
        public bool IsSubscribed(string id)
        {
            OperatorUser tmp;
            if (Subscriptions.TryGetValue(id, out tmp))
            {
                return true;
            }
            return false;
        }

        public string[] SubscriptionList()
        {
            var keys = Subscriptions.Keys;
            return keys.ToArray();
        }

        public OperatorUser GetOperatorUser(string id)
        {
            OperatorUser oUser;
            if (Subscriptions.TryGetValue(id, out oUser))
            {
                return oUser;
            }
            return null;
        }

        public bool GetOperatorUser(string id, out OperatorUser oUser)
        {
            if (Subscriptions.TryGetValue(id, out oUser))
            {
                return true;
            }
            return false;
        }

        public bool AttemptReconnect
        {
            get { return true; }
        }

        /// <summary>
        /// Open and Close do nothing; connection state comes only from the provider through
        /// IsConnectedChanged.
        /// </summary>
        public void Open()
        {
            
        }

        public void Open(bool enforce)
        {
            
        }

        public void Close()
        {

        }
    }
}
