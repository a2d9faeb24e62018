/*
 * Builds the agent state machine and connects it to the gatekeeper connection, its system
 * messages, the shared Atlas and ExtendedState, the AgentManager and the destination and channel
 * target managers. State updates arrive through the ExtendedState.OnStateChanged delegate in
 * StateChangedHandler. That handler stores the state, handles recording end and any accepted
 * callback channel, recomputes agent abilities and then raises StateChanged. Connection loss is
 * remembered, so the next reconnect logs in again. The rest of the file declares shared state:
 * ability flags with their recalculation guards, last-action timestamps and a one-shot reason-code
 * timeout timer.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Timers;
using System.Windows;
using StateMachine.ReasonCodes;
using StateMachine.StateMachineEvents;
using StateMachine.StateMachineHelpers;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Events;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.User;
using Timer = System.Timers.Timer;
using GateKeeper = Brivevan.Cs.Lib.Net.GateKeeper.GateKeeper;

namespace StateMachine {
    public partial class StateMachine : INotifyPropertyChanged, ITargetSetter {
        /// <summary>
        /// The order of setup matters. ExtendedState and Atlas must exist before the AgentManager
        /// that takes them, and the AgentManager must exist before CustomChatHelper reads its
        /// AgentGuid. The controller receives the new instance only at the very end, after every
        /// member is set.
        /// </summary>
        public StateMachine(GateKeeper gateKeeper,
            List<LicenseProfile> licenseProfiles, UserBaseProvider userBaseProvider,
            DestinationTargetManager destinationTargetManager, ChannelTargetManager channelTargetManager,
            IReasonCodeLang reasonCodeLang, IStateMachineMessageLang stateMachineMessageLang,
            Brivevan.Cs.Mod.Operator.IConnectionStatus connectionStatus, IApplicationController controller,
            string customChatUri) {

            this.gateKeeper = gateKeeper;
            this.gateKeeper.ConnectionChanged += OnConnectionChanged;
            // Seeds Connected with the current gatekeeper state; the handler subscribed on the
            // previous line covers later transitions.
            Connected = gateKeeper.Connected;
            LicenseProfiles = licenseProfiles;
            UserBaseProvider = userBaseProvider;
            // Reads UserBaseProvider, so it must come after the assignment above it; a null
            // OwnUser would throw here.
            OwnAgentInfo.Dn = UserBaseProvider.OwnUser.Dn;

            DestinationTargetManager = destinationTargetManager;
            ChannelTargetManager = channelTargetManager;

            Atlas = new Atlas(reasonCodeLang);

            ExtendedState = new ExtendedState();
            // AgentManager gets the same Atlas and ExtendedState instances this class holds, so
            // both sides work on shared objects.
            AgentManager = new AgentManager(Atlas, ExtendedState, gateKeeper);
            AgentManager.AgentManagerErrorEvent += OnAgentManagerErrorEvent;
            AgentManager.QueueSubscriptionsChanged += OnQueueSubsriptionsChanged;
            AgentManager.QueueReasonCodesSet += AgentManager_QueueReasonCodesSet;

            // This is a plain delegate assignment, not an event subscription, so it replaces any
            // handler set earlier instead of adding to it.
            ExtendedState.OnStateChanged = StateChangedHandler;

            // Atlas notifications also use single assigned delegates, each routed to one handler
            // in this class.
            Atlas.OnAgentsChanged = AgentsChangedHandler;
            Atlas.OnChannelsChanged = ChannelsChangedHandler;
            Atlas.OnQueuesChanged = QueuesChangedHandler;
            Atlas.OnSpyAgentsChanged = SpyAgentsChangedHandler;
            Atlas.OnCallbackOffering = CallbackOfferingHandler;

            // The control reports the agent's choice back through the accept and cancel callbacks
            // passed here.
            ReasonCodeControl = new ReasonCodeControl(reasonCodeLang, OnReasonCodeAccepted, OnReasonCodeCancelled);
            // ReasonCodeWindow is only created outside contact-center mode and stays null
            // otherwise; OnConnectionChanged checks the same flag before using it.
            if (!IsContactCenter) {
                ReasonCodeWindow = new ReasonCodeWindow(reasonCodeLang, ReasonCodeControl);
            }

            // The handler is attached before the same SystemMessages object is passed to
            // StateMachineWarnings, which receives it as well.
            var systemMessages = gateKeeper.SystemMessages;
            systemMessages.SystemMessageEvent += SystemMessageRecieved;
            StateMachineWarnings = new StateMachineWarnings(this, systemMessages, connectionStatus, controller, stateMachineMessageLang);

            // Registers this instance as an ITargetSetter, the interface it implements.
            destinationTargetManager.RegisterTargetSetter(this);
            CustomChatHelper = new CustomChatHelper(this, customChatUri, AgentManager.AgentGuid);

            // Both listeners receive the setter and the new target; see UpdateDestinationTarget
            // and UpdateChannelTarget.
            destinationTargetManager.RegisterListner(UpdateDestinationTarget);
            channelTargetManager.RegisterListner(UpdateChannelTarget);

            // Keyed, thread-safe maps of pending delegate queues, one queue per string key; each
            // inner Queue itself is not a concurrent collection.
            PendingChannelInfoQueues = new ConcurrentDictionary<string, Queue<ChannelInfoDelegate>>();
            PendingChannelHistoryQueues = new ConcurrentDictionary<string, Queue<ChannelHistoryDelegate>>();


            ExtendOfferMap = new ConcurrentDictionary<string, bool>();

            DialedTargets = new List<Target>();
            MyCurrentQueues = new List<QueueData>();

            // Only creates and wires the ability timer; it is not started here.
            InitAbilityTimer();
            controller.newStatemachine = this;
        }

        /// <summary>
        /// Any notice that queue reason codes were set cancels a running reason-code timeout; with
        /// no timer active it does nothing.
        /// </summary>
        private void AgentManager_QueueReasonCodesSet(object sender, EventArgs e) {
            if (reasonCodeTimeout != null) {
                StopReasonCodeTimeoutTimer();
            }
        }

        /// <summary>
        /// One-shot 500 ms timer: with AutoReset false, each Start yields at most one Elapsed call
        /// to OnAbilityTimerElapsed.
        /// </summary>
        private void InitAbilityTimer() {
            abilityTimer = new Timer {
                Interval = 500,
                AutoReset = false
            };

            abilityTimer.Elapsed += OnAbilityTimerElapsed;
        }

        /// <summary>
        /// Creates a fresh one-shot timer on every call, with the interval taken from
        /// reasonCodesTimeoutInt in seconds; for example, 30 gives 30000 ms before
        /// OnReasonCodeTimeoutElapsed runs once.
        /// </summary>
        private void StartReasonCodeTimeoutTimer() {
            reasonCodeTimeout = new Timer {
                Interval = reasonCodesTimeoutInt * 1000,
                AutoReset = false
            };

            reasonCodeTimeout.Elapsed += OnReasonCodeTimeoutElapsed;
            reasonCodeTimeout.Start();
        }

        /// <summary>
        /// Stops the timer, detaches the handler and clears the field, so later null checks such as
        /// the one in AgentManager_QueueReasonCodesSet see no pending timeout. Calling it with no
        /// timer is a no-op.
        /// </summary>
        private void StopReasonCodeTimeoutTimer() {
            if (reasonCodeTimeout != null) {
                reasonCodeTimeout.Stop();
                reasonCodeTimeout.Elapsed -= OnReasonCodeTimeoutElapsed;
                reasonCodeTimeout = null;
            }
        }

        /// <summary>
        /// Only ERROR messages are handled, and only the two reason-code messages below; any other
        /// text or type is ignored.
        /// </summary>
        private void SystemMessageRecieved(object sender, SystemMessageEventArgs e) {
            if (e.MessageType == SystemMessage.MessageType.ERROR) {
                switch (e.Message) {
                    case "reason_codes_state":
                        // Flags the agent-state reason codes as invalid; nothing in this method
                        // resets the flag.
                        InvalidStateReasonCodes = true;
                        break;
                    case "reason_codes_queues":
                        // e.List carries queue ids here; each one has its reason codes invalidated
                        // in Atlas, and an empty list changes nothing.
                        foreach (string queueId in e.List) {
                            Atlas.InvalidateReasonCodes(queueId);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Connected mirrors the gatekeeper on every change. On reconnect, login is repeated only
        /// if a loss was recorded earlier, so the first connection does not trigger it. Re-login
        /// uses AgentWorkStateLostOrDefault and DistributionModeLastOrDefault.
        /// </summary>
        private void OnConnectionChanged(object sender, EventArgs e) {
            Connected = gateKeeper.Connected;
            if (gateKeeper.Connected) {
                if (conncetionlost) {
                    this.SafeLogin(AgentWorkStateLostOrDefault, DistributionModeLastOrDefault);
                }
                // Cleared on every connect, so one loss causes at most one re-login.
                conncetionlost = false;
            } else {
                conncetionlost = true;
                // On disconnect, the reason-code prompt is hidden through the window in
                // non-contact-center mode. Otherwise the pending requirement and prompt flags are
                // cleared.
                if (!IsContactCenter) {
                    ReasonCodeWindow.HideReasonCodes();
                } else {
                    RequireReasonCodes = false;
                    promptingReasonCodes = false;
                }
            }
        }

        /// <summary>
        /// The target is stored and DestinationTargetChanged is raised before the name is updated,
        /// so handlers of that event still see the previous DestinationTargetName. Abilities are
        /// then recomputed for the new target.
        /// </summary>
        private void UpdateDestinationTarget(ITargetSetter setter, Target target) {
            DestinationTarget = target;
            DestinationTargetChanged?.Invoke(this, new DestinationTargetChangedEventArgs(target));

            // A null target yields a null Type and falls to default, giving "". A Queue target
            // whose Queue is null also gives "". The Extension case assigns the string as-is, so
            // it can be null.
            switch (target?.Type) {
                case TargetType.Agent:
                    DestinationTargetName = target.Agent?.Name ?? "";
                    break;
                case TargetType.User:
                    DestinationTargetName = target.User?.Dn ?? "";
                    break;
                case TargetType.Queue:
                    DestinationTargetName = target.Queue?.Name ?? "";
                    break;
                case TargetType.Extension:
                    DestinationTargetName = target.Extension;
                    break;
                default:
                    DestinationTargetName = "";
                    break;
            }

            UpdateAgentAbilities();
        }

        /// <summary>
        /// Only a Channel-type target sets ChannelTarget; any other type, or a null target, clears
        /// both the channel and its name.
        /// </summary>
        private void UpdateChannelTarget(ITargetSetter setter, Target target) {
            if (target?.Type == TargetType.Channel) {
                ChannelTarget = target.Channel;
                ChannelTargetName = ChannelTarget?.Name ?? "";
                return;
            }

            ChannelTarget = null;
            ChannelTargetName = "";
        }

        private bool connected = false;
        private bool isLoggedIn = false;

        public State CurrentState { get; set; } = new State();

        public bool ResetActiveCallsTimer { get; set; } = true;

        private string agentName = string.Empty;
        private string ownAgentDn = string.Empty;
        private int ownAgentId = -1;
        private string ext = string.Empty;
        private bool isSpying = false;

        private AgentState agentState = AgentState.NOT_READY;
        private WorkState workState = WorkState.NEUTRAL;
        private string workStateReason = string.Empty;
        private DistributionMode distributionMode = DistributionMode.SIMULTANEOUS;
        private AgentScope agentScope = AgentScope.ALL;
        private QueueScope queueScope = QueueScope.ALL;
        /// <summary>
        /// These remembered values keep their NONE, UNKNOWN or empty defaults until assigned
        /// elsewhere.
        /// </summary>
        private AgentScope AgentScopeLastOrDefault { get; set; } = AgentScope.NONE;
        private QueueScope QueueScopeLastOrDefault { get; set; } = QueueScope.NONE;
        /// <summary>
        /// Passed to SafeLogin when a lost connection comes back.
        /// </summary>
        private WorkState AgentWorkStateLostOrDefault { get; set; } = WorkState.UNKNOWN;
        private string AgentNumberLastOrDefault { get; set; } = "";
        /// <summary>
        /// Timeout in seconds; StartReasonCodeTimeoutTimer multiplies it by 1000 for the timer
        /// interval.
        /// </summary>
        private int reasonCodesTimeoutInt = 0;
        private DistributionMode defaultDistributionMode = DistributionMode.REPEAT_LEAST;
        /// <summary>
        /// Default list of six client features.
        /// </summary>
        private List<ClientFeatures> ClientFeaturesLastOrDefault { get; set; } = new List<ClientFeatures> {Agent.ClientFeatures.USE_AGENT_URL,
                                                                                                           Agent.ClientFeatures.USE_WORK_STATES,
                                                                                                           Agent.ClientFeatures.WORK_STATE_NEUTRAL,
                                                                                                           Agent.ClientFeatures.WORK_STATE_READY,
                                                                                                           Agent.ClientFeatures.WORK_STATE_AUX,
                                                                                                           Agent.ClientFeatures.DOTNET_AGENT};
        private bool requireReasonCodes = false;

        private bool hasCallTalking = false;
        public Impersonate Impersonating { get; set; } = null;
        public bool IsRecording = false;

        private List<LicenseProfile> LicenseProfiles { get; set; } = new List<LicenseProfile>();
        private ChannelData ReasonCodeChannel { get; set; } = null;

        public bool InvalidStateReasonCodes { get; set; } = false;
        private bool promptingReasonCodes = false;
        private string followMeOverride = "";

        private bool conncetionlost = false;
        /// <summary>
        /// Declared volatile, so reads and writes from different threads see the latest value.
        /// </summary>
        private volatile int pendingCalculations = 0;

        /// <summary>
        /// Each recalculated ability below follows the same pattern: a cached flag, a volatile
        /// recalc-pending flag and an AutoResetEvent that starts unsignaled.
        /// </summary>
        private bool canAnswer = false;
        private volatile bool recalcCanAnswerPending = false;
        private readonly AutoResetEvent canAnswer_ARE = new AutoResetEvent(false);

        private bool canAnswerCC = false;
        private volatile bool recalcCanAnswerCCPending = false;
        private readonly AutoResetEvent canAnswerCC_ARE = new AutoResetEvent(false);

        private bool canEnd = false;
        private volatile bool recalcCanEndPending = false;
        private readonly AutoResetEvent canEnd_ARE = new AutoResetEvent(false);

        private bool canDial = false;
        private volatile bool recalcCanDialPending = false;
        private readonly AutoResetEvent canDial_ARE = new AutoResetEvent(false);

        private bool canHold = false;
        private volatile bool recalcHoldPending = false;
        private readonly AutoResetEvent canHold_ARE = new AutoResetEvent(false);

        private bool canResume = false;
        private volatile bool recalcResumePending = false;
        private readonly AutoResetEvent canResume_ARE = new AutoResetEvent(false);

        private bool canPark = false;
        private volatile bool recalcCanParkPending = false;
        private readonly AutoResetEvent canPark_ARE = new AutoResetEvent(false);

        private bool canWithdraw = false;
        private volatile bool recalcCanWithdrawPending = false;
        private readonly AutoResetEvent canWithdraw_ARE = new AutoResetEvent(false);

        private bool canRetrieve = false;
        private volatile bool recalcCanRetrievePending = false;
        private readonly AutoResetEvent canRetrieve_ARE = new AutoResetEvent(false);

        private bool canTransferUnattended = false;
        private volatile bool recalcCanTransferPending = false;
        private readonly AutoResetEvent canTransfer_ARE = new AutoResetEvent(false);

        private bool canTransferAttended = false;
        private volatile bool recalcCanBridgePending = false;
        private readonly AutoResetEvent canBridge_ARE = new AutoResetEvent(false);

        private bool canToggle = false;
        private volatile bool recalcCanTogglePending = false;
        private readonly AutoResetEvent canToogle_ARE = new AutoResetEvent(false);

        /// <summary>
        /// Some abilities, such as this one, only have a cached flag and no pending flag or event
        /// here.
        /// </summary>
        private bool canCloseChat = false;

        private bool canCallbackListen = false;
        private volatile bool recalcCanCallbackListenPending = false;
        private readonly AutoResetEvent cnCallbackListen_ARE = new AutoResetEvent(false);

        private bool canCallbackListenEnd = false;

        private bool canDialCallback = false;
        private volatile bool recalcCanDialCallbackPending = false;
        private readonly AutoResetEvent canDialCallback_ARE = new AutoResetEvent(false);

        private bool canRedirectCallback = false;

        private bool canFinishCallback = false;

        private bool canExtendOffer = false;

        private bool canTransferMailToAgent = false;
        private bool canTransferToVoicemail = false;

        private bool canCamp = false;
        private volatile bool recalcCanCampPending = false;
        private readonly AutoResetEvent canCamp_ARE = new AutoResetEvent(false);

        private bool canEnterFollowMe = false;
        private volatile bool recalcCanFollowMePending = false;
        private readonly AutoResetEvent canFollowMe_ARE = new AutoResetEvent(false);

        private bool canExitFollowMe = false;

        private bool canExtendWrapup = false;
        private bool canSkipWrapup = false;

        private bool canDtmf = false;

        private bool canOpenSupervisor = false;
        private bool canToggleClientBusy = false;

        private bool canCreateDialout = false;

        /// <summary>
        /// Every last-action time starts at DateTime.MinValue, so the time elapsed since it is
        /// larger than any interval until the action is first recorded.
        /// </summary>
        private DateTime lastAnswerTime = DateTime.MinValue;
        private DateTime lastDialTime = DateTime.MinValue;
        private DateTime lastDialExtension = DateTime.MinValue;
        private DateTime lastDialAgentTime = DateTime.MinValue;
        private DateTime lastDialQueueTime = DateTime.MinValue;
        private DateTime lastDialCallbackTime = DateTime.MinValue;
        private DateTime lastEndTime = DateTime.MinValue;
        private DateTime lastEndSpyTime = DateTime.MinValue;
        private DateTime lastTransferAttendedTime = DateTime.MinValue;
        private DateTime lastExtendOfferTime = DateTime.MinValue;
        private DateTime lastTransferUnattendedTime = DateTime.MinValue;
        private DateTime lastTransferToAgentTime = DateTime.MinValue;
        private DateTime lastTransferToQueueTime = DateTime.MinValue;
        private DateTime lastTransferChatToAgentTime = DateTime.MinValue;
        private DateTime lastTransferChatToQueueTime = DateTime.MinValue;
        private DateTime lastTransferToVoicemail = DateTime.MinValue;
        private DateTime lastHoldTime = DateTime.MinValue;
        private DateTime lastResumeHoldTime = DateTime.MinValue;
        private DateTime lastParkTime = DateTime.MinValue;
        private DateTime lastWithdraw = DateTime.MinValue;
        private DateTime lastResumeParkTime = DateTime.MinValue;
        private DateTime lastLinkSpyTime = DateTime.MinValue;
        private DateTime lastSetSpyModeTime = DateTime.MinValue;
        private DateTime lastCampTime = DateTime.MinValue;
        private DateTime lastRedirectTime = DateTime.MinValue;
        private DateTime lastToggleTime = DateTime.MinValue;
        private DateTime lastAnswerChatTime = DateTime.MinValue;
        private DateTime lastOpenlineEnableTime = DateTime.MinValue;
        private DateTime lastOpenLineDisableTime = DateTime.MinValue;
        private DateTime lastActiveLineOpenTime = DateTime.MinValue;
        private DateTime lastActiveLineCloseTime = DateTime.MinValue;
        private DateTime lastEndChat = DateTime.MinValue;
        private DateTime lastCloseChat = DateTime.MinValue;

        /// <summary>
        /// DTMF has an AutoResetEvent but no recalc-pending flag among these fields.
        /// </summary>
        private readonly AutoResetEvent canDtmf_ARE = new AutoResetEvent(false);

        private DateTime lastDtmfTime = DateTime.MinValue;

        private DateTime lastSetNote = DateTime.MinValue;

        private DateTime lastCallbackAcceptTime = DateTime.MinValue;
        private DateTime lastCallbackListenTime = DateTime.MinValue;
        private DateTime lastCallbackListenEndTime = DateTime.MinValue;
        private DateTime lastCallbackFinishTime = DateTime.MinValue;
        private DateTime lastPostponeTime = DateTime.MinValue;
        private DateTime lastResolvedTime = DateTime.MinValue;
        private DateTime lastChannelResolvedTime = DateTime.MinValue;

        private DateTime lastSecretaryDialoutTime = DateTime.MinValue;
        private DateTime lastDialoutRemoveTime = DateTime.MinValue;
        private DateTime lastBulkDialoutRemoveTime = DateTime.MinValue;

        private DateTime lastMarkAsSpamTime = DateTime.MinValue;

        private DateTime lastMailPostponeTime = DateTime.MinValue;
        private DateTime lastMailQueueTransferTime = DateTime.MinValue;
        private DateTime lastMailAgentTransferTime = DateTime.MinValue;

        private DateTime lastCallRecordingStartedTime = DateTime.MinValue;
        private DateTime lastCallRecordingEndedTime = DateTime.MinValue;

        /// <summary>
        /// AcceptedCallbackChannel is tracked and cleared by StateChangedHandler;
        /// lastAcceptedCallbackChannel is not touched in this file.
        /// </summary>
        public ChannelData AcceptedCallbackChannel = null;
        public ChannelData lastAcceptedCallbackChannel = null;

        public event EventHandler Unavailable;

        /// <summary>
        /// Steps run in a fixed order: store and apply the state, raise Unavailable, queue reason
        /// codes, maybe end recording, update the accepted callback channel, recompute abilities,
        /// then raise StateChanged.
        /// </summary>
        private void StateChangedHandler(State state) {
            CurrentState = state;
            UpdateState(state);

            // Raised on every state update whose agent state is UNAVAILABLE, not only on the
            // change into it.
            if (state.AgentState == AgentState.UNAVAILABLE) {
                Unavailable?.Invoke(this, EventArgs.Empty);
            }

            if (RequiresQueueReasonCode) {
                // Reason codes are queued with an Unknown purpose and an empty string whenever
                // RequiresQueueReasonCode holds.
                QueueReasonCodes(ReasonCodeControl.ReasonCodeFor.Unknown, "");
            }

            if (IsRecording) {
                // Recording ends only in WRAPUP or READY and only when no channel is still active;
                // otherwise IsRecording is left as is here.
                if (state.InAgentState(AgentState.WRAPUP) || state.InAgentState(AgentState.READY)) {
                    if (!HasActiveChannel) {
                        EndCallRecording?.Invoke(this, EventArgs.Empty);
                    }
                }
            }

            // While a callback is handled and the call is talking, listeners get a Removed event
            // carrying only the ZyTag and the reference is cleared. While it is handled but not
            // yet talking, the channel is shown as DIALING.
            if (AcceptedCallbackChannel != null) {
                if (ExtendedState.HandlingCallback) {
                    if (ExtendedState.CallTalking) {
                        string zyTag = AcceptedCallbackChannel?.ZyTag ?? "";
                        AcceptedCallbackChannel = null;
                        ChannelsChanged?.Invoke(this, new ChannelsChangedEventArgs(ChannelEventType.Removed, new List<ChannelData> { new ChannelData { ZyTag = zyTag } }));
                    } else {
                        AcceptedCallbackChannel.State = ChannelState.DIALING;
                        ChannelsChanged?.Invoke(this, new ChannelsChangedEventArgs(ChannelEventType.Updated, new List<ChannelData> { AcceptedCallbackChannel }));
                    }
                } else {
                    // When no callback is handled, a Removed event is sent only if the ZyTag is no
                    // longer known to GetChannel. The reference is cleared either way, unless the
                    // ZyTag is empty, in which case it is kept.
                    string zyTag = AcceptedCallbackChannel?.ZyTag ?? "";
                    if (!string.IsNullOrEmpty(zyTag)) {
                        if (!GetChannel(zyTag, out ChannelData channel)) {
                            ChannelsChanged?.Invoke(this, new ChannelsChangedEventArgs(ChannelEventType.Removed, new List<ChannelData> { new ChannelData { ZyTag = zyTag } }));
                        }
                        AcceptedCallbackChannel = null;
                    }
                }

                // The playback time is recorded only inside this block, so a playing callback
                // message is ignored once no accepted channel was held at entry.
                if (state.CallbackMessagePlaying) {
                    ExtendedState.LastMessagePlayedAt = DateTime.Now;
                }
            }

            // Abilities are recomputed before StateChanged is raised to listeners.
            UpdateAgentAbilities();
            NotifyStateChanged(state);
        }

        private void NotifyStateChanged(State state) {
            StateChanged?.Invoke(this, new StateChangedEventArgs(state));
        }

        /// <summary>
        /// An agent list change recomputes abilities before forwarding the same event type and list
        /// as AgentChanged.
        /// </summary>
        private void AgentsChangedHandler(AgentEventType eventType, List<AgentData> agents) {
            UpdateAgentAbilities();
            NotifyAgentsChanged(eventType, agents);
        }

        private void NotifyAgentsChanged(AgentEventType eventType, List<AgentData> agents) {
            AgentChanged?.Invoke(this, new AgentsChangedEventArgs(eventType, agents));
        }
    }
}
