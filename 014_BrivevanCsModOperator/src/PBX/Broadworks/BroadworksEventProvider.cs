/*
 * Turns BroadWorks presence XML, delivered per user id by a PresenceDataProvider, into
 * OperatorUser snapshots that are raised through EventReceived. Subscribe records ids and asks the
 * provider for events. The first event for an id creates a cached OperatorUser in operatorUserMap,
 * and the inited set marks that id as seen. Later events rebuild calls, forwards, do-not-disturb,
 * hunt group, voicemail and free-seating state on that cached user, and raise clones of it. For
 * the own call center user, incoming terminator calls drive click-to-dial handling through
 * ICallController on the thread pool. Connection changes either reset all state or mark cached
 * users NotObserved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Operator.InnerTypes;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using Brivevan.Cs.Mod.Presence.PresenceClient;

namespace Brivevan.Cs.Mod.Operator.PBX.Broadworks
{
    public class BroadworksEventProvider : IEventProvider, PresenceSubscriber
    {
        /// <summary>
        /// Subscriber type key. It is passed on every provider Subscribe and Unsubscribe call and
        /// is reported as PresenceSubscriber.Type.
        /// </summary>
        private string typeID = "broadworks.presence";
        private PresenceDataProvider provider;
        private ICallController callController;
        private CallCenterUserProvider callcenteruserprovider;
        /// <summary>
        /// Last terminator call state seen for the own user. The click-to-dial branch acts only
        /// when an entry's state differs from this value.
        /// </summary>
        private CallState lastCallState;
        /// <summary>
        /// Set on the first event for the id that matches OwnCallCenterUser.UserID. Read in the
        /// click-to-dial branch to find a call the own user is already talking on.
        /// </summary>
        private OperatorUser ownUser;
        /// <summary>
        /// Pending click-to-dial call id and its user. Both are stored when an existing talking
        /// call is put on hold, and are cleared when a HELD entry triggers the resume.
        /// </summary>
        private string c2dCall = null;
        private string c2dUser = null;

        /// <summary>
        /// Ids whose first event has already produced the initial UserSubscribe snapshot. Close,
        /// reconnect and Unsubscribe all clear entries here.
        /// </summary>
        private Dictionary<string, bool> inited;
        /// <summary>
        /// Ids requested through Subscribe. handleEvent drops events for any id not in this set.
        /// </summary>
        private HashSet<string> subscriptions;
        /// <summary>
        /// Cached user per id. IsSubscribed, SubscriptionList and GetOperatorUser read only this
        /// map, so an id counts as subscribed only after its first event has arrived.
        /// </summary>
        private Dictionary<string, OperatorUser> operatorUserMap;

        /// <summary>
        /// Registers itself with the provider so that events arrive through
        /// PresenceSubscriber.eventReceived. Also hooks IsConnectedChanged, and starts with the
        /// own-user call state at IDLE.
        /// </summary>
        public BroadworksEventProvider(PresenceDataProvider provider, ICallController callController, CallCenterUserProvider callcenteruserprovider)
        {
            this.provider = provider;
            this.callController = callController;
            this.callcenteruserprovider = callcenteruserprovider;
            this.provider.RegisterSubscriber(this);
            lastCallState = CallState.IDLE;
            inited = new Dictionary<string, bool>();
            subscriptions = new HashSet<string>();
            provider.IsConnectedChanged += provider_IsConnectedChanged;
            operatorUserMap = new Dictionary<string, OperatorUser>();
        }

        /// <summary>
        /// Every Observed snapshot gets this same fixed terminal. Error and NotObserved snapshots
        /// use Terminal.Empty instead.
        /// </summary>
        private Terminal CreateTerminal()
        {
            return new Terminal("broadworksterminalid", "model");
        }

        /// <summary>
        /// On connect, unsubscribes every cached id and empties all three collections, so callers
        /// must subscribe again. On disconnect, keeps the cache but marks every user NotObserved.
        /// Both cases raise StateChanged, and State then reads the new connection flag.
        /// </summary>
        private void provider_IsConnectedChanged(object sender, EventArgs e)
        {
            if (provider.IsConnected)
            {
                // The keys are copied to an array because Unsubscribe removes entries from
                // operatorUserMap while the loop runs. The provider is connected at this point, so
                // the guard inside Unsubscribe passes.
                Unsubscribe(operatorUserMap.Keys.ToArray());
                // Ids that were subscribed but never produced an event are not in the map, so
                // Unsubscribe above missed them and they are cleared here.
                subscriptions.Clear();
                inited.Clear();
                operatorUserMap.Clear();
            }
            else
            {
                StopObserving();
            }
            if (StateChanged != null)
                StateChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Each cached user is updated in place with an empty number, no calls or forwards and
        /// NotObserved state. The cached object itself, not a clone, is raised, and the entry stays
        /// in the map.
        /// </summary>
        private void StopObserving()
        {
            foreach (OperatorUser oUser in operatorUserMap.Values)
            {
                oUser.Update(new OperatorUser(oUser.UserID, "", Terminal.Empty, new Phonecall[0], new PhoneForward[0], UserServerState.NotObserved, Pbx.Broadworks));
                OnEventReceived(oUser);
            }
        }

        /// <summary>
        /// Processes one presence event under the lock. Events with no data or no resolvable number
        /// yield an Error snapshot. The first event yields a UserSubscribe snapshot. Every
        /// processed event then raises snapshots for hunt groups (when the agent state matches),
        /// for free seating, and a final one, all sharing the same calls and forwards.
        /// </summary>
        public void handleEvent(string id, string xml)
        {
            // The subscription filter runs before the lock, so events for unknown ids cost
            // nothing.
            if (!subscriptions.Contains(id))
                return;

            using (ZyLock.Lock(this, "-"))
            {
                try
                {
                    // A null result is treated as an empty packet that means the user is offline.
                    BroadWorksPresenceData data = BroadWorksPresenceData.FromBody(xml);
                    

                    if (data == null)
                    {
                        //Empty packet denotes last state = offline
                        Log.LogOkMiddleLevel("Broadworks/EventProvider", "data = null (empty event)");
                        // GetNumber returns an empty string when the id cannot be resolved, so the
                        // number is never null here. NewOperatorUser keeps an existing cache
                        // entry, so this Error user may only be raised and never stored.
                        OperatorUser oUser = new OperatorUser(id, GetNumber(id) ?? string.Empty, Terminal.Empty, new Phonecall[0], new PhoneForward[0], UserServerState.Error, Pbx.Broadworks);

                        oUser.LastEvent = EventType.UserSubscribe;
                        NewOperatorUser(id, oUser);
                        OnEventReceived(oUser.Clone());
                        return;
                    }

                    {
                        // Logs one line per call entry before any state is changed.
                        StringBuilder sb = new StringBuilder();
                        sb.Append("BroadWorks event received for ");
                        sb.AppendLine(id);

                        if (data.Calls != null && data.Calls.CallEntries != null)
                        {
                            foreach (var call in data.Calls.CallEntries)
                            {
                                sb.Append("Call: ");
                                sb.Append(call.CallId);
                                sb.Append(" ");
                                sb.Append(call.CallState);
                                sb.Append(" ");
                                sb.Append(id);
                                sb.Append(" ");
                                sb.Append("Personality: ");
                                sb.AppendLine(call.Personality.ToString());

                            }
                        }

                        Log.LogOkMiddleLevel("Broadworks/EventProvider", sb.ToString());
                    }

                    // Handled the same way as an empty packet: an Error snapshot is raised and the
                    // rest of the event is skipped.
                    string number = GetNumber(id);
                    if (String.IsNullOrEmpty(number))
                    {
                        Log.LogOkMiddleLevel("Broadworks/EventProvider", "Event phonenumber empty");
                        OperatorUser oUser = new OperatorUser(id, "", Terminal.Empty, new Phonecall[0], new PhoneForward[0], UserServerState.Error, Pbx.Broadworks);
                        oUser.LastEvent = EventType.UserSubscribe;
                        NewOperatorUser(id, oUser);
                        OnEventReceived(oUser.Clone());
                        return;
                    }

                    // The first event for an id creates the cached Observed user with no calls and
                    // raises it as UserSubscribe. Processing then continues, so this same event
                    // also fills in the call and service state.
                    if (!inited.ContainsKey(id))
                    {
                        inited.Add(id, true);

                        OperatorUser oUser = new OperatorUser(id, number, CreateTerminal(), new Phonecall[0], new PhoneForward[0], UserServerState.Observed, Pbx.Broadworks);
                        // Uses an existing cache entry when present, for example after Close
                        // cleared inited but kept the map. Otherwise it uses the user just built,
                        // so ownUser and the cached entry refer to the same object.
                        if (id == callcenteruserprovider.OwnCallCenterUser.UserID)
                        {
                            ownUser = GetOperatorUser(id) ?? oUser;
                            Log.LogOkTopLevel("Broadworks/EventProvider", "Own user configured (" + id + ")");
                        }
                        oUser.LastEvent = EventType.UserSubscribe;
                        NewOperatorUser(id, oUser);
                        OnEventReceived(oUser.Clone());
                    }

                    // GetOperatorUser returns null for ids not in the map, so this check keeps
                    // eUser non-null below.
                    if (!IsSubscribed(id))
                        return;

                    // eUser is the cached instance. Every change below alters shared state, and
                    // each raise sends a clone.
                    OperatorUser eUser = GetOperatorUser(id);
                    eUser.LastEvent = EventType.Unknown;

                    #region Phonecalls
                    // These lists are filled once from all call entries and then passed to every
                    // Update below, so all snapshots from this event carry the same calls and
                    // forwards.
                    List<PhoneForward> pforwards = new List<PhoneForward>();
                    List<Phonecall> pcalls = new List<Phonecall>();
                    if (((data.Calls != null) && (data.Calls.CallEntries != null)) && (data.Calls.CallEntries.Length > 0))
                    {
                        foreach (CallEntry entry in data.Calls.CallEntries)
                        {
                            string from, to;

                            // Orients each call around the user's number. For number 100 and
                            // remote party 200, an Originator entry gives from=100 and to=200, and
                            // a Terminator entry gives from=200 and to=100.
                            if (entry.Personality == Personality.Originator)
                            {
                                from = number;
                                to = entry.RemoteParty.Address;
                            }
                            else
                            {
                                from = entry.RemoteParty.Address;
                                to = number;
                            }

                            string tocalledname = to;
                            RedirectionData[] redirectionData = entry.Redirections; //from the docs: The "Redirections" element contains a set of one or more "Redirection" elements.
                            if (redirectionData != null && redirectionData.Length > 0)
                            {
                                RedirectionData zeroredi = redirectionData[0]; // The sequence of "Redirection" elements contains all redirections from the outermost (initial call) to the innermost (current call). The "Redirection" element is only present when a call is in progress.
                                PartyInformationData callerinfo = zeroredi.PartyInformation; //If this is a click to dial call originnated by the system, then this will contain information about the destination of the call.
                                if (callerinfo != null)
                                {
                                    tocalledname = callerinfo.Address; // This is not an URI, so does not work as DisplayName property. This will be resolved in the Controller
                                }
                            }

                            //Gateway or other proto
                            if(data.BroadWorksUserID == callcenteruserprovider.OwnCallCenterUser.UserID)
                            {
                                // The own user's Terminator entries never reach the switch below
                                // because of the continue, while Originator entries fall through
                                // to it. A Terminator entry whose state equals lastCallState is
                                // dropped completely and is not added to pcalls.
                                CallState oldState = CallState.IDLE;
                                oldState = lastCallState;
                                if (entry.Personality == Personality.Terminator)
                                {
                                    if (!(oldState == entry.CallState))
                                    {
                                        lastCallState = entry.CallState;
                                        // If the own user is already talking, that call is held
                                        // and the new call is remembered. The later HELD entry
                                        // then resumes the new call.
                                        Phonecall modemPC = ownUser.GetPhoneCall(UserPhoneState.Talking);
                                        if (modemPC != null)
                                        {
                                            Log.LogOkMiddleLevel("Broadworks/EventProvider", "Setting old call on hold");
                                            // The controller call runs on the thread pool, so it
                                            // does not execute under the lock or on the event
                                            // thread.
                                            System.Threading.ThreadPool.QueueUserWorkItem(o => callController.Hold(data.BroadWorksUserID, modemPC.CCMCallID));
                                            c2dCall = entry.CallId;
                                            c2dUser = data.BroadWorksUserID;
                                        }
                                        else
                                        {
                                            // With no active call, an answerable ALERTING call is
                                            // picked up at once by resuming it.
                                            if (entry.CallState == CallState.ALERTING && entry.AllowAnswer)
                                            {
                                                Log.LogOkMiddleLevel("Broadworks/EventProvider", "Picking C2D call");
                                                string call = entry.CallId;
                                                System.Threading.ThreadPool.QueueUserWorkItem(o => callController.Resume(data.BroadWorksUserID, call));
                                            }
                                            else
                                            {
                                                //Ring our push accept
                                                lastCallState = oldState;
                                                pcalls.Add(new Phonecall(entry.CallId, from, tocalledname, "", to, UserPhoneState.RingingNoAnswer, eUser, entry.ClientSessionInfo));
                                            }
                                        }
                                    }
                                    continue;
                                }
                            }


                            // ACTIVE maps to Talking and HELD to OnHold. ALERTING maps to Dialing
                            // for an originator, to Ringing when the call can be answered, and
                            // otherwise to RingingNoAnswer. Ended and unknown states add nothing,
                            // so those calls disappear from the next snapshot.
                            switch (entry.CallState)
                            {
                                case CallState.ACTIVE:
                                    Log.LogOkMiddleLevel("Broadworks/EventProvider", string.Format("Talking({0}, {1}, {2}, {3}, {4}, {5})", entry.CallId, from, to, data.Calls.SequenceNumber, to, id));
                                    pcalls.Add(new Phonecall(entry.CallId, from, tocalledname, "", to, UserPhoneState.Talking, eUser, entry.ClientSessionInfo));
                                    break;
                                case CallState.ALERTING:
                                    if (entry.Personality == Personality.Originator)
                                    {
                                        Log.LogOkMiddleLevel("Broadworks/EventProvider", string.Format("Alerting (Originator)({0}, {1}, {2}, {3}, {4}, {5})", entry.CallId, from, to, data.Calls.SequenceNumber, to, id));
                                        pcalls.Add(new Phonecall(entry.CallId, from, tocalledname, "", to, UserPhoneState.Dialing, eUser, entry.ClientSessionInfo));
                                    }
                                    else
                                    {
                                        if (entry.AllowAnswer)
                                        {
                                            Log.LogOkMiddleLevel("Broadworks/EventProvider", string.Format("Alerting (Other)({0}, {1}, {2}, {3}, {4}, {5})", entry.CallId, from, to, data.Calls.SequenceNumber, to, id));
                                            pcalls.Add(new Phonecall(entry.CallId, from, tocalledname, "", to, UserPhoneState.Ringing, eUser, entry.ClientSessionInfo));
                                        }
                                        else
                                        {
                                            Log.LogOkMiddleLevel("Broadworks/EventProvider", string.Format("Alerting (Other, cannot answer)({0}, {1}, {2}, {3}, {4}, {5})", entry.CallId, from, to, data.Calls.SequenceNumber, to, id));
                                            pcalls.Add(new Phonecall(entry.CallId, from, tocalledname, "", to, UserPhoneState.RingingNoAnswer, eUser, entry.ClientSessionInfo));
                                        }
                                    }
                                    break;
                                case CallState.HELD:
                                    Log.LogOkMiddleLevel("Broadworks/EventProvider", string.Format("Hold({0}, {1}, {2}, {3}, {4}, {5})", entry.CallId, from, to, data.Calls.SequenceNumber, to, id));
                                    pcalls.Add(new Phonecall(entry.CallId, from, tocalledname, "", to, UserPhoneState.OnHold, eUser, entry.ClientSessionInfo));
                                    // Any HELD entry, for any user, completes a pending
                                    // click-to-dial. The fields are copied to locals first because
                                    // they are cleared before the queued work runs.
                                    if(c2dCall != null)
                                    {
                                        string cdu =c2dUser;
                                        string cdc = c2dCall;
                                        System.Threading.ThreadPool.QueueUserWorkItem(o => callController.Resume(cdu, cdc));
                                        c2dCall = c2dUser = null;
                                    }
                                    break;
                                case CallState.ABANDONED:
                                case CallState.DISCONNECTED:
                                    Log.LogOkMiddleLevel("Broadworks/EventProvider", string.Format("Ended({0}, {1}, {2}, {3}, {4}, {5})", entry.CallId, from, to, data.Calls.SequenceNumber, to, id));
                                    break;
                                default:
                                    Log.LogOkMiddleLevel("Broadworks/EventProvider", "Ignored: " + entry.CallState);
                                    break;
                            }
                        }
                    }
                    #endregion

                    #region Redicect
                    //Check redirect
                    if (data.CallForwardingAlways != null && data.CallForwardingAlways.Active)
                    {
                        // Only forward-always produces a forward, so each snapshot has at most
                        // one.
                        pforwards.Add(CreatePhoneForward(data));
                    }
                    #endregion

                    #region DnD
                    // Do-not-disturb and ring splash are both reset to false whenever the DnD
                    // element is missing or inactive.
                    if (data.DoNotDisturb != null && data.DoNotDisturb.Active)
                    {
                        eUser.DoDnD = data.DoNotDisturb.Active;
                        eUser.RingSplash = data.DoNotDisturb.RingSplash;
                        Log.LogOkMiddleLevel("Broadworks/EventProvider", $"User: {id}, DoDnD: {data.DoNotDisturb.Active} and RingSplash: {data.DoNotDisturb.RingSplash}");
                    }
                    else
                    {
                        eUser.DoDnD = false;
                        eUser.RingSplash = false;
                        Log.LogOkMiddleLevel("Broadworks/EventProvider", $"User: {id}, DoDnD: {false} and RingSplash: {false}");
                    }
                    #endregion

                    #region HUNT
                    // Collects the ids of call centers the agent is logged into. The list stays
                    // empty when availability data is missing.
                    List<string> activeHuntgroups = new List<string>();
                    if (data.CallCenterAgent?.CallcenterAgentAvailability != null)
                    {
                        foreach (CallCenterAgentAvailabilityData huntgroup in data.CallCenterAgent.CallcenterAgentAvailability)
                        {
                            if (huntgroup.LoggedIn)
                            {
                                activeHuntgroups.Add(huntgroup.CallcenterID);
                            }
                        }
                        Log.LogOkMiddleLevel("Broadworks/EventProvider", $"Active HuntGroups for user: {id} \nHuntGroup: {string.Join(", ", activeHuntgroups.ToArray())}");
                    }

                    // A missing CallCenterAgent element is reported as a hunt group logout with an
                    // empty hunt group list.
                    if (data.CallCenterAgent == null)
                    {
                        //hunt group login is not returend when agent is not member of the HuntGroup - dubble check hunt group state
                        eUser.Update(new OperatorUser(id, number, CreateTerminal(), pcalls, pforwards, UserServerState.Observed, Pbx.Broadworks));
                        eUser.ActiveHuntgroups = activeHuntgroups;
                        eUser.LastEvent = EventType.HuntgroupLogout;
                        OnEventReceived(eUser.Clone());
                        Log.LogOkMiddleLevel("Broadworks/EventProvider", $"User: {id}, CallCenterAgent NOT detected."); 
                    }
                    else
                    { 
                        Log.LogOkMiddleLevel("Broadworks/EventProvider", $"User: {id}, CallCenterAgent detected.");

                        // States not listed here raise no hunt group snapshot, and processing
                        // moves on to voicemail.
                        switch (data.CallCenterAgent?.AgentState)
                        {
                            case AgentState.Available:
                            case AgentState.Unavailable:
                            case AgentState.Wrapup:
                                eUser.Update(new OperatorUser(id, number, CreateTerminal(), pcalls, pforwards, UserServerState.Observed, Pbx.Broadworks));
                                eUser.LastEvent = EventType.HuntgroupLogin;
                                eUser.ActiveHuntgroups = activeHuntgroups;
                                OnEventReceived(eUser.Clone());
                                break;

                            case AgentState.LoggedOut:
                            case AgentState.Invalid:
                            case AgentState.NotLoggedIn:
                                eUser.Update(new OperatorUser(id, number, CreateTerminal(), pcalls, pforwards, UserServerState.Observed, Pbx.Broadworks));
                                eUser.LastEvent = EventType.HuntgroupLogout;
                                eUser.ActiveHuntgroups = activeHuntgroups;
                                OnEventReceived(eUser.Clone());
                                break;

                        }
                    }
                    #endregion

                    #region Voicemail
                    // Voicemail is reported as inactive whenever the service element is missing.
                    if (data.CallServices != null && data.CallServices.VoiceMessaging != null)
                    {
                        eUser.VoicemailActive = data.CallServices.VoiceMessaging.Active;
                        Log.LogOkMiddleLevel("Broadworks/EventProvider", $"CallServices.VoiceMessaging detected. Service is Active: {data.CallServices.VoiceMessaging.Active} for user: {id}");
                    }
                    else
                    {
                        eUser.VoicemailActive = false;
                        Log.LogOkMiddleLevel("Broadworks/EventProvider", $"CallServices.VoiceMessaging NOT detected for user: {id}");
                    }
                    #endregion

                    #region FreeSeating

                    // A missing hoteling guest element gives an inactive FreeSeating with zero
                    // limits, an empty host and DateTime.MinValue, raised as
                    // FreeSeatingDeactivation.
                    if (data.CallServices == null || data.CallServices.HotelingGuest == null)
                    {
                        eUser.FreeSeating = new FreeSeating(isActive: false, hostAssociationLimitEnabled: false, hostAssociationLimit: 0, hotelingHostUserId: string.Empty, hostAssociationTime: DateTime.MinValue, hoteliGuestAssociationLimitEnabled: false, guestAssociationLimit: 0);
                        eUser.Update(new OperatorUser(id, number, CreateTerminal(), pcalls, pforwards, UserServerState.Observed, Pbx.Broadworks));
                        eUser.LastEvent = EventType.FreeSeatingDeactivation;
                        OnEventReceived(eUser.Clone());
                        Log.LogOkMiddleLevel("Broadworks/EventProvider", $"CallServices.HotelingGuest NOT detected for user: {id}.");
                    }
                    else
                    {
                        HotelingGuest hotelingGuest = data.CallServices.HotelingGuest;
                        // A missing limit becomes -1 and a missing time becomes DateTime.MinValue.
                        // For example, a null host limit is logged and stored as -1.
                        int hostAssociationHourLimit = hotelingGuest.HostAssociationHourLimit ?? -1;
                        int guestAssociationHourLimit = hotelingGuest.GuestAssociationHourLimit ?? -1;
                        DateTime hostAssociationTime = hotelingGuest.HostAssociationTime ?? DateTime.MinValue;

                        // Activation needs both the Active flag and a non-empty host id.
                        if (data.CallServices.HotelingGuest.Active && !string.IsNullOrEmpty(data.CallServices.HotelingGuest.HotelingHostUserId))
                        {
                            Log.LogOkMiddleLevel("Broadworks/EventProvider", $"HotelingGuest.Active({hotelingGuest.HostAssociationLimitEnabled}, {hostAssociationHourLimit}, {hotelingGuest.HotelingHostUserId}, {hostAssociationTime}, {hotelingGuest.GuestAssociationLimitEnabled}, {guestAssociationHourLimit}) for user: {id}");
                            eUser.FreeSeating = new FreeSeating(isActive: true, hostAssociationLimitEnabled: hotelingGuest.HostAssociationLimitEnabled, hostAssociationLimit: hostAssociationHourLimit, hotelingHostUserId: hotelingGuest.HotelingHostUserId, hostAssociationTime: hostAssociationTime, hoteliGuestAssociationLimitEnabled: hotelingGuest.GuestAssociationLimitEnabled, guestAssociationLimit: guestAssociationHourLimit);
                            eUser.Update(new OperatorUser(id, number, CreateTerminal(), pcalls, pforwards, UserServerState.Observed, Pbx.Broadworks));
                            eUser.LastEvent = EventType.FreeSeatingActivation;
                            OnEventReceived(eUser.Clone());
                        }
                        else
                        {
                            Log.LogOkMiddleLevel("Broadworks/EventProvider", $"HotelingGuest.Deactivate({hotelingGuest.HostAssociationLimitEnabled}, {hostAssociationHourLimit}, {hotelingGuest.HotelingHostUserId}, {hostAssociationTime}, {hotelingGuest.GuestAssociationLimitEnabled}, {guestAssociationHourLimit}) for user: {id}");
                            // The Active flag is copied unchanged. So Active=true with an empty
                            // host id yields a FreeSeating with isActive true, while the event
                            // type is still FreeSeatingDeactivation.
                            eUser.FreeSeating = new FreeSeating(isActive: data.CallServices.HotelingGuest.Active, hostAssociationLimitEnabled: hotelingGuest.HostAssociationLimitEnabled, hostAssociationLimit: hostAssociationHourLimit, hotelingHostUserId: hotelingGuest.HotelingHostUserId, hostAssociationTime: hostAssociationTime, hoteliGuestAssociationLimitEnabled: hotelingGuest.GuestAssociationLimitEnabled, guestAssociationLimit: guestAssociationHourLimit);
                            eUser.Update(new OperatorUser(id, number, CreateTerminal(), pcalls, pforwards, UserServerState.Observed, Pbx.Broadworks));
                            eUser.LastEvent = EventType.FreeSeatingDeactivation;
                            OnEventReceived(eUser.Clone());
                        }
                    }
                    #endregion

                    // Final snapshot of the full state. LastEvent is not reset here, so the value
                    // last set above still applies.
                    eUser.Update(new OperatorUser(id, number, CreateTerminal(), pcalls, pforwards, UserServerState.Observed, Pbx.Broadworks));

                    OnEventReceived(eUser.Clone());
                }
                catch (Exception ex)
                {
                    // The raw XML is logged with the exception, and the exception is forwarded to
                    // Error. The using block releases the lock either way.
                    Log.LogExceptionMiddleLevel("Broadworks/EventProvider", "Exception caught handling BroadWorks event\n" + xml, ex);
                    if (Error != null)
                    {
                        Error(this, new OperatorErrorEventArgs(ex));
                    }
                }
            }
        }
        /// <summary>
        /// Builds an unconditional forward to ForwardNumber with filter All and empty id and back
        /// number. UNKNOWN and any unlisted level map to Normal, and RingSplash is copied.
        /// </summary>
        private PhoneForward CreatePhoneForward(BroadWorksPresenceData data)
        {
            string id = "";
            ForwardFilter f = ForwardFilter.All;
            ForwardLevel level;
            switch (data.CallForwardingAlways.ForwardLevel)
            {
                case BroadWorksPresenceData.ForwardingLevel.CALENDAR:
                    level = ForwardLevel.Calendar;
                    break;
                case BroadWorksPresenceData.ForwardingLevel.NORMAL:
                    level = ForwardLevel.Normal;
                    break;
                case BroadWorksPresenceData.ForwardingLevel.PERMANENT:
                    level = ForwardLevel.Permanent;
                    break;
                case BroadWorksPresenceData.ForwardingLevel.UNKNOWN:
                default:
                    level = ForwardLevel.Normal;
                    break;
            }

            ForwardType t = ForwardType.Unconditional;
            string numto = data.CallForwardingAlways.ForwardNumber;
            string numback = "";

            return new PhoneForward(id, t, f, numto, numback, level, data.CallForwardingAlways.RingSplash);
        }

        /// <summary>
        /// Resolves the PBX id to the call center user's phone number, or returns an empty string
        /// when the id cannot be resolved.
        /// </summary>
        private string GetNumber(string id)
        {
            CallCenterUser user;
            if (callcenteruserprovider.SolveFromPBXId(id, out user))
                return user.PhoneNumber;
            return "";
        }

        /// <summary>
        /// Raises nothing when there are no listeners. The extended log line is written only when
        /// extended logging is enabled.
        /// </summary>
        private void OnEventReceived(OperatorUser oUser)
        {
            if (EventReceived != null)
            {
                if(Log.EnableExtendedLog)
                {
                    Log.LogOkLowLevel("Broadworks/EventProvider", $"OnEventReceived: User ID = {oUser.UserID}");
                }
                EventReceived(this, new OperatorEventArgs(oUser));
            }
        }
        /// <summary>
        /// Reflects only the provider connection, not whether any user is subscribed.
        /// </summary>
        EventProviderState IEventProvider.State
        {
            get { return provider.IsConnected ? EventProviderState.Open : EventProviderState.Closed; }
        }

        public event EventHandler StateChanged;

        public event OperatorEventHandler EventReceived;

        /// <summary>
        /// Nothing to open, because delivery depends only on the provider connection.
        /// </summary>
        void IEventProvider.Open(bool enforce)
        {
            //do nothing
        }

        void IEventProvider.Open()
        {
            //do nothing
        }

        /// <summary>
        /// Unsubscribes inited ids from the provider only while connected. subscriptions and
        /// operatorUserMap are kept, so a later event for a kept id re-runs the initial
        /// UserSubscribe step.
        /// </summary>
        void IEventProvider.Close()
        {
            using (ZyLock.Lock(this, "-"))
            {
                if (provider.IsConnected)
                {
                    foreach (string id in inited.Keys)
                    {
                        provider.Unsubscribe(typeID, id);
                    }
                }
                inited.Clear();
            }
        }

        bool IEventProvider.Subscribe(string[] userids)
        {
            return Subscribe(userids);
        }

        /// <summary>
        /// Returns false without recording anything when disconnected. Null or empty ids are
        /// skipped, yet the result is still true. The map entry appears only once the first event
        /// arrives.
        /// </summary>
        private bool Subscribe(string[] userids)
        {
            if (!provider.IsConnected)
                return false;

            foreach (string id in userids)
            {
                if (string.IsNullOrEmpty(id)) continue;

                subscriptions.Add(id);
                provider.Subscribe(typeID, id);
            }
            return true;
        }

        void IEventProvider.Unsubscribe(string[] userids)
        {
            Unsubscribe(userids);
        }

        /// <summary>
        /// Removes each id from all three collections and from the provider. Does nothing when
        /// disconnected, so local state then remains.
        /// </summary>
        private void Unsubscribe(string[] userids)
        {
            if (!provider.IsConnected)
                return;

            using (ZyLock.Lock(this, "-"))
            {
                foreach (string id in userids)
                {
                    if (string.IsNullOrEmpty(id)) continue;

                    subscriptions.Remove(id);
                    provider.Unsubscribe(typeID, id);
                    inited.Remove(id);
                    operatorUserMap.Remove(id);
                }
            }
        }

        public event OperatorErrorEventHandler Error;

        string PresenceSubscriber.Type { get { return this.typeID; } }

        /// <summary>
        /// Provider callback. Simply forwards to handleEvent.
        /// </summary>
        void PresenceSubscriber.eventReceived(string id, string body)
        {
            handleEvent(id, body);
        }

        /// <summary>
        /// Always true.
        /// </summary>
        public bool AttemptReconnect
        {
            get { return true; }
        }

        /// <summary>
        /// Based on the cache, not on subscriptions, so an id stays false between Subscribe and its
        /// first event.
        /// </summary>
        public bool IsSubscribed(string id)
        {
            return operatorUserMap.ContainsKey(id);
        }

        /// <summary>
        /// Snapshot of the cached ids. Changes to the map afterwards do not affect the returned
        /// array.
        /// </summary>
        public string[] SubscriptionList()
        {
            return operatorUserMap.Keys.ToArray();
        }

        /// <summary>
        /// Returns the live cached instance, not a clone, or null when the id is not cached.
        /// </summary>
        public OperatorUser GetOperatorUser(string id)
        {
            if (IsSubscribed(id))
            {
                return operatorUserMap[id];
            }
            return null;
        }

        /// <summary>
        /// The first user stored for an id wins, and later calls for the same id leave the map
        /// unchanged.
        /// </summary>
        private void NewOperatorUser(string id, OperatorUser oUser)
        {
            if (!IsSubscribed(id))
            {
                operatorUserMap.Add(id, oUser);
            }
        }
    }
}
