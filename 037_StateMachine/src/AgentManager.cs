/*
 * Wraps the GateKeeper agent services for one agent session. Each public request method takes a
 * fresh number from RequestId, sends one call through AgentSet, AgentGet or Id, and logs the
 * request and its result under that number; many of them replay the stored state through
 * PushLastState when the server rejects the call. Agent, queue, channel and spy-agent events,
 * wired in the constructor, are forwarded into the Atlas maps, while state changes pass through
 * UpdatedState into ExtendedState. Login, subscription and scope changes chain asynchronous calls,
 * so agent, queue and state fetches start only after the preceding request reports Ok.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Events;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Service;
using StateMachine.StateMachineHelpers;
namespace StateMachine
{
    /// <summary>
    /// Holds no locks or queues of its own: results arrive through the callbacks passed to
    /// AgentSet, AgentGet and Id, and every handler writes straight into the shared Atlas and
    /// ExtendedState given to the constructor.
    /// </summary>
    internal class AgentManager
    {
        /// <summary>
        /// Created once per instance and sent with the login request in SafeLogin, so every login
        /// made by the same manager carries the same identifier.
        /// </summary>
        public readonly Guid AgentGuid = Guid.NewGuid();
        /// <summary>
        /// Raised only when SetSubscriptions gets a failed result for its subscription request.
        /// </summary>
        public event EventHandler AgentManagerErrorEvent;
        /// <summary>
        /// Raised after QueueSubscription or SetQueueSubsriptions gets an Ok result, and never on
        /// failure.
        /// </summary>
        public event EventHandler QueueSubscriptionsChanged;
        /// <summary>
        /// Adds and removes handlers directly on the library's LookupRequest event, so subscribers
        /// receive the library's sender and arguments and no wrapper of this class runs in between.
        /// </summary>
        public event EventHandler<LookupEventsArgs> RequestLookup
        {
            add { agentEvent.LookupRequest += value; }
            remove { agentEvent.LookupRequest -= value; }
        }
        /// <summary>
        /// Raised by SetQueueReasonCodes as soon as the request is sent, whatever its later result.
        /// </summary>
        public event EventHandler QueueReasonCodesSet;

        /// <summary>
        /// Taken from gateKeeper.Agent.Set in the constructor; every state-changing request goes
        /// through it.
        /// </summary>
        private AgentSet AgentSet { get; set; }
        /// <summary>
        /// Taken from gateKeeper.Agent.Get in the constructor; used for all read requests such as
        /// state, agents, queues, reason codes and history.
        /// </summary>
        private AgentGet AgentGet { get; set; }
        /// <summary>
        /// Used only by GetChannelInformation, which looks up caller information by extension.
        /// </summary>
        private Brivevan.Cs.Lib.Net.GateKeeper.services.Id Id { get; set; }
        /// <summary>
        /// Backing counter for RequestId; it starts at zero, so the first id handed out is 1.
        /// </summary>
        private int reqId = 0;

        /// <summary>
        /// Shared map store that every event handler and fetch result writes into; it is cleared on
        /// disconnect, on logout and at the start of SafeLogin.
        /// </summary>
        private Atlas Atlas { get; set; }
        /// <summary>
        /// Shared session state holding the current State, the scopes, the spy mode and the flags
        /// that UpdatedState and the scope methods write.
        /// </summary>
        private ExtendedState ExtendedState { get; set; }
        /// <summary>
        /// Set to true only inside SetSpyAgentSubscriptions and never reset here, so once a spy
        /// subscription has been requested, every later SafeLogin renews it after login.
        /// </summary>
        private bool isSupervisor = false;
        private GateKeeper GateKeeper { get; set; }
        /// <summary>
        /// True while the GateKeeper reports a live connection; OnConnectionChanged reads it to
        /// decide whether to clear the stored data.
        /// </summary>
        public bool GateKeeperConnection
        {
            get
            {
                return GateKeeper.Connected;
            }
        }

        /// <summary>
        /// Kept in a field, unlike the spy-agent events, because the RequestLookup accessors need
        /// it after construction.
        /// </summary>
        private readonly AgentEvent agentEvent;
        /// <summary>
        /// Subscribes to the connection event and to every agent, queue, channel and spy-agent
        /// event before any request is sent, so updates that arrive while a login is in progress
        /// already reach Atlas.
        /// </summary>
        public AgentManager(Atlas atlas, ExtendedState extendedState, GateKeeper gateKeeper)
        {
            Atlas = atlas;
            ExtendedState = extendedState;
            GateKeeper = gateKeeper;
            gateKeeper.ConnectionChanged += OnConnectionChanged;
            AgentSet = gateKeeper.Agent.Set;
            AgentGet = gateKeeper.Agent.Get;
            Id = gateKeeper.Id;
            agentEvent = gateKeeper.Agent.AgentEvents;
            agentEvent.StateChanged += OnStateChanged;
            agentEvent.AgentsAdded += OnAgentsAdded;
            agentEvent.AgentsUpdated += OnAgentsUpdated;
            agentEvent.AgentsRemoved += OnAgentsRemoved;
            agentEvent.QueuesAdded += OnQueuesAdded;
            agentEvent.QueuesUpdated += OnQueuesUpdated;
            agentEvent.QueuesRemoved += OnQueuesRemoved;
            agentEvent.ChannelAdded += OnChannelsAdded;
            agentEvent.ChannelUpdated += OnChannelsUpdated;
            agentEvent.ChannelHandled += OnChannelsHandled;
            agentEvent.ChannelRemoved += OnChannelRemoved;

            SpyAgentEvent spyAgentEvents = gateKeeper.Agent.SpyAgentEvents;
            spyAgentEvents.SpyAgentAdded += OnSpyAgentsAdded; 
            spyAgentEvents.SpyAgentUpdated += OnSpyAgentsUpdated;
            spyAgentEvents.SpyAgentRemoved += OnSpyAgentsRemoved;
        }

        /// <summary>
        /// Acts only on a drop: it wipes ExtendedState and all Atlas maps so no stale agents,
        /// queues or channels remain; reconnecting changes nothing until a new login or
        /// subscription is made.
        /// </summary>
        private void OnConnectionChanged(object sender, EventArgs e)
        {
            if (!GateKeeperConnection)
            {
                ExtendedState.ClearState();
                Atlas.ClearAll();
            }
        }

        /// <summary>
        /// Server-pushed state change; it goes through UpdatedState with pushingLast left false,
        /// which also resets ExtendedState.PushingLastState whenever the state is logged in.
        /// </summary>
        private void OnStateChanged(object sender, StateEventArgs e)
        {
            UpdatedState(e.CurrentState);
        }

        /// <summary>
        /// Re-applies the state already held in ExtendedState, flagged through PushingLastState, so
        /// the last accepted state is published again after a request fails.
        /// </summary>
        public void PushLastState()
        {
            UpdatedState(ExtendedState.CurrentState, pushingLast: true);
        }
        /// <summary>
        /// Central state sink, used by server events, by GetState results and by PushLastState.
        /// </summary>
        private void UpdatedState(State currentState, bool pushingLast = false)
        {
            // Logged-out branch: the new state is stamped with the Dn and scopes held in
            // ExtendedState before it is stored, so that a later GetState or scope change can
            // still use them.
            if (!currentState.LoggedIn)
            {
                State state = currentState;
                state.Dn = ExtendedState.CurrentState.Dn;
                state.AgentScope = ExtendedState.AgentScope;
                state.QueueScope = ExtendedState.QueueScope;
                ExtendedState.CurrentState = state;

                // After logout no channel, agent, queue or spy-agent data is kept; the
                // subscriptions are rebuilt by the next login.
                Atlas.ClearChannelMaps();
                Atlas.ClearAgentMaps();
                Atlas.ClearQueueMaps();
                Atlas.ClearSpyAgents();
            }
            else
            {
                // Flag stored before the state itself, so whatever reacts to the CurrentState
                // assignment already sees whether this is a replay.
                ExtendedState.PushingLastState = pushingLast;
                ExtendedState.CurrentState = currentState;

                // A stored callback-offering tag means a callback is on offer, so every logged-in
                // state update, replays included, re-fetches the callback data into Atlas.
                if(!string.IsNullOrEmpty(ExtendedState.CallbackOfferingZyTag))
                {
                    GetCallback();
                }
            }
        }

        /// <summary>
        /// Queue additions also carry agents, and both lists are handed to Atlas together.
        /// </summary>
        private void OnQueuesAdded(object sender, QueuesAddedEventArgs e)
        {
            Atlas.AddQueues(e.AddedQueues, e.AddedAgents);
        }
        private void OnQueuesUpdated(object sender, QueuesUpdatedEventArgs e)
        {
            Atlas.UpdateQueues(e.UpdatedQueues);
        }
        private void OnQueuesRemoved(object sender, QueuesRemovedEventArgs e)
        {
            Atlas.RemoveQueues(e.RemovedQueues);
        }
        private void OnAgentsAdded(object sender, AgentAddedEventArgs<AgentData> e)
        {
            Atlas.AddAgents(e.AddedAgents);
        }
        private void OnAgentsUpdated(object sender, AgentUpdatedEventArgs<AgentData> e)
        {
            Atlas.UpdateAgents(e.UpdatedAgents);
        }
        private void OnAgentsRemoved(object sender, AgentRemovedEventArgs e)
        {
            Atlas.RemoveAgents(e.RemovedAgents);
        }
        /// <summary>
        /// Added, updated and handled channels all invalidate their cached history in Atlas, so the
        /// next history request fetches fresh data.
        /// </summary>
        private void OnChannelsAdded(object sender, ChannelAddedEventArgs e)
        {
            Atlas.AddChannels(e.AddedChannels);
            Atlas.InvalidateChannelHistory(e.AddedChannels);
        }
        private void OnChannelsUpdated(object sender, ChannelUpdatedEventArgs e)
        {
            Atlas.UpdateChannels(e.UpdatedChannels);
            Atlas.InvalidateChannelHistory(e.UpdatedChannels);
        }
        private void OnChannelsHandled(object sender, ChannelHandledEventArgs e)
        {
            Atlas.SetChannelsAsHandled(e.HandledChannels);
            Atlas.InvalidateChannelHistory(e.HandledChannels);
        }
        /// <summary>
        /// Removal clears three stores for the same channels: the channel map, the looked-up caller
        /// information and the cached history.
        /// </summary>
        private void OnChannelRemoved(object sender, ChannelRemovedEventArgs e)
        {
            Atlas.RemoveChannels(e.RemovedChannels);
            Atlas.RemoveChannelInformation(e.RemovedChannels);
            Atlas.RemoveChannelHistory(e.RemovedChannels);
        }

        /// <summary>
        /// Added and updated spy agents take the same Atlas path, UpdateSpyAgentMaps, so an add for
        /// an already known agent is handled like an update.
        /// </summary>
        private void OnSpyAgentsAdded(object sender, AgentAddedEventArgs<SpyAgentData> e)
        {
            Atlas.UpdateSpyAgentMaps(e.AddedAgents);
        }
        private void OnSpyAgentsUpdated(object sender, AgentUpdatedEventArgs<SpyAgentData> e)
        {
            Atlas.UpdateSpyAgentMaps(e.UpdatedAgents);
        }
        private void OnSpyAgentsRemoved(object sender, AgentRemovedEventArgs e)
        {
            Atlas.RemoveSpyAgents(e.RemovedAgents);
        }



        /// <summary>
        /// Full login sequence: clears local data, sets the persistent subscriptions, logs in, then
        /// fetches agents, queues and queue reason codes. If the subscription request fails, the
        /// login is never sent and safeLogin is never called; once the login answers, safeLogin
        /// receives its result whether or not it is Ok.
        /// </summary>
        public void SafeLogin(int profileId, AgentScope agentScope, QueueScope queueScope, WorkState state, string number, DistributionMode mode, List<ClientFeatures> clientFeatures, SafeLogin safeLogin)
        {
            // Cleared before any request goes out, so events that arrive during the login fill
            // empty maps instead of mixing with an earlier session.
            ExtendedState.ClearState();
            Atlas.ClearAll();
            int request = RequestId;
            string logMsg = $"AgentSet SafeLogin... Setting subsciptions, AgentScope: {agentScope}, QueueScope: {queueScope}";
            AddLog(logMsg, LogType.request, request);
            // Uses the same persistent-subscription call as SetSubscriptions, but the login is
            // started only from its callback, so the scopes are in place before the agent logs in.
            AgentSet.PersistentConnectionSubscription(agentScope, queueScope, subscriptionResult =>
            {
                AddLog(logMsg, LogType.result, request, subscriptionResult);
                if (subscriptionResult.Ok)
                {
                    int loginRequest = RequestId;

                    string loginLogMsg = $"AgentSet Login... Setting state, LoggedIn: {true}, ProfileId: {profileId} AgentWorkState: {state}, Distribution mode: {mode}, Number: {number}. ClientFeatures: {string.Join(", ", clientFeatures.ToArray())}";
                    AddLog(loginLogMsg, LogType.request, loginRequest);
                    // The empty string is sent in the reason slot, the same value Login passes to
                    // AgentSet.State, and AgentGuid identifies this manager instance.
                    AgentSet.Login(profileId, state, mode,"", number, clientFeatures, AgentGuid, loginResult =>
                    {
                        AddLog(loginLogMsg, LogType.result, loginRequest, loginResult);
                        // Runs even when the login result is not Ok.
                        if (isSupervisor)
                        {
                            SetSpyAgentSubscriptions();
                        }
                        // The scopes are stored as pending only after login; GetAgents and
                        // GetQueues below read ExtendedState.AgentScope and QueueScope, not these
                        // pending values.
                        ExtendedState.PendingAgentScope = agentScope;
                        ExtendedState.PendingQueueScope = queueScope;
                        // GetAgents and GetQueues check loginResult.Ok themselves, so a failed
                        // login skips both fetches, while GetQueueReasonCodes still runs.
                        GetAgents(loginResult);
                        GetQueues(loginResult);
                        GetQueueReasonCodes();
                        safeLogin(loginResult);
                    });
                }
            });
        }

        /// <summary>
        /// Logs in through a state change rather than the Login call, and sets up no subscriptions;
        /// agents and queues are fetched with the scopes already in ExtendedState, and only on an
        /// Ok result.
        /// </summary>
        public void Login(int profileId, WorkState state, string number, DistributionMode mode, List<ClientFeatures> clientFeatures)
        {
            int request = RequestId;

            string logMsg = $"AgentSet Login... Setting state, LoggedIn: {true}, ProfileId: {profileId} AgentWorkState: {state}, Distribution mode: {mode}, Number: {number}. ClientFeatures: {string.Join(", ", clientFeatures.ToArray())}";
            AddLog(logMsg, LogType.request, request);
            AgentSet.State(true, profileId, state, mode, "", number, clientFeatures, result =>
            {
                AddLog(logMsg, LogType.result, request, result);
                if (result.Ok)
                {
                    GetAgents(result);
                    GetQueues(result);
                }
            });
        }

        /// <summary>
        /// Blocking variant of IsLogoutSafe for shutdown: it sends the request, then polls a flag
        /// up to 10 times with 200 ms sleeps, at most about 2000 ms. The callback has to run on
        /// another thread, or synchronously inside IsLogoutSafe, to set the flag in time; if it
        /// never runs, isSafe keeps its initial false.
        /// </summary>
        public bool IsCloseSafe()
        {
            int requestId = RequestId;
            string logMsg = $"IsCloseSafe. AgentGet is logout safe.";
            bool isSafe = false;
            bool done = false;
            AddLog(logMsg, LogType.request, requestId);
            AgentGet.IsLogoutSafe((result, safety) =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (result.Ok)
                {
                    // An Ok result without safety data counts as safe; only an explicit
                    // IsLogoutSafe value of false blocks the close.
                    isSafe = safety != null ? safety.IsLogoutSafe : true;
                    logMsg = $"IsCloseSafe. IsLogoutSafe = {safety?.IsLogoutSafe}, result = {result}";
                }
                else
                {
                    // A failed request is taken to mean the agent is not logged in, so closing is
                    // allowed.
                    isSafe = true;
                    logMsg = $"IsCloseSafe. IsLogoutSafe = true, NOT logged in";
                }
                done = true;
            });

            int i = 0;
            int max = 10;
            int sleep = 200;
            while (!done && i < max)
            {
                System.Threading.Thread.Sleep(sleep);
                i++;
            }

            // Reaching the limit only logs a warning; the method still returns whatever isSafe
            // holds at that moment. Example: a reply after 3 sleeps logs a wait of 600 ms.
            if (i >= max)
            {
                Log.LogWarningLowLevel(GetType().Name, $"IsCloseSafe timeout!");
            }
            else 
            {
                Log.LogOkLowLevel(GetType().Name, $"IsCloseSafe waited {i * sleep} ms");
            }

            return isSafe;
        }

        /// <summary>
        /// Asynchronous counterpart of IsCloseSafe with the opposite default: a failed request or
        /// missing safety data is reported as not safe, with a single generic reason.
        /// </summary>
        public void IsLogoutSafe(SafeLogoutDelegate safeLogout)
        {
            int requestId = RequestId;
            string logMsg = $"AgentGet is logout safe.";
            AddLog(logMsg, LogType.request, requestId);
            AgentGet.IsLogoutSafe((result, safety) =>
            {
                if (safety != null)
                {
                    // The reasons are added to the log only when logout is not safe, and are
                    // joined with no separator.
                    logMsg = $"{logMsg} IsLogoutSafe = {safety.IsLogoutSafe}. result = {result}, {(!safety.IsLogoutSafe ? "Reasons: " : "")} {(!safety.IsLogoutSafe ? string.Join(string.Empty, safety.Reasons.ToArray()) : "")}";
                }
                else
                {
                    logMsg = $"{logMsg} safety NOT defined. result = {result}";
                }
                AddLog(logMsg, LogType.result, requestId, result);
                if (result.Ok && safety != null)
                {
                    safeLogout(safety.IsLogoutSafe, safety.Reasons);
                }
                else
                {
                    safeLogout(false, new List<string> { "Unknown error occurred" });
                }
            });
        }

        /// <summary>
        /// Logout is a state change with loggedIn false, profile -1, an unknown work state, Closed
        /// distribution and the reason text "logout"; the result is only logged, and local data is
        /// cleared only when the resulting state event arrives in UpdatedState.
        /// </summary>
        public void Logout()
        {
            int requestId = RequestId;
            string logMsg = "AgentSet State... Logout";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.State(false, -1, WorkState.Unknown, DistributionMode.Closed, "logout", string.Empty, new List<ClientFeatures>(), result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
            });
        }

        public void UpdateOwnAgentExtension(string extension)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet UpdateExtension Number: {extension}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.UpdateExtension(extension, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
            });
        }

        /// <summary>
        /// Sends every state field the caller passes, unchanged; the result is only logged and
        /// nothing is replayed on failure.
        /// </summary>
        public void SetWorkState(bool loggedIn, int profileId, WorkState workState, DistributionMode mode, string reason, string number, List<ClientFeatures> features)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet State, LoggedIn: {loggedIn}, AgentWorkState: {workState}, DistributionMode: {mode}, Reason: {reason}, Number: {number}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.State(loggedIn, profileId, workState, mode, reason, number, features, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
            });
        }

        /// <summary>
        /// Always sends loggedIn true with empty reason and number, so it is meant for an agent who
        /// is already logged in.
        /// </summary>
        public void SetDistributionMode(int profileId, WorkState workState, DistributionMode mode, List<ClientFeatures> clientFeatures)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet: Distribution mode {mode}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.State(true, profileId, workState, mode, "", "", clientFeatures, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
            });
        }

        /// <summary>
        /// Same request as SetDistributionMode, except that the logged-in flag comes from the
        /// caller; reason and number are sent empty.
        /// </summary>
        public void SetClientFeatures(bool loggedIn, int profileId, WorkState workState, DistributionMode mode, List<ClientFeatures> clientFeatures)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet: Changing ClientFeatures {string.Join(", ", clientFeatures.ToArray())}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.State(loggedIn, profileId, workState, mode, "", "", clientFeatures, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
            });
        }

        /// <summary>
        /// A null impersonating value sends an empty name and number; a failed dial replays the
        /// last state so the caller can undo an optimistic change.
        /// </summary>
        public void Dial(string extension, string name, Impersonate impersonating = null, StatusType type = StatusType.None, string dn = "")
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet Dial {extension}, {name}, targetdn {dn} . " + (impersonating != null ? $"Impersonating {impersonating.Impersonating}, name: {impersonating.Name}, number: {impersonating.Number}" : "");
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.Dial(extension, name, impersonating?.Name ?? "", impersonating?.Number ?? "", type, dn, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (!result.Ok)
                {
                    AddLog($"Dial request failed. Pushing last state", LogType.info);
                    PushLastState();
                }
            });
        }
        /// <summary>
        /// Dials another agent by id; on failure the stored state is replayed through
        /// PushLastState.
        /// </summary>
        public void DialAgent(string agentId)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet DialAgent, agentId: {agentId}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.DialAgent(agentId, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (!result.Ok)
                {
                    AddLog($"DialAgent request failed. Pushing last state", LogType.info);
                    PushLastState();
                }
            });
            
        }
        /// <summary>
        /// Dials a queue by name; on failure the stored state is replayed through PushLastState.
        /// </summary>
        public void DialQueue(string queueName)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet DialQueue, queueName: {queueName}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.DialQueue(queueName, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (!result.Ok)
                {
                    AddLog($"DialQueue request failed. Pushing last state", LogType.info);
                    PushLastState();
                }
            });
        }
        /// <summary>
        /// A null number is passed to the library unchanged; unlike Dial, a failed callback call
        /// only logs and does not replay the state.
        /// </summary>
        public void DialCallback(string number = null)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet CallbackCall";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.CallbackCall(number, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
            });
        }

        /// <summary>
        /// The ZyTag is added to the log message only when it is not empty; a failure replays the
        /// last state.
        /// </summary>
        public void TransferToQueue(string queueId, string zytag = "")
        {
            int requestId = RequestId;
            string logMsg = $"TransferToQueue {queueId} " + (!string.IsNullOrEmpty(zytag) ? $"ZyTag: {zytag}" : "");
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.TransferToQueue(queueId, zytag, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);

                if (!result.Ok)
                {
                    AddLog("TransferToQueue request failed. Pushing last state", LogType.info);
                    PushLastState();
                }
            });
        }
        /// <summary>
        /// Result is only logged; no state replay on failure.
        /// </summary>
        public void TransferToVoicemail(string userDn, StatusType statusType, string zyTag)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet TransferToVoiceMail userDn: {userDn}, type: {statusType} and ZyTag: {zyTag}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.TransferToVoicemail(userDn, statusType, zyTag, result => {
                AddLog(logMsg, LogType.result, requestId, result);
            });
        }
        /// <summary>
        /// An empty zytag is passed through as is; failure replays the last state.
        /// </summary>
        public void Hold(string zytag = "")
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet Hold";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.Hold(zytag, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (!result.Ok)
                {
                    AddLog("Hold request failed. Pushing last state", LogType.info);
                    PushLastState();
                }
            });
        }

        /// <summary>
        /// Sent through AgentSet.Resume; a failed resume replays the last state.
        /// </summary>
        public void ResumeHold(string zytag = "")
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet Resume";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.Resume(zytag, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (!result.Ok)
                {
                    AddLog("ResumeHold request failed. Pushing last state", LogType.info);
                    PushLastState();
                }
            });
        }

        /// <summary>
        /// The ZyTag is sent even when empty, as the log wording allows; a failed answer replays
        /// the last state.
        /// </summary>
        public void Answer(string zyTag)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet, Answer ZyTag (optional): {zyTag}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.Answer(zyTag, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (!result.Ok)
                {
                    AddLog("Answer request failed. Pushing last state", LogType.info);
                    PushLastState();
                }
            });
        }

        /// <summary>
        /// The four line methods below share one pattern: log, send, and replay the stored state
        /// when the result is not Ok.
        /// </summary>
        public void OpenLineEnable()
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet, OpenlineEnable";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.OpenLineEnable(result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (!result.Ok)
                {
                    AddLog("OpenlineEnable request failed. Pushing last state", LogType.info);
                    PushLastState();
                }
            });
        }

        public void OpenLineDisable()
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet, OpenLineDisable";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.OpenLineDisable(result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (!result.Ok)
                {
                    AddLog("OpenLineDisable request failed. Pushing last state", LogType.info);
                    PushLastState();
                }
            });
        }

        public void ActiveLineOpen()
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet, ActiveLineOpen";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.ActiveLineOpen(result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (!result.Ok)
                {
                    AddLog("ActiveLineOpen request failed. Pushing last state", LogType.info);
                    PushLastState();
                }
            });
        }

        public void ActiveLineClose()
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet, ActiveLineClose";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.ActiveLineClose(result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (!result.Ok)
                {
                    AddLog("ActiveLineClose request failed. Pushing last state", LogType.info);
                    PushLastState();
                }
            });
        }

        /// <summary>
        /// Ends the current channel by sending an empty zytag; otherwise the same as End(string).
        /// </summary>
        public void End()
        {
            int requestId = RequestId;
            string logMsg = "AgentSet End";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.End("", result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (!result.Ok)
                {
                    AddLog("End request failed. Pushing last state", LogType.info);
                    PushLastState();
                }
            });
        }

        public void End(string zytag)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet End {zytag}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.End(zytag, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (!result.Ok)
                {
                    AddLog("End request failed. Pushing last state", LogType.info);
                    PushLastState();
                }
            });
        }

        /// <summary>
        /// Uses the same End request as End(string), but also clears the spy mode on success; on
        /// failure the state is replayed without a log entry for the failure.
        /// </summary>
        public void EndSpy(string zytag)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet End SpyChannel {zytag}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.End(zytag, result => 
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (result.Ok)
                {
                    ExtendedState.CurrentSpyMode = SpyMode.None;
                }
                else
                {
                    PushLastState();
                }
            });
        }

        /// <summary>
        /// Result is only logged; no state replay on failure.
        /// </summary>
        public void CloseChat(string zytag)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet CloseChat, ZyTag: {zytag}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.CloseChat(zytag, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
            });
        }

        /// <summary>
        /// Attended transfer is sent as a Bridge request; a failure replays the last state.
        /// </summary>
        public void TransferAttended(string zytag = "")
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet Bridge" + (!string.IsNullOrEmpty(zytag) ? $", ZyTag {zytag}" : "");
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.Bridge(zytag, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if(!result.Ok)
                {
                    AddLog("TransferAttended request failed. Pushing last state", LogType.info);
                    PushLastState();
                }
            });
        }

        public void ExtendOffer(string zytag)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet ExtendOffer" + (!string.IsNullOrEmpty(zytag) ? $", ZyTag {zytag}" : "");
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.ExtendOffer(zytag, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (!result.Ok)
                {
                    AddLog("ExtendOffer request failed. Pushing last state", LogType.info);
                    PushLastState();
                }
            });
        }

        /// <summary>
        /// Unattended transfer goes through AgentSet.Transfer with the caller's status type;
        /// failure replays the last state.
        /// </summary>
        public void TransferUnattended(string extension, StatusType type = StatusType.None, string zytag = "")
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet Transfer {extension}" + (!string.IsNullOrEmpty(zytag) ? $", ZyTag: {zytag}" : "");
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.Transfer(extension, type, zytag, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (!result.Ok)
                {
                    AddLog("TransferUnattended request failed. Pushing last state", LogType.info);
                    PushLastState();
                }
            });

        }

        /// <summary>
        /// Resumes the parked channel named by zytag; failure replays the last state.
        /// </summary>
        public void ResumePark(string zytag)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet ResumeParked {zytag}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.ResumeParked(zytag, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (!result.Ok)
                {
                    AddLog("Resume Park request failed. Pushing last state", LogType.info);
                    PushLastState();
                }
            });
        }

        /// <summary>
        /// Park takes no zytag; failure replays the last state.
        /// </summary>
        public void Park()
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet Park";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.Park(result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (!result.Ok)
                {
                    AddLog("Park request failed. Pushing last state", LogType.info);
                    PushLastState();
                }
            });
        }

        /// <summary>
        /// Failure replays the last state, as with the other call-control requests.
        /// </summary>
        public void Camp(string dn, StatusType statusType, string zytag)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet Camp dn: {dn}, statusType: {statusType}, zytag: {zytag}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.Camp(dn, statusType, zytag, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (!result.Ok)
                {
                    AddLog("Camp request failed. Pushing last state.", LogType.info);
                    PushLastState();
                }
            });

        }

        /// <summary>
        /// Entering follow-me replays the last state on failure, while ExitFollowMe below only logs
        /// its result.
        /// </summary>
        public void FollowMe(string extension)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet FollowMe";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.EnterFollowMe(extension, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (!result.Ok)
                {
                    AddLog("EnterFollowMe request failed. Pushing last state.", LogType.info);
                    PushLastState();
                }
            });
        }

        public void ExitFollowMe()
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet LeaveFollowMe";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.LeaveFollowMe(result => 
            {
                AddLog(logMsg, LogType.result, requestId, result);
            });
        }

        /// <summary>
        /// Toggles between calls; a failed toggle replays the last state.
        /// </summary>
        public void Toggle()
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet ToggleCalls";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.ToggleCalls(result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (!result.Ok)
                {
                    AddLog("Toggle request failed. Pushing last state", LogType.info);
                    PushLastState();
                }
            });
        }

        /// <summary>
        /// The numeric agent id is converted to a string because the library's TransferToAgent
        /// takes text.
        /// </summary>
        public void TransferToAgent(int agentId, string zytag = "")
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet TransferToAgent {agentId} {(!string.IsNullOrEmpty(zytag) ? $"ZyTag: {zytag}" : "")}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.TransferToAgent(agentId.ToString(), zytag, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);

                if (!result.Ok)
                {
                    AddLog("TransferToAgent request failed. Pushing last state", LogType.info);
                    PushLastState();
                }
            });
        }

        /// <summary>
        /// Result is only logged; no state replay on failure.
        /// </summary>
        public void CallbackAccept(string zytag)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet CallbackAccept zytag: {zytag}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.CallbackAccept(zytag, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
            });
        }

        /// <summary>
        /// Also started from UpdatedState whenever a callback offering tag is stored; the callback
        /// data goes to Atlas without checking the result, so a failed request still passes
        /// whatever the library returns.
        /// </summary>
        public void GetCallback()
        {
            int requestId = RequestId;
            string logMsg = $"AgentGet GetCallback";
            AddLog(logMsg, LogType.request, requestId);
            AgentGet.Callback((result, callbackData) =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                Atlas.UpdateCallback(callbackData);
            });
        }

        public void CallbackListen(string zytag)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet CallbackListen";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.CallbackListen(result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
            });
        }
        public void CallbackListenEnd()
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet CallbackListenEnd";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.CallbackListenEnd(result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
            });
        }

        /// <summary>
        /// CallbackPostpone receives the delay as a TimeSpan; the log shows it in total seconds, so
        /// 90 seconds appears as 90.
        /// </summary>
        public void Postpone(string zytag, ChannelResult res, TimeSpan nextcallback, string ownerDn = "")
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet ChannelPostpone for ZyTag: {zytag}, ChannelResult: {res}, Postpone for: {nextcallback.TotalSeconds} ";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.CallbackPostpone(nextcallback, res, ownerDn, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
            });
        }

        public void Resolved(string zytag, ChannelResult res)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet CallbackResolve for ZyTag: {zytag}, CallbackResult: {res}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.CallbackResolve(res, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
            });
        }

        public void SecretaryDialout(string number, string queue, string callTime, string displayName, string agentDn, string note)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet SecretaryDialout, number: {number}, queue: {queue}, calltime: {callTime}, displayname: {displayName}, agent: {agentDn}, note: {note}";
            AddLog(logMsg, LogType.request, requestId);
            // The whole result handling is a single log line; nothing is replayed or stored.
            AgentSet.Dialout(true, number, queue, callTime, displayName, agentDn, note, result => AddLog(logMsg, LogType.result, requestId, result));
        }

        /// <summary>
        /// A single tag is wrapped in a one-element list so that both overloads use the same bulk
        /// DialoutRemove call.
        /// </summary>
        public void DialoutRemove(string zytag)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet DialoutRemove ZyTag: {zytag}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.DialoutRemove(new List<string> { zytag }, result => AddLog(logMsg, LogType.result, requestId, result));
        }
        public void DialoutRemove(List<string> zytags)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet Bulk DialoutRemove ZyTag: {string.Join(",", zytags.ToArray())}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.DialoutRemove(zytags, result => AddLog(logMsg, LogType.result, requestId, result));
        }

        public void MarkAsSpam(string zytag, string reason)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet MarkAsSpam ZyTag: {zytag}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.MarkAsSpam(zytag, reason, result => AddLog(logMsg, LogType.result, requestId, result));
        }

        public void MailAdd(string zytag, TimeSpan reschedule, ChannelResult res)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet MailAdd ZyTag: {zytag}, Reschedule in {reschedule} seconds, ChannelResult: {res}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.MailAdd(zytag, reschedule, res, result => AddLog(logMsg, LogType.result, requestId, result));
        }

        public void MailQueueTransfer(string zytag, string queue)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet MailQueueTransfer ZyTag: {zytag} to Queue: {queue}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.MailQueueTransfer(zytag, queue, result => AddLog(logMsg, LogType.result, requestId, result));
        }

        public void MailAgentTransfer(string zytag, int agentId)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet MailAgentTransfer ZyTag: {zytag} to AgentId {agentId}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.MailAgentTransfer(zytag, agentId, result => AddLog(logMsg, LogType.result, requestId, result));
        }

        /// <summary>
        /// Digits are passed through unchanged; the result is only logged.
        /// </summary>
        public void Dtmf(string digits)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet Dtmf {digits}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.Dtmf(digits, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
            });
        }

        /// <summary>
        /// A null or empty reason is sent as given and shown as "not provided" only in the log.
        /// </summary>
        public void ChannelResolved(string zytag, string reason, ChannelResult res)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet MailResolved, ZyTag: {zytag}, Reason: {(!string.IsNullOrEmpty(reason) ? reason : "not provided")} ChannelResult: {res}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.ChannelResolved(zytag, reason, res, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
            });
        }

        /// <summary>
        /// Looks up caller information by the channel's extension and stores the answer in Atlas
        /// under the channel's ZyTag before calling back, whether the request succeeded or not; a
        /// null answer is logged as no match.
        /// </summary>
        public void GetChannelInformation(ChannelData channel, PendingChannelInfoDelegate channelinfo)
        {
            int requestId = RequestId;
            string logMsg = "Services.RequestId, Get Channel Information for extension: " + channel.Extension;
            AddLog(logMsg, LogType.request, requestId);
            Id.RequestId(channel.Extension, (result, info) =>
            {
                AddLog($"{logMsg} \nMatch Found: {info?.FoundMatch ?? false}", LogType.result, requestId, result);
                Atlas.UpdateChannelInformation(channel.ZyTag, info);
                channelinfo(channel.ZyTag, info);
            });
        }

        /// <summary>
        /// History is fetched by ZyTag and cached in Atlas before the callback runs, even when the
        /// request failed and history is null; the channel event handlers above invalidate or
        /// remove this cache.
        /// </summary>
        public void GetChannelHistory(ChannelData channel, PendingChannelHistoryDelegate channelHistory)
        {
            int requestId = RequestId;
            string logMsg = "Services.RequestId, Get Channel History for zytag: " + channel.ZyTag;
            AddLog(logMsg, LogType.request, requestId);
            AgentGet.ChannelHistories(channel.ZyTag, (result, history) =>
            {
                AddLog($"{logMsg} \nChannel History found: {history != null}", LogType.result, requestId, result);
                Atlas.UpdateChannelHistory(channel.ZyTag, history);
                channelHistory(channel.ZyTag, history);
            });
        }

        /// <summary>
        /// The empty queue name requests the codes relevant to the agent in general; Atlas rebuilds
        /// its reason-code maps only on an Ok result.
        /// </summary>
        public void GetQueueReasonCodes()
        {
            int requestId = RequestId;
            string logMsg = $"AgentGet QueueReasonCodes relevant for agent.";
            AddLog(logMsg, LogType.request, requestId);
            AgentGet.ReasonCodes(string.Empty, (result, codes) =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (result.Ok)
                {
                    Atlas.BuildReasonCodeMaps(codes);
                }
            });
        }

        /// <summary>
        /// On failure the callback still runs, with two empty lists, so callers never have to
        /// handle null; Atlas is updated only on success.
        /// </summary>
        public void GetStateReasonCodes(StateReasonCodeDelegate stateReason)
        {
            int requestId = RequestId;
            string logMsg = $"AgentGet StateReasonCodes for agent.";
            AddLog(logMsg, LogType.request, requestId);
            AgentGet.StateReasonCodes((result, inactive, standby) =>
            {
                AddLog(logMsg, LogType.result, requestId, result);

                if (result.Ok)
                {
                    Atlas.UpdateStateReasonCodes(inactive, standby);
                    stateReason(inactive, standby);
                }
                else
                {
                    stateReason(new List<string>(), new List<string>());
                }
            });
        }

        /// <summary>
        /// On success only the first returned code set is handed back, or the default value when
        /// the list is empty; on failure a new empty ReasonCodeData is passed.
        /// </summary>
        public void GetQueueReasonCodesByQueueName(string queueName, ReasonCodeDelegate reasonCode)
        {
            int requestId = RequestId;
            string logMsg = $"AgentGet ReasonCodes for: {queueName}";
            AddLog(logMsg, LogType.request, requestId);
            AgentGet.ReasonCodes(queueName, (result, codes) =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (result.Ok)
                {
                    Atlas.UpdateQueueReasonCodesMap(codes);
                    reasonCode(codes.QueueReasonCodes.FirstOrDefault());
                }
                else
                {
                    reasonCode(new ReasonCodeData());
                }
                
            });
        }

        /// <summary>
        /// The log records only the number of notes, not their text.
        /// </summary>
        public  void SetChannelNote(string zyTag, List<ChannelNote> notes)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet Setting channel notes: {notes.Count} for ZyTag: {zyTag}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.Note(zyTag, notes, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
            });
        }

        /// <summary>
        /// The event below fires right after the request is handed to the library, before and
        /// independently of its result.
        /// </summary>
        public void SetQueueReasonCodes(List<string> reasonCodes)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet QueueReasonCodes " + string.Join(", ", reasonCodes.ToArray());
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.CallReasonCodes(reasonCodes, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
            });
            QueueReasonCodesSet?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// The seconds are passed unchanged; a failed extension replays the last state.
        /// </summary>
        public void ExtendWrapup(int secs)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet ExtendWrapup by {secs} seconds";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.ExtendWrapup(secs, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (!result.Ok)
                {
                    AddLog("ExtendWrapup request failed. Pushing last state.", LogType.info);
                    PushLastState();
                }
            });
        }

        /// <summary>
        /// A failed skip replays the last state.
        /// </summary>
        public void SkipWrapup()
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet SkipWrapup";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.SkipWrapup(result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (!result.Ok)
                {
                    AddLog("SkipWrapup request failed. Pushing last state.", LogType.info);
                    PushLastState();
                }
            });
        }

        public void SetListenGreeting(bool value)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet ListenGreeting: {value}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.ListenGreeting(value, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
            });
        }

        public void SetClientBusy(ClientBusyReason clientBusyReason, bool busy)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet ClientBusy: {busy}, reason: {clientBusyReason}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.ClientBusy(clientBusyReason, busy, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
            });
        }

        /// <summary>
        /// Spy mode is stored only on success, but the state is pushed in both cases, so the stored
        /// state is published with the new or the unchanged spy mode.
        /// </summary>
        public void LinkSpy(string zytag, SpyMode mode)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet LinkSpy. ZyTag: {zytag}, SpyMode: {mode}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.LinkSpy(zytag, mode, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (result.Ok)
                {
                    ExtendedState.CurrentSpyMode = mode;
                }
                PushLastState();
            });
        }

        /// <summary>
        /// Same handling as LinkSpy: the mode is kept only if accepted and the state is pushed
        /// either way.
        /// </summary>
        public void SetSpyMode(string zytag, SpyMode mode)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet SetSpyMode. ZyTag (optional): {zytag}, SpyMode: {mode}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.SpyMode(zytag, mode, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (result.Ok)
                {
                    ExtendedState.CurrentSpyMode = mode;
                }
                PushLastState();
            });
        }

        /// <summary>
        /// Changes both scopes at once; on success they are stored as pending and the state, agents
        /// and queues are fetched again, while on failure only AgentManagerErrorEvent is raised.
        /// </summary>
        public void SetSubscriptions(AgentScope agentScope, QueueScope queueScope)
        {
            int requestId = RequestId;
            string logMsg = $"Setting PersistentSubscriptions, AgentScope: {agentScope}, QueueScope: {queueScope}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.PersistentConnectionSubscription(agentScope, queueScope, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (result.Ok)
                {
                    ExtendedState.PendingAgentScope = agentScope;
                    ExtendedState.PendingQueueScope = queueScope;
                    SetSubscriptionsCallback(result);
                }
                else
                {
                    AgentManagerErrorEvent?.Invoke(this, EventArgs.Empty);
                }
            });
        }

        /// <summary>
        /// Checks Ok again although its only caller already did, so it does nothing for a failed
        /// result; GetState feeds UpdatedState, and GetAgents and GetQueues rebuild the Atlas maps.
        /// </summary>
        private void SetSubscriptionsCallback(GateKeeperResult subResult)
        {
            if (subResult.Ok)
            {
                GetState(ExtendedState.CurrentState.Dn);
                GetAgents(subResult);
                GetQueues(subResult);
            }
        }

        /// <summary>
        /// Requests the state for the given Dn and feeds an Ok answer into UpdatedState as if it
        /// were a server event, which resets the replay flag when the agent is logged in.
        /// </summary>
        private void GetState(string dn)
        {
            int requestId = RequestId;
            string logMsg = "AgentGet State";
            AddLog(logMsg, LogType.request, requestId);
            AgentGet.State(dn, (result, state) =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (result.Ok)
                {
                    UpdatedState(state);
                }
            });
        }

        /// <summary>
        /// Keeps the current queue scope and resubscribes with the new agent scope; on success only
        /// the state and agents are fetched again, not the queues.
        /// </summary>
        public void ChangeAgentScope(AgentScope agentScope)
        {
            int requestId = RequestId;
            string logMsg = $"ChangeAgentScope {agentScope}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.PersistentConnectionSubscription(agentScope, ExtendedState.QueueScope, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (result.Ok)
                {
                    ExtendedState.PendingAgentScope = agentScope;
                    GetState(ExtendedState.CurrentState.Dn);
                    GetAgents(result);
                }
            });
        }

        /// <summary>
        /// Skipped when the subscription failed or when the current agent scope is None; on success
        /// Atlas replaces its agent maps with the returned list instead of merging.
        /// </summary>
        private void GetAgents(GateKeeperResult subResult)
        {
            if (subResult.Ok && ExtendedState.AgentScope != AgentScope.None)
            {
                int requestId = RequestId;
                string logMsg = $"Get Agents in AgentScope: {ExtendedState.AgentScope}";
                AddLog(logMsg, LogType.request, requestId);
                AgentGet.Agents(ExtendedState.AgentScope, (getResult, agents) =>
                {
                    AddLog(logMsg, LogType.result, requestId, getResult);
                    if (getResult.Ok)
                    {
                        Atlas.RebuildAgents(agents);
                    }
                });
            }
        }

        /// <summary>
        /// Mirror of ChangeAgentScope: keeps the agent scope, and on success fetches the state and
        /// queues but not the agents.
        /// </summary>
        public void ChangeQueueScope(QueueScope queueScope)
        {
            int requestId = RequestId;
            string logMsg = $"ChangeQueueScope {queueScope}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.PersistentConnectionSubscription(ExtendedState.AgentScope, queueScope, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (result.Ok)
                {
                    ExtendedState.PendingQueueScope = queueScope;
                    GetState(ExtendedState.CurrentState.Dn);
                    GetQueues(result);
                }
            });
        }

        /// <summary>
        /// The four direct queries below pass the caller's callback straight to AgentGet, with no
        /// request id, no logging and no Atlas update.
        /// </summary>
        public void GetAllAgents(AgentGet.GetUsersCallback agentCallback)
        {
            AgentGet.Agents(AgentScope.All, agentCallback);
        }

        public void GetAllQueues(AgentGet.GetQueuesCallback queueCallback)
        {
            AgentGet.Queues(QueueScope.All, queueCallback);
        }

        public void GetMyQueues(AgentGet.GetQueuesCallback queuesCallback)
        {
            AgentGet.Queues(QueueScope.MyQueueMembership, queuesCallback);
        }

        public void GetMyCurrentQueues(AgentGet.GetQueuesCallback queuesCallback)
        {
            AgentGet.Queues(QueueScope.MyCurrentQueues, queuesCallback);
        }

        /// <summary>
        /// Unlike GetAgents there is no check for an empty scope; the fetch runs for any Ok
        /// subscription result, and Atlas rebuilds its queue maps from the answer.
        /// </summary>
        private void GetQueues(GateKeeperResult subResult)
        {
            if (subResult.Ok)
            {
                int requestId = RequestId;
                string logMsg = $"Get Queues in QueueScope: {ExtendedState.QueueScope}";
                AddLog(logMsg, LogType.request, requestId);
                AgentGet.Queues(ExtendedState.QueueScope, (getResult, queues) =>
                {
                    AddLog(logMsg, LogType.result, requestId, getResult);
                    if (getResult.Ok)
                    {
                        Atlas.RebuildQueues(queues);
                    }
                });
            }
        }

        /// <summary>
        /// Joins or leaves a single queue by name; listeners hear of it only through
        /// QueueSubscriptionsChanged, and only on success.
        /// </summary>
        public void QueueSubscription(bool subscribed, string queueName)
        {
            int requestId = RequestId;
            string logMsg = $"QueueSubscription, Name: {queueName}, Subscribed: {subscribed}";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.Queue(subscribed, queueName, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);

                if (result.Ok)
                {
                    QueueSubscriptionsChanged?.Invoke(this, EventArgs.Empty);
                }
            });
        }

        /// <summary>
        /// Bulk form: each tuple pairs a queue name with its subscribed flag, and all are sent in
        /// one request.
        /// </summary>
        public void SetQueueSubsriptions(List<Tuple<string, bool>> queueSubscription)
        {
            int requestId = RequestId;
            string logMsg = "SetQueueSubsriptions";
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.Queue(queueSubscription, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (result.Ok)
                {
                    QueueSubscriptionsChanged?.Invoke(this, EventArgs.Empty);
                }
            });
        }

        /// <summary>
        /// Marks this manager as a supervisor before the request is even answered, so a later
        /// SafeLogin repeats the spy subscription; the spy agents are fetched only when the
        /// subscription succeeds.
        /// </summary>
        public void SetSpyAgentSubscriptions(SpyAgentScope scope = SpyAgentScope.Include)
        {
            int requestId = RequestId;
            string logMsg = $"AgentSet PersistentSpySubscription, SpyAgentScope: {scope}";
            isSupervisor = true;
            AddLog(logMsg, LogType.request, requestId);
            AgentSet.PersistentSpyConnectionSubscription(scope, result =>
            {
                AddLog(logMsg, LogType.result, requestId, result);
                if (result.Ok)
                {
                    GetSpyAgents();
                }
            });
        }

        /// <summary>
        /// Always asks for the Include scope, whatever scope was used for the subscription; a null
        /// list is logged as 0 agents, and Atlas is updated only on success.
        /// </summary>
        public void GetSpyAgents()
        {
            int requestId = RequestId;
            string logMsg = $"AgentGet SpyAgents";
            AddLog(logMsg, LogType.request, requestId);
            AgentGet.SpyAgents(SpyAgentScope.Include, (result, agents) =>
            {
                AddLog($"{logMsg}, Returned {agents?.Count ?? 0} agents", LogType.result, requestId, result);
                if (result.Ok)
                {
                    Atlas.AddSpyAgents(agents);
                }
            });
        }

        /// <summary>
        /// Each read increments the counter and returns the new value, so reading it twice gives
        /// two different ids; methods read it once and reuse the value for their request and result
        /// log lines.
        /// </summary>
        private int RequestId
        {
            get
            {
                reqId++;
                return reqId;
            }
        }
        /// <summary>
        /// Used for info lines that belong to no request: they carry request id -1 and no result.
        /// </summary>
        private void AddLog(string msg, LogType logType)
        {
            AddLog(msg, logType, -1, null);
        }

        public enum LogType
        {
            request,
            result,
            info,
            error,
            warning
        }
        /// <summary>
        /// Every log line goes through the low-level OK channel, whatever the log type, with the
        /// type, the result value and the request id appended to the message.
        /// </summary>
        private void AddLog(string msg, LogType logType, int requestId, GateKeeperResult gkr = null)
        {
            Log.LogOkLowLevel(GetType().Name, $"{msg}, logType = {logType}, Result = {gkr?.Result}, requestId {requestId}");
        }
    }
}
