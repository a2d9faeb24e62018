/*
 * Exposes the state machine's queue, agent, channel and subscription operations as thin wrappers.
 * Lookups pass straight to Atlas and return its results. Changes go to AgentManager only after a
 * state guard such as LoggedIn, InFollowMe, Connected, CanBasic or GateKeeperConnection passes.
 * Scope, distribution-mode and extension setters log and stop when the requested value is already
 * current. Otherwise they record the pending or last-used value before sending the request.
 * Follow-me entry and exit set PendingInFollowMe, and exit also reapplies the remembered
 * distribution mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Threading;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Data;

namespace StateMachine {
    public partial class StateMachine : INotifyPropertyChanged, StateMachineHelpers.ITargetSetter {
        /// <summary>
        /// Carries an action name and a CancelAction flag that starts false, so a handler can veto
        /// the action by setting it to true.
        /// </summary>
        public class BeforeActionEventArgs : EventArgs {
            public string Action { get; set; }
            public bool CancelAction { get; set; } = false;

            public BeforeActionEventArgs(string action) {
                Action = action;
            }
        }
        /// <summary>
        /// UnsubQueues is a public field with no initializer, so it stays null until a handler
        /// assigns a list.
        /// </summary>
        public class BeforeLoginEventArgs : EventArgs {
            public List<string> UnsubQueues;
        }

        /// <summary>
        /// An unknown queue id returns 0, the same as a known queue with no Primary subscriptions,
        /// so callers can't tell the two apart. The Secondary, Backup and Standby counters below
        /// differ only in the type they filter on.
        /// </summary>
        public int GetQueuePrimaryCount(string queueId) {
            if (Atlas.GetQueueById(queueId, out QueueData queue)) {
                return queue.Subscriptions.Count(x => x.SubscriptionType == SubscriptionType.Primary);
            }
            return 0;
        }
        public int GetQueueSecondaryCount(string queueId) {
            if (Atlas.GetQueueById(queueId, out QueueData queue)) {
                return queue.Subscriptions.Count(x => x.SubscriptionType == SubscriptionType.Secondary);
            }
            return 0;
        }
        public int GetQueueBackupCount(string queueId) {
            if (Atlas.GetQueueById(queueId, out QueueData queue)) {
                return queue.Subscriptions.Count(x => x.SubscriptionType == SubscriptionType.Backup);
            }
            return 0;
        }
        public int GetQueueStandbyCount(string queueId) {
            if (Atlas.GetQueueById(queueId, out QueueData queue)) {
                return queue.Subscriptions.Count(x => x.SubscriptionType == SubscriptionType.Standby);
            }
            return 0;
        }

        /// <summary>
        /// Despite the plural name, this yields a single subscription type for one agent and queue
        /// pair, passing Atlas's bool and out value through unchanged.
        /// </summary>
        public bool GetQueueSubscriptions(int agentId, string queueId, out SubscriptionType subscriptionType) {
            return Atlas.GetQueueSubscription(agentId, queueId, out subscriptionType);
        }

        /// <summary>
        /// This parameterless overload returns the full subscription list from Atlas rather than
        /// one agent's entry.
        /// </summary>
        public List<Subscription> GetQueueSubscriptions() {
            return Atlas.GetAllQueueSubscriptions();
        }

        public int GetQueueSubscriptionsCount(string queueId) {
            return Atlas.GetQueueSubscriptionsCount(queueId);
        }

        /// <summary>
        /// The request is dropped silently when not logged in or in follow-me, with no log line,
        /// unlike the scope setters.
        /// </summary>
        public void SetListenGreeting(bool listenGreeting) {
            if (ExtendedState.LoggedIn && !ExtendedState.InFollowMe) {
                AgentManager.SetListenGreeting(listenGreeting);
            }
        }

        /// <summary>
        /// Passing force as true bypasses the canToggleClientBusy check, so the busy flag is sent
        /// whatever the current toggle permission.
        /// </summary>
        public void SetClientBusy(ClientBusyReason clientBusyReason, bool busy, bool force = false) {
            if (force || canToggleClientBusy) {
                AgentManager.SetClientBusy(clientBusyReason, busy);
            }
        }


        public int QueuesCount => Atlas.GetQueuesCount();

        public int AgentsCount => Atlas.GetAgentsCount();
        public int ChannelsCount => Atlas.GetChannelCount();

        /// <summary>
        /// Returns string.Empty when the queue id is not found.
        /// </summary>
        public string GetQueueNumber(string queueId) {
            QueueData queueData = null;
            if (Atlas.GetQueueById(queueId, out queueData)) {
                return queueData.Number;
            }
            return string.Empty;
        }

        public bool GetQueue(string queueId, out QueueData queue) {
            return Atlas.GetQueueById(queueId, out queue);
        }
        public bool GetAgent(int agentId, out AgentData agent) {
            return Atlas.GetAgentFromId(agentId, out agent);
        }
        public bool GetAgent(string agentDn, out AgentData agent) {
            return Atlas.GetAgentFromDn(agentDn, out agent);
        }

        /// <summary>
        /// Unlike the GetAgent overloads, this uses the single-return Atlas lookup and derives the
        /// bool from a null check on the agent for OwnAgentId.
        /// </summary>
        public bool OwnAgent(out AgentData agent) {
            agent = this.Atlas.GetAgentFromId(OwnAgentId);
            return (agent != null);
        }
        public bool GetChannel(string zytag, out ChannelData channel) {
            return Atlas.GetChannelFromZyTag(zytag, out channel);
        }
        /// <summary>
        /// Picks the first channel that is both mail and in HandlingMail state; the out channel is
        /// null and the result false when none matches.
        /// </summary>
        public bool GetHandlingMail(out ChannelData channel) {
            List<ChannelData> channels = Atlas.GetAllChannels();
            var mailChannel = channels.FirstOrDefault(x => x.IsMail && x.State == ChannelState.HandlingMail);
            if (mailChannel != null) {
                channel = mailChannel;
                return true;
            } else {
                channel = null;
                return false;
            }
        }

        /// <summary>
        /// Both scopes are sent together, and the call is skipped only when both already match. For
        /// example, if AgentScope matches but QueueScope differs, both pending values are set and
        /// both scopes go to AgentManager. Unlike SetAgentScope and SetQueueScope, this leaves the
        /// LastOrDefault values untouched.
        /// </summary>
        public void SetSubscriptions(AgentScope aScope, QueueScope qScope) {
            if (ExtendedState.LoggedIn && !ExtendedState.InFollowMe) {
                if ((ExtendedState.AgentScope != aScope || ExtendedState.QueueScope != qScope)) {
                    LogOk($"Setting subscriptions. AgentScope: {aScope}, QueueScope: {qScope}");
                    ExtendedState.PendingAgentScope = aScope;
                    ExtendedState.PendingQueueScope = qScope;
                    AgentManager.SetSubscriptions(aScope, qScope);
                } else {
                    LogOk($"SetSubscriptions request cancelled. AgentScope already = {aScope} and QueueScope already = {qScope}");
                }
            } else {
                LogOk($"SetSubscriptions request cancelled. LoggedIn = {ExtendedState.LoggedIn}. InFollowMe = {ExtendedState.InFollowMe}");
            }
        }
        /// <summary>
        /// Guarded by AgentManager.GateKeeperConnection rather than login state, so it can run
        /// before login. The pending value and AgentScopeLastOrDefault are both written before the
        /// change request is sent.
        /// </summary>
        public void SetAgentScope(AgentScope aScope) {
            if (AgentManager.GateKeeperConnection) {
                if (ExtendedState.AgentScope != aScope) {
                    LogOk($"Set AgentScope request. Pending AgentScope = {aScope}");
                    ExtendedState.PendingAgentScope = aScope;
                    AgentScopeLastOrDefault = aScope;
                    AgentManager.ChangeAgentScope(aScope);
                } else {
                    LogOk($"Set AgentScope request cancelled. AgentScope already {aScope}");
                }
            } else {
                LogOk($"Set AgentScope request cancelled. GateKeeperConnection = {AgentManager.GateKeeperConnection}");
            }
        }

        /// <summary>
        /// Guarded by Connected rather than LoggedIn. It mirrors SetAgentScope by recording
        /// PendingQueueScope and QueueScopeLastOrDefault before requesting the change.
        /// </summary>
        public void SetQueueScope(QueueScope qScope) {
            if (Connected) {
                if (ExtendedState.QueueScope != qScope) {
                    LogOk($"Set QueueScope request. Pending QueueScope = {qScope}");
                    ExtendedState.PendingQueueScope = qScope;
                    QueueScopeLastOrDefault = qScope;
                    AgentManager.ChangeQueueScope(qScope);
                } else {
                    LogOk($"Set QueueScope request cancelled. QueueScope already {qScope}");
                }
            } else {
                LogOk($"Set QueueScope request cancelled. GateKeeperConnection = {AgentManager.GateKeeperConnection}");
            }
        }

        /// <summary>
        /// When not connected the callback is never invoked, only a log line is written, so callers
        /// must not rely on it firing.
        /// </summary>
        public void GetAllAgents(AgentGet.GetUsersCallback callback) {
            if (Connected) {
                AgentManager.GetAllAgents(callback);
            } else {
                LogOk("GetAllAgents request cancelled, not connected to Gatekeeper");
            }
        }

        public void GetAllQueues(AgentGet.GetQueuesCallback callback) {
            if (Connected) {
                AgentManager.GetAllQueues(callback);
            } else {
                LogOk("GetAllQueues request cancelled, not connected to Gatekeeper");
            }
        }

        public void GetMyQueues(AgentGet.GetQueuesCallback callback) {
            if (Connected) {
                AgentManager.GetMyQueues(callback);
            } else {
                LogOk("GetMyQueues request cancelled, not connected to Gatekeeper");
            }
        }

        /// <summary>
        /// Wraps the caller's callback so MyCurrentQueues is updated from the response before the
        /// callback, which may be null, is invoked.
        /// </summary>
        public void GetMyCurrentQueues(AgentGet.GetQueuesCallback callback) {
            if (Connected) {
                AgentManager.GetMyCurrentQueues((result, queues) => {
                    MyCurrentQueues = queues.Queues;
                    callback?.Invoke(result, queues);
                });
            } else {
                LogOk("GetMyCurrentQueues request cancelled, not connected to Gatekeeper");
            }
        }

        public void SetSupervisorSubscription(SpyAgentScope scope) {
            if (Connected) {
                AgentManager.SetSpyAgentSubscriptions(scope);
            } else {
                LogOk("SetSupervisorSubscription request cancelled, not connected to Gatekeeper");
            }
        }

        /// <summary>
        /// Unlike the neighbouring requests, this one writes no log line when not connected.
        /// </summary>
        public void GetSpyAgents() {
            if (Connected) {
                AgentManager.GetSpyAgents();
            }
        }
        /// <summary>
        /// True only when Atlas reports active channels and at least one of them is in Preview
        /// state.
        /// </summary>
        public bool IsAnnoucing {
            get {
                bool isActive = Atlas.HasActiveChannels(out List<ChannelData> channels);
                if (isActive) {
                    return channels.Exists(x => x.InState(ChannelState.Preview));
                }
                return false;
            }
        }
        public List<ChannelData> GetActiveChannels() {
            return Atlas.GetActiveChannels();
        }
        /// <summary>
        /// Searches every channel, not just active ones, and returns null when no channel has that
        /// id.
        /// </summary>
        public ChannelData GetChatById(string chatId) {
            return Atlas.GetAllChannels().FirstOrDefault(x => x.ChannelId == chatId);
        }
        public bool HasActiveChannel => Atlas.HasActiveChannels();

        public ChannelData GetOfferingChannel() {
            return Atlas.GetOfferedChannel();
        }

        public bool HasOfferingChannel(out ChannelData channelData) {
            return Atlas.HasOfferedChannel(out channelData);
        }
        public bool HasOfferingChannel() {
            return Atlas.HasOfferedChannel();
        }

        public List<ChannelData> GetIncomingChannels() {
            return Atlas.GetIncomingChannels();
        }

        public bool HasIncomingChannels(out List<ChannelData> channels) {
            return Atlas.HasIncomingChannels(out channels);
        }

        public bool HasOutgoingChannel(out ChannelData outgoingChannel) {
            return Atlas.HasOutgoingChannel(out outgoingChannel);
        }

        public List<ChannelData> GetTransferringChannels() {
            return Atlas.GetTransferringChannels();
        }
        public bool HasTransferringChannels(out List<ChannelData> channels) {
            return Atlas.HasTransferringChannels(out channels);
        }

        /// <summary>
        /// The flag named first actually means "an entry has already been written", so the
        /// separator goes before every entry after the first. For example, ("A", true) and ("B",
        /// false) log "Queue: A is subscribed: True, Queue: B is subscribed: False". The whole list
        /// is then sent in one call, with no InFollowMe check.
        /// </summary>
        public void SetQueueSubscriptions(List<System.Tuple<string, bool>> queueSubscriptions) {
            if (ExtendedState.LoggedIn) {
                string s = "";
                bool first = false;
                foreach (var q in queueSubscriptions) {
                    if (first) {
                        s += ", ";
                    }
                    s += $"Queue: {q.Item1} is subscribed: {q.Item2}";
                    first = true;
                }
                LogOk("Set QueueSubscriptions\n" + s);
                AgentManager.SetQueueSubsriptions(queueSubscriptions);
            }
        }

        /// <summary>
        /// The multi-queue variant passes QueueData.Id to the same AgentManager call, so the
        /// argument here must be in the same form.
        /// </summary>
        public void SubscribeQueue(string queueName) {
            if (ExtendedState.LoggedIn) {
                AgentManager.QueueSubscription(true, queueName);
            }
        }

        /// <summary>
        /// Sends one subscribe request per queue; an empty sequence sends nothing.
        /// </summary>
        public void MultiSubscribeQueues(IEnumerable<QueueData> queues) {
            if (ExtendedState.LoggedIn) {
                foreach (var queue in queues) {
                    AgentManager.QueueSubscription(true, queue.Id);
                }
            }
        }
        public void UnsubscribeQueue(string queueName) {
            if (ExtendedState.LoggedIn) {
                AgentManager.QueueSubscription(false, queueName);
            }
        }

        /// <summary>
        /// Sends one unsubscribe request per queue, mirroring MultiSubscribeQueues.
        /// </summary>
        public void MultiUnsubscribeQueue(IEnumerable<QueueData> queues) {
            if (ExtendedState.LoggedIn) {
                foreach (var queue in queues) {
                    AgentManager.QueueSubscription(false, queue.Id);
                }
            }
        }

        /// <summary>
        /// CanExtendWrapup is cleared before the skip request, so an extension can't be offered for
        /// the wrap-up being skipped.
        /// </summary>
        public void SkipWrapUp() {
            if (ExtendedState.LoggedIn && !ExtendedState.InFollowMe) {
                CanExtendWrapup = false;
                AgentManager.SkipWrapup();
            }
        }
        /// <summary>
        /// Does not consult CanExtendWrapup; only login and follow-me state gate the request.
        /// </summary>
        public void ExtendWrapUp(int seconds) {
            if (ExtendedState.LoggedIn && !ExtendedState.InFollowMe) {
                AgentManager.ExtendWrapup(seconds);
            }
        }

        /// <summary>
        /// The request also carries ProfileId, the current AgentWorkState and ClientFeatures.
        /// DistributionModeLastOrDefault is updated before sending, and ExitFollowMe later
        /// reapplies that value.
        /// </summary>
        public void SetDistributionMode(DistributionMode mode) {
            if (CanBasic) {
                if (ExtendedState.DistributionMode != mode) {
                    LogOk($"Setting distribution mode. Pending mode: {mode}");
                    ExtendedState.PendingDistributionMode = mode;
                    DistributionModeLastOrDefault = mode;
                    AgentManager.SetDistributionMode(ProfileId, ExtendedState.AgentWorkState, mode, ClientFeatures);
                } else {
                    LogOk($"SetDistriburion mode request cancelled. Distribution Mode already: {mode}");
                }
            } else {
                LogOk($"Distriburion mode not set. Logged in: {ExtendedState.LoggedIn}, Supervising: {IsSpying}, InFollowMe: {ExtendedState.InFollowMe}");
            }
        }

        /// <summary>
        /// Delegates to the overload without supplying an extension.
        /// </summary>
        public void EnterFollowMe() {
            EnterFollowMe("");
        }
        /// <summary>
        /// PendingInFollowMe is set before the request, and the log records
        /// DistributionModeLastOrDefault so the mode to restore on exit is visible.
        /// </summary>
        public void EnterFollowMe(string extension) {
            if (CanEnterFollowMe) {
                ExtendedState.PendingInFollowMe = true;
                AgentManager.FollowMe(extension);
                LogOk($"EnterFollowMe, extension = {extension}, Distributionmode = {DistributionModeLastOrDefault}");
            }
        }
        /// <summary>
        /// After requesting exit, the remembered distribution mode is reapplied through
        /// SetDistributionMode, which applies its own CanBasic and already-equal checks. When exit
        /// isn't allowed, AgentManager.PushLastState is called instead.
        /// </summary>
        public void ExitFollowMe() {
            if (CanExitFollowMe) {
                ExtendedState.PendingInFollowMe = false;
                AgentManager.ExitFollowMe();
                SetDistributionMode(DistributionModeLastOrDefault);
                LogOk($"ExitFollowMe, Distributionmode = {DistributionModeLastOrDefault}");
            } else {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Compares against the current Extension and records AgentNumberLastOrDefault before
        /// requesting the update; an unchanged extension only logs.
        /// </summary>
        public void SetUserDestination(string extension) {
            if (CanBasic) {
                if (Extension != extension) {
                    LogOk($"SetUserDestination, Extension: {extension}");
                    AgentNumberLastOrDefault = extension;
                    AgentManager.UpdateOwnAgentExtension(extension);
                } else {
                    LogOk($"SetDestination request cancelled. Extension already: {extension}");
                }
            } else {
                LogOk($"Extension not set. Logged in: {ExtendedState.LoggedIn}, Supervising: {IsSpying}, InFollowMe: {ExtendedState.InFollowMe}");
            }
        }

        /// <summary>
        /// Routes messages through Log under this instance's LogId.
        /// </summary>
        private void LogOk(string logMsg) {
            Log.LogOkLowLevel(LogId, logMsg);
        }

        private void LogError(string logMsg) {
            Log.LogErrorLowLevel(LogId, logMsg);
        }

        /// <summary>
        /// ITargetSetter members: the setter id reuses LogId, and ClearTarget has an empty body.
        /// </summary>
        public string TargetSetterId => LogId;

        public void ClearTarget() {}

        public event StateMachineHelpers.TargetEvent TargetSet;
    }
}
