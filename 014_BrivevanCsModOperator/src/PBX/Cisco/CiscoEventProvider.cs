/*
 * Turns presence notifications from two feeds into OperatorUser snapshots and raises them through
 * EventReceived. Users are normally watched by id on the ciscoPresence feed. When an empty body
 * arrives for such a user, the user is marked as fallback and watched instead through a
 * subscription id built from their phone number on the cucm.address feed. PresenceEvent filters
 * and routes each notification, and HandlePresenceEvent parses it, rebuilds calls and forwards,
 * and updates the stored user. The dictionaries are shared across these paths, and every path
 * except the provider-state handler and StopObserving changes them inside the ZyLock.Lock scope on
 * this instance.
 */
using System;
using Brivevan.Cs.Lib.Data;
using System.Collections.Generic;
using Brivevan.Cs.Mod.Presence.PresenceClient;
using Brivevan.Cs.Mod.Operator.PBX.Cisco.Data;
using Brivevan.Cs.Lib.Configuration;
using System.Linq;
using System.Net;

namespace Brivevan.Cs.Mod.Operator.PBX.Cisco {
    public  class CiscoEventProvider : ICiscoBridgeEventProvider , IEventProvider, PresenceSubscriber {

        /// <summary>
        /// Tag passed to every Log call in this class.
        /// </summary>
        private static readonly string logid = "Cisco/Zygo/EventProvider";

        public event OperatorErrorEventHandler Error;
        public event EventHandler StateChanged;
        public event OperatorEventHandler EventReceived;


        private PresenceDataProvider provider;
        private CallCenterUserProvider callcenteruserprovider;
        /// <summary>
        /// Ids that have had a first event with a non-empty number. A null event only reports an
        /// error for ids in this set, and removes the id from it.
        /// </summary>
        private Dictionary<string, bool> inited;
        private IConfig config;
        /// <summary>
        /// Both user ids and number-derived subscription ids; PresenceEvent drops any notification
        /// whose id is not in this set.
        /// </summary>
        private HashSet<string> subscriptions;
        /// <summary>
        /// Users currently tracked. Having a key here is what IsSubscribed tests, and
        /// NewOperatorUser never replaces an existing entry.
        /// </summary>
        public Dictionary<string, OperatorUser> operatorUserMap;
        /// <summary>
        /// Number-derived subscription id mapped to every fallback user sharing that number, so one
        /// cucm.address subscription can serve several users.
        /// </summary>
        private Dictionary<string, HashSet<string>> numberUserMap;

        /// <summary>
        /// Per-user flag; true means the user is watched through the number feed. IsFallback adds a
        /// false entry for any id it has not seen.
        /// </summary>
        public Dictionary<string, bool> fallbackUser;
        private TunnelItemConverter tunnelItemConverter;
        /// <summary>
        /// Last controlling server URL seen, so the web config and tunnel are only rebuilt when it
        /// changes.
        /// </summary>
        private string curControllingCUX = "";

		/// <summary>
		/// Read by PresenceSubscriber.Type. It is set before each RegisterSubscriber call and holds
		/// "ciscoPresence" once construction ends.
		/// </summary>
		private string presenceType;
        /// <summary>
        /// tunnellingDone, origAdr and origPort remember the last tunnelled endpoint so its client
        /// port can be removed when the controlling server changes.
        /// </summary>
        private bool tunnellingDone = false;
        private string origAdr = "";
        private string origPort = "";

        public CiscoEventProvider(PresenceDataProvider provider, CallCenterUserProvider callcenteruserprovider, IConfig config) {
            this.provider = provider;
            this.config = config;
            this.callcenteruserprovider = callcenteruserprovider;
            // Handler set up before the collections below are built, so a connection change raised
            // during this constructor would find them still null.
            provider.IsConnectedChanged += new EventHandler(OnProviderConnectedChanged);


            inited = new Dictionary<string, bool>();
            subscriptions = new HashSet<string>();
            operatorUserMap = new Dictionary<string, OperatorUser>();
            fallbackUser = new Dictionary<string, bool>();
            numberUserMap = new Dictionary<string, HashSet<string>>();

            // The instance registers itself once per feed type, changing presenceType between the
            // two calls.
            presenceType = "cucm.address";
            this.provider.RegisterSubscriber(this);

            presenceType = "ciscoPresence";
            this.provider.RegisterSubscriber(this);

            tunnelItemConverter = TunnelItemConverter.Instance;
        }



        /// <summary>
        /// Entry point for both feeds. An empty body for a user not yet in fallback switches that
        /// user to the number feed and resubscribes. Otherwise the body is parsed and routed to
        /// HandlePresenceEvent.
        /// </summary>
        public void PresenceEvent(string id, string xml) {
            if (!subscriptions.Contains(id)) {
                return;
            }

            using (ZyLock.Lock(this, "-")) {
                if (string.IsNullOrEmpty(xml)) {
                    // Example: user u1 was subscribed by id and gets an empty body. The flag is
                    // set to true, so Subscribe looks up u1's number, subscribes its sid on
                    // cucm.address, and stores numberUserMap[sid] = {u1}.
                    if (!IsFallback(id) && !numberUserMap.ContainsKey(id)) {
                        fallbackUser[id] = true;
                        Subscribe(new string[] { id });
                        return;
                    }
                }

                CiscoEvent e = CiscoZygoParser.Parse(xml);

                // A ciscoPresence event proves the per-user feed works, so any number-feed
                // fallback for this id is dropped. Any other event came from a number subscription
                // and is fanned out to every user sharing that number; a null result for an id
                // without a number entry is handled for that id alone.
                if (e?.EventProvider == CiscoEvent.ZyGoEventProvider.CiscoPresence) {
                    if (IsFallback(id)) {
                        UnsubscribeFallBack(id);
                    }
                    HandlePresenceEvent(id, e);
                } else if (numberUserMap.ContainsKey(id)) {
                    foreach (string u in numberUserMap[id]) {
                        HandlePresenceEvent(u, e);
                    }
                } else if (e == null) {
                    HandlePresenceEvent(id, e);
                }
            }
        }

        /// <summary>
        /// Builds the user's state from one parsed event and raises it. Every branch ends in
        /// OnEventReceived, unless the event is null for an id not in inited, or the id is not
        /// tracked after the first-event step.
        /// </summary>
        private void HandlePresenceEvent(string id, CiscoEvent data) {
            try {
                string number = string.Empty;
                Terminal t = Terminal.Empty;

                OperatorUser oUser;
                // A null event only counts for users that were initialised. It resets them to
                // Error state, so a later valid event goes through the first-event path again.
                if (data == null) {

                    Log.LogOkMiddleLevel(logid, "data = null (Not observed) for user " + id);

                    if (!inited.ContainsKey(id)) {
                        return;
                    }

                    inited.Remove(id);
                    if (!IsSubscribed(id)) {
                        oUser = new OperatorUser(id, number, Terminal.Empty, new Phonecall[0], new PhoneForward[0], UserServerState.Error, Pbx.CUCMZygo);
                        NewOperatorUser(id, oUser);
                        oUser.LastEvent = EventType.UserSubscribe;
                    } else {
                        oUser = GetOperatorUser(id);
                        oUser.Update(new OperatorUser(id, number, Terminal.Empty, new Phonecall[0], new PhoneForward[0], UserServerState.Error, Pbx.CUCMZygo));
                    }
                    OnEventReceived(oUser.Clone());
                    return;
                }

                // A change of controlling server rewrites the web config URL. The https flag is
                // taken from the URL prefix before any tunnel rewrite.
                if (!string.IsNullOrEmpty(data.ControllingCUX) && curControllingCUX != data.ControllingCUX) {
                    CiscoWebConfig c = CiscoWebConfig.Instance;
                    curControllingCUX = data.ControllingCUX;
                    bool s = curControllingCUX.StartsWith("https");
                    string cucm = curControllingCUX;
                    Log.LogOkLowLevel(logid, $"HandlePresenceEvent. ControllingCUX changed. Url = {cucm}");
                    if (!tunnelItemConverter.TunnelActive) {
                        c.SetCiscoWebConfig(cucm, s);
                    } else {

                        // Frees the client port of the previously tunnelled endpoint before a new
                        // one is set up.
                        if (tunnellingDone && !string.IsNullOrEmpty(origAdr) && !string.IsNullOrEmpty(origPort)) {
                            tunnelItemConverter.RemoveClientPort(new IPEndPoint(IPAddress.Parse(origAdr), int.Parse(origPort)));
                        }

                        tunnelItemConverter.ExtractIPandPort(cucm, "", out origAdr, out origPort);
                        string new_adr, new_port;
                        if (tunnelItemConverter.Tunnel(origAdr, origPort, out new_adr, out new_port)) {
                            cucm = cucm.Replace(origAdr + ":" + origPort, new_adr + ":" + new_port);
                            tunnellingDone = true;
                        }

                        c.SetCiscoWebConfig(cucm, s);
                    }
                }

                number = data.PrimaryExtension;
                t = new Terminal(data.PrimaryTerminal, "Cisco");


                // Number-feed events may carry no primary extension, so fallback users take the
                // formatted directory number instead.
                if (string.IsNullOrEmpty(number) && IsFallback(id)) {
                    GetNumber(id, out number);
                }

                if (string.IsNullOrEmpty(number)) {
                    Log.LogOkMiddleLevel(logid, "Event phonenumber empty for " + id);

                    // NewOperatorUser only stores this Error user if the id is not already
                    // tracked, but the event is raised either way.
                    oUser = new OperatorUser(id, "", Terminal.Empty, new Phonecall[0], new PhoneForward[0], UserServerState.Error, Pbx.CUCMZygo);
                    NewOperatorUser(id, oUser);
                    oUser.LastEvent = EventType.UserSubscribe;
                    OnEventReceived(oUser.Clone());
                    return;
                }

                // On the first valid event a UserSubscribe snapshot is raised. The code then
                // carries on and raises a second, full snapshot for the same event.
                if (!inited.ContainsKey(id)) {
                    inited.Add(id, true);

                    oUser = new OperatorUser(id, number, t, new Phonecall[0], new PhoneForward[0], UserServerState.Observed, Pbx.CUCMZygo);
                    NewOperatorUser(id, oUser);
                    oUser.LastEvent = EventType.UserSubscribe;
                    OnEventReceived(oUser.Clone());
                }
                if (!IsSubscribed(id)) {
                    return;
                }
                oUser = operatorUserMap[id];
                oUser.LastEvent = EventType.Unknown;


                List<Phonecall> newCalls = new List<Phonecall>();
                List<PhoneForward> newForwards = new List<PhoneForward>();

                foreach (CiscoTerminal term in data.Terminals) {

                    // Out-of-service and unknown terminals contribute no calls or forwards.
                    if (term.State == CiscoTerminal.TerminalState.OUT_OF_SERVICE || term.State == CiscoTerminal.TerminalState.UNKNOWN)
                        continue;

                    foreach (Address addr in term.Addresses) {
                        foreach (Connection conn in addr.Connections) {
                            Call c = conn.Call;

                            if (c.State == Call.CallState.PASSIVE && c.CCState == Call.CallCCState.BRIDGED) {
                                // Passive bridged calls are only taken from the primary address
                                // when the event has one. This keeps the same call from being
                                // listed again through a secondary address.
                                if (!addr.PrimaryExtension && data.HasPrimaryExtension) {
                                    continue;
                                }
                            }
                            newCalls.Add(new Phonecall(c.CCid, c.CallingAddress, c.CalledAddress, term.Name, c.CurrentCalledAddress, State(conn), oUser));
                        } // call


                        if (addr.Forward != null) {
                            // Forwards follow the same rule: they are only taken from the primary
                            // address when the event has one.
                            if (!addr.PrimaryExtension && data.HasPrimaryExtension) {
                                continue;
                            }
                            newForwards.Add(NewForward(addr.Forward));
                        }


                    } // address
                } // terminal



                UserServerState state = UserServerState.Observed;
                // All() is true for an empty list, so a non-fallback user whose event lists no
                // terminals is also reported as NotObserved.
                if (!IsFallback(id) && data.Terminals.All(o => o.State == CiscoTerminal.TerminalState.OUT_OF_SERVICE)) {
                    Log.LogOkLowLevel(logid, $"User with id: {id} is not observed. Terminal/Terminals OUT OF SERVICE");
                    state = UserServerState.NotObserved;
                }

                // The stored instance is updated in place, and listeners receive a clone of it.
                oUser.Update(new OperatorUser(id, number, t, newCalls, newForwards, state, Pbx.CUCMZygo));


                OnEventReceived(oUser.Clone());
            } catch (Exception e) {
                // Exceptions are logged and reported only when Error has a handler; otherwise they
                // are dropped without a log.
                if (Error != null) {
                    Log.LogExceptionMiddleLevel(logid, "Exception caught handling Cisco event\n", e);
                    Error(this, new OperatorErrorEventArgs(e));
                }
            }
        }

        /// <summary>
        /// Unsubscribe passes the stored user itself, while the other callers pass a Clone.
        /// </summary>
        private void OnEventReceived(OperatorUser oUser) {
            if (EventReceived != null) {
                if (Log.EnableExtendedLog) {
                    Log.LogOkLowLevel(logid, $"OnEventReceived: User ID = {oUser.UserID}");
                }
                EventReceived(this, new OperatorEventArgs(oUser));
            }

        }

        bool IEventProvider.Subscribe(string[] userids) {
            return Subscribe(userids);
        }

        /// <summary>
        /// Returns false only when the provider is disconnected; otherwise it returns true even if
        /// some ids could not be resolved.
        /// </summary>
        private bool Subscribe(string[] userids) {
            if (!provider.IsConnected) {
                return false; // Not connected!
            }

            bool b = true;

            using (ZyLock.Lock(this, "-")) {
                foreach (string id in userids) {
                    if (string.IsNullOrEmpty(id)) {
                        continue;
                    }

                    if (!IsFallback(id)) {
                        provider.Subscribe("ciscoPresence", id);
                        subscriptions.Add(id);

                    } else {
                        // A fallback user whose number cannot be resolved gets no subscription at
                        // all.
                        string number;
                        if (GetNumber(id, out number)) {
                            string sid = config.BuildSubscriptionIdFromNumber(number);
                            provider.Subscribe("cucm.address", sid);

                            // Users sharing a number are collected under one sid, so the
                            // cucm.address subscription is made once per number.
                            if (numberUserMap.ContainsKey(sid)) {
                                numberUserMap[sid].Add(id);
                            } else {
                                numberUserMap.Add(sid, new HashSet<string> { id });
                            }

                            if (!subscriptions.Contains(sid)) {
                                subscriptions.Add(sid);
                            }
                        }
                    }

                }
            }
            return b;
        }

        void IEventProvider.Unsubscribe(string[] userids) {
            Unsubscribe(userids);
        }

        /// <summary>
        /// Only ids present in operatorUserMap are handled. Each one raises UserUnsubscribe while
        /// it is still tracked, then its subscriptions and all per-user state are removed.
        /// </summary>
        private void Unsubscribe(string[] userids) {
            // Already shutdown.
            if (!provider.IsConnected) {
                return;
            }

            using (ZyLock.Lock(this, "-")) {

                foreach (string id in userids) {
                    if (string.IsNullOrEmpty(id)) {
                        continue;
                    }

                    OperatorUser oUser = GetOperatorUser(id);
                    if (oUser == null) {
                        continue;
                    }

                    oUser.LastEvent = EventType.UserUnsubscribe;

                    OnEventReceived(oUser);

                    provider.Unsubscribe("ciscoPresence", id);
                    subscriptions.Remove(id);

                    // Must run before fallbackUser.Remove, because UnsubscribeFallBack reads the
                    // number through GetNumber.
                    if (IsFallback(id)) {
                        UnsubscribeFallBack(id);
                    }

                    inited.Remove(id);
                    fallbackUser.Remove(id);
                    operatorUserMap.Remove(id);
                }
            }
        }

        /// <summary>
        /// Leaves the flag at false rather than removing it. The number subscription is dropped
        /// only when the last user sharing the sid leaves. Example: with numberUserMap[sid] = {u1,
        /// u2}, removing u1 keeps the subscription for u2.
        /// </summary>
        private void UnsubscribeFallBack(string uid) {
            fallbackUser[uid] = false;
            string number;
            if (GetNumber(uid, out number)) {
                string sid = config.BuildSubscriptionIdFromNumber(number);
                if (numberUserMap.ContainsKey(sid)) {
                    numberUserMap[sid].Remove(uid);
                    if (numberUserMap[sid].Count == 0) {
                        provider.Unsubscribe("cucm.address", sid);
                        subscriptions.Remove(sid);
                    }
                }
            }
        }

        /// <summary>
        /// Inserts only when the id is absent. The fallback flag is copied onto the user at that
        /// moment.
        /// </summary>
        public void NewOperatorUser(string id, OperatorUser oUser) {
            if (!IsSubscribed(id)) {
                if (IsFallback(id)) {
                    oUser.IsFallback = true;
                }
                operatorUserMap.Add(id, oUser);
            }
        }

        public OperatorUser GetOperatorUser(string id) {
            OperatorUser oUser;
            operatorUserMap.TryGetValue(id, out oUser);
            return oUser;
        }

        public bool IsSubscribed(string id) {
            return operatorUserMap.ContainsKey(id);
        }

        public string[] SubscriptionList() {
            return operatorUserMap.Keys.ToArray<string>();
        }

        /// <summary>
        /// Has a side effect: any unseen id gets a false entry in fallbackUser.
        /// </summary>
        private bool IsFallback(string id) {
            if (!fallbackUser.ContainsKey(id)) {
                fallbackUser.Add(id, false);
            }
            return fallbackUser[id];
        }

        /// <summary>
        /// On reconnect, every tracked user's subscriptions are cancelled and all maps are cleared,
        /// so callers must subscribe again. On disconnect, users keep their entries but are
        /// reported in Error state. StateChanged is raised in both cases.
        /// </summary>
        private void OnProviderConnectedChanged(object sender,EventArgs e) {

            if (provider.IsConnected) {
                foreach (string u in operatorUserMap.Keys) {
                    provider.Unsubscribe("ciscoPresence", u);
                    if (IsFallback(u)) {
                        string number;
                        if (GetNumber(u, out number)) {
                            string sid = config.BuildSubscriptionIdFromNumber(number);
                            provider.Unsubscribe("cucm.address", sid);
                        }
                    }
                }

                subscriptions.Clear();
                inited.Clear();
                fallbackUser.Clear();
                operatorUserMap.Clear();
                numberUserMap.Clear();

            } else {
                StopObserving();
            }


            if (StateChanged != null) {
                StateChanged(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Reports each tracked user as Error with no calls or forwards, keeping the stored phone
        /// number.
        /// </summary>
        private void StopObserving() {
            foreach (OperatorUser oUser in operatorUserMap.Values) {
                oUser.Update(new OperatorUser(oUser.UserID, oUser.PhoneNumber, Terminal.Empty, 
					new Phonecall[0], new PhoneForward[0], UserServerState.Error, Pbx.CUCMZygo));
                OnEventReceived(oUser.Clone());
            }
        }

        /// <summary>
        /// Same formatting order as GetNumber: the regex step first, then the failover prefix.
        /// </summary>
        public string PrepareWithRegex(string phonenumber) {
            return config.CucmFailoverPrefix(config.RegexNumber(phonenumber));
        }


        public PhoneForward NewForward(CallForward fwd) {
            InnerTypes.ForwardType t = Convert(fwd.Type);
            InnerTypes.ForwardLevel l = Convert(fwd.Level);
            InnerTypes.ForwardFilter f = Convert(fwd.Filter);
            return new PhoneForward(fwd.ForwardedAddress, t, f, fwd.Destination, "", l);
        }

        /// <summary>
        /// Succeeds only when the user resolves and PhoneNumber is non-empty. The returned number
        /// is then built from Base.OfficePhonenumber through RegexNumber and CucmFailoverPrefix.
        /// </summary>
        private bool GetNumber(string id, out string number) {
            CallCenterUser cccuser;
            if (callcenteruserprovider.SolveFromPBXId(id, out cccuser)) {
                if(string.IsNullOrEmpty(cccuser.PhoneNumber)) {
                    Log.LogOkMiddleLevel(logid, $"Could not find user for id {id}");
                } else { 
					number = config.RegexNumber(cccuser.Base.OfficePhonenumber);
					number = config.CucmFailoverPrefix(number);
					Log.LogOkMiddleLevel(logid, "Number formatted. " + cccuser.Base.OfficePhonenumber + " => " + number);
					return true;
                }
            }
            number = string.Empty;
            return false;
        }


        #region PresenceSubscriber

        bool IEventProvider.AttemptReconnect {
            get {
                return true;
            }
        }


        string PresenceSubscriber.Type {
            get {
                return presenceType;
            }

        }

        void PresenceSubscriber.eventReceived(string id, string body) {
            PresenceEvent(id, body);
        }

        #endregion

        void IEventProvider.Open() {
        }

        void IEventProvider.Open(bool enforce) {
        }


        EventProviderState IEventProvider.State {
            get {
                return provider.IsConnected ? EventProviderState.ReadyToSubscribe : EventProviderState.Shutdown;
            }
        }


        void IEventProvider.Close() {

            using (ZyLock.Lock(this, "-")) {
                if (provider.IsConnected) {

                    // Keys are copied with ToArray because Unsubscribe removes entries from
                    // operatorUserMap during the loop.
                    foreach (string id in operatorUserMap.Keys.ToArray()) {
                        Unsubscribe(new string[] { id });
                    }
                }
            }

        }





        /// <summary>
        /// Connection-level states are checked first: alerting means Ringing, dialing means
        /// OffHook, and an ended call means Ending. After that the call's CC state decides; INUSE
        /// counts as Talking, and unmatched states give Unknown.
        /// </summary>
        public UserPhoneState State(Connection conn) {
            if (conn.CCState == Connection.ConnectionCCState.ALERTING)
                return UserPhoneState.Ringing;
            else if (conn.CCState == Connection.ConnectionCCState.DIALING)
                return UserPhoneState.OffHook;
            else if (conn.Call.State == Call.CallState.ENDED)
                return UserPhoneState.Ending;

            switch (conn.Call.CCState) {
                case Call.CallCCState.TALKING:
                    return UserPhoneState.Talking;
                case Call.CallCCState.RINGING:
                    return UserPhoneState.Ringing;
                case Call.CallCCState.OFF_HOOK:
                    return UserPhoneState.OffHook;
                case Call.CallCCState.INUSE:
                    return UserPhoneState.Talking;
                case Call.CallCCState.HELD:
                    return UserPhoneState.OnHold;
                case Call.CallCCState.DROPPED:
                    return UserPhoneState.Ending;
            }
            return UserPhoneState.Unknown;
        }

        #region Convertion functions

        /// <summary>
        /// Unmatched forward types fall back to Unconditional.
        /// </summary>
        private InnerTypes.ForwardType Convert(CallForward.CFType type) {
            switch (type) {
                case CallForward.CFType.FORWARD_ON_BUSY:
                    return InnerTypes.ForwardType.Busy;
                case CallForward.CFType.FORWARD_ON_NOANSWER:
                    return InnerTypes.ForwardType.NoAnswer;
                case CallForward.CFType.FORWARD_UNCONDITIONALLY:
                    return InnerTypes.ForwardType.Unconditional;
            }
            return InnerTypes.ForwardType.Unconditional;
        }

        /// <summary>
        /// Unmatched filters fall back to PhoneNumber.
        /// </summary>
        private InnerTypes.ForwardFilter Convert(CallForward.CFFilter type) {
            switch (type) {
                case CallForward.CFFilter.ALL_CALLS:
                    return InnerTypes.ForwardFilter.All;
                case CallForward.CFFilter.EXTERNAL_CALLS:
                    return InnerTypes.ForwardFilter.External;
                case CallForward.CFFilter.INTERNAL_CALLS:
                    return InnerTypes.ForwardFilter.Internal;
                case CallForward.CFFilter.SPECIFIC_ADDRESS:
                    return InnerTypes.ForwardFilter.PhoneNumber;
            }
            return InnerTypes.ForwardFilter.PhoneNumber;
        }
        /// <summary>
        /// Unmatched levels fall back to Unknown.
        /// </summary>
        private InnerTypes.ForwardLevel Convert(CallForward.CFLevel level) {
            switch (level) {
                case CallForward.CFLevel.Normal:
                    return InnerTypes.ForwardLevel.Normal;
                case CallForward.CFLevel.Calendar:
                    return InnerTypes.ForwardLevel.Calendar;
                case CallForward.CFLevel.Permanent:
                    return InnerTypes.ForwardLevel.Permanent;
                case CallForward.CFLevel.Unknown:
                    return InnerTypes.ForwardLevel.Unknown;
            }
            return InnerTypes.ForwardLevel.Unknown;
        }


        #endregion
    }
}
