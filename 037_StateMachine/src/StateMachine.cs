/*
 * Holds one agent session's state for the telephony client as properties that raise
 * PropertyChanged. Most setters compare with the stored value and notify only on a real change.
 * ChannelTarget, DestinationTarget and FollowMeOverride instead call UpdateAgentAbilities so the
 * agent's abilities are recomputed. Many read-only members store nothing and forward to Atlas,
 * ExtendedState, the gateKeeper connection or the license profile list on every read.
 * RequestLookup passes its subscriptions straight through to AgentManager, and Disconnect hands
 * off to the gateKeeper.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Timers;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using StateMachine.StateMachineEvents;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Events;
using StateMachine.ReasonCodes;
using StateMachine.StateMachineHelpers;
using Brivevan.Cs.Mod.User;

namespace StateMachine
{
    public partial class StateMachine : INotifyPropertyChanged, StateMachineHelpers.ITargetSetter
    {
        /// <summary>
        /// The formatter is static and shared by every instance; it stays null until
        /// SetStringFormatting is called, and because that setter is an instance method, calling it
        /// on one instance replaces the formatter for all of them.
        /// </summary>
        private static ITargetFormatter staticStringFormatter;

        // StateMachine Generate Events
        public event EventHandler<AgentsChangedEventArgs> AgentChanged;

        public event EventHandler<ChannelsChangedEventArgs> ChannelsChanged;

        public event EventHandler<QueuesChangedEventArgs> QueuesChanged;

        public event EventHandler<SpyAgentsChangedEventArgs> SpyAgentsChanged;

        public event EventHandler<CallbackOfferingEventArgs> OfferingCallback;

        public event EventHandler<StateChangedEventArgs> StateChanged;

        public event EventHandler EndCallRecording;

        public event EventHandler<SubscribedQueuesChangedEventArgs> SubscribedQueuesChanged;

        public event EventHandler<DestinationTargetChangedEventArgs> DestinationTargetChanged;

        public event EventHandler<PerformedActionEventArgs> PerformedAction;

        public event EventHandler <Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Events.LookupEventsArgs> RequestLookup
        {
            // This event has no backing delegate of its own, so handlers are attached to and
            // removed from AgentManager.RequestLookup directly; AgentManager must already be set
            // when someone subscribes.
            add => AgentManager.RequestLookup += value;
            remove => AgentManager.RequestLookup -= value;
        }

        public static ITargetFormatter GetStringFormatting() => staticStringFormatter;

        public void SetStringFormatting(ITargetFormatter stringFormatter) => staticStringFormatter = stringFormatter;

        /// <summary>
        /// Fixed source tag that identifies this class in log output.
        /// </summary>
        private const string LogId = "StateMachine";

        public bool AgentHasFreeSeatingGuestService { get; set; }

        /// <summary>
        /// With the default null name, listeners following the INotifyPropertyChanged convention
        /// treat the event as "all properties changed"; the null-conditional call skips raising
        /// when no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sets and returns if the Statemachine is connected
        /// </summary>
        public bool Connected
        {
            get => connected;
            set
            {
                // Comparing first keeps repeated assignments of the same value from flooding bound
                // listeners with change events; the other notifying setters follow the same
                // pattern.
                if (connected != value)
                {
                    connected = value;
                    OnPropertyChanged("Connected");
                }
            }
        }

        /// <summary>
        /// Sets and returns if the GateKeeper is Logged in
        /// </summary>
        public bool IsLoggedIn
        {
            get => isLoggedIn;
            set
            {
                if (isLoggedIn != value)
                {
                    isLoggedIn = value;
                    OnPropertyChanged("IsLoggedIn");
                }
            }
        }

        /// <summary>
        /// Yields false when CurrentState is null, so no null check is needed before reading it.
        /// </summary>
        public bool IsLoggedInForeign => CurrentState?.InFollowMe ?? false;

        private ObservableCollection<Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.State> ownstate;

        public ObservableCollection<Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.State> State
        {
            get => ownstate;

            set
            {
                // Unlike the other notifying setters, this one notifies on every assignment, even
                // when the same collection instance is assigned again.
                ownstate = value;
                OnPropertyChanged("State");
            }
        }

        public string AgentName
        {
            get
            {
                // The name is fetched lazily and cached: Atlas is queried only while agentName is
                // null or empty. A failed lookup returns the empty value and is retried on the
                // next read, but a cached name is not refreshed when OwnAgentId later changes.
                if (string.IsNullOrEmpty(agentName))
                {
                    Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.AgentData ownAgent = null;
                    if (Atlas.GetAgentFromId(OwnAgentId, out ownAgent))
                    {
                        agentName = ownAgent.Name;
                    }
                }

                return agentName;
            }
        }

        /// <summary>
        /// Sets and returns The name of the current logged user Login. Only LoginName yet.
        /// </summary>
        public string OwnAgentDn
        {
            get => ownAgentDn;
            set
            {
                if (ownAgentDn != value)
                {
                    ownAgentDn = value;
                    OnPropertyChanged("OwnAgentDn");
                }
            }
        }

        public int OwnAgentId
        {
            get => ownAgentId;
            set
            {
                if (ownAgentId != value)
                {
                    ownAgentId = value;
                    OnPropertyChanged("OwnAgentId");
                }
            }
        }

        /// <summary>
        /// Sets and returns The Extesion of the agent when he's login
        /// </summary>
        public string Extension
        {
            get => ext;
            set
            {
                if (ext != value)
                {
                    ext = value;
                    OnPropertyChanged("Extension");
                }
            }
        }

        /// <summary>
        /// Sets and returns if the engagement is able to listen or watch a call
        /// </summary>
        public bool IsSpying
        {
            get => isSpying;
            set
            {
                if (isSpying != value)
                {
                    isSpying = value;
                    OnPropertyChanged("IsSpying");
                }
            }
        }

        /// <summary>
        /// Atlas, ExtendedState and AgentManager are get-only, so they can be assigned only during
        /// construction and stay fixed for the instance's lifetime.
        /// </summary>
        private Atlas Atlas { get; }
        private ExtendedState ExtendedState { get; }
        public global::StateMachine.ReasonCodes.ReasonCodeWindow ReasonCodeWindow { get; set; }
        public global::StateMachine.ReasonCodes.ReasonCodeControl ReasonCodeControl { get; set; }

        private AgentManager AgentManager { get; }

        public Agent.AgentState AgentState
        {
            get => agentState;
            set
            {
                if (agentState != value)
                {
                    agentState = value;
                    OnPropertyChanged("AgentState");
                }
            }
        }

        public Agent.WorkState WorkState
        {
            get => workState;
            set
            {
                if (workState != value)
                {
                    workState = value;
                    OnPropertyChanged("WorkState");
                }
            }
        }

        public string WorkStateReason
        {
            get => workStateReason;
            set
            {
                if (workStateReason != value)
                {
                    workStateReason = value;
                    OnPropertyChanged("WorkStateReason");
                }
            }
        }

        public Agent.DistributionMode DistributionMode
        {
            get => distributionMode;
            set
            {
                if (distributionMode != value)
                {
                    distributionMode = value;
                    OnPropertyChanged("DistributionMode");
                }
            }
        }

        public Agent.AgentScope AgentScope
        {
            get => agentScope;
            set
            {
                if (agentScope != value)
                {
                    agentScope = value;
                    OnPropertyChanged("AgentScope");
                }
            }
        }

        public Agent.QueueScope QueueScope
        {
            get => queueScope;
            set
            {
                if (queueScope != value)
                {
                    queueScope = value;
                    OnPropertyChanged("QueueScope");
                }
            }
        }

        /// <summary>
        /// The feature list is a plain settable list, and changes to it raise no notification.
        /// </summary>
        public List<Agent.ClientFeatures> ClientFeatures { get; set; }
        public event EventHandler PjsipReRegister;
        public bool RequireReasonCodes
        {
            get => requireReasonCodes;
            set
            {
                if (requireReasonCodes != value)
                {
                    requireReasonCodes = value;
                    OnPropertyChanged("RequireReasonCodes");
                }
            }
        }

        public bool HasCallTalking
        {
            get => hasCallTalking;
            set
            {
                if (hasCallTalking != value)
                {
                    hasCallTalking = value;
                    OnPropertyChanged("HasCallTalking");
                }
            }
        }

        private Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.ChannelData channelTarget;
        public Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.ChannelData ChannelTarget
        {
            get => channelTarget;
            set
            {
                // No PropertyChanged is raised here, and UpdateAgentAbilities runs on every
                // assignment, even when the same channel is assigned again.
                channelTarget = value;
                UpdateAgentAbilities();
            }
        }

        private string channelTargetName;
        public string ChannelTargetName
        {
            get => channelTargetName;
            set
            {
                // Notifies on every assignment without comparing to the previous name.
                channelTargetName = value;
                OnPropertyChanged("ChannelTargetName");
            }
        }

        private global::StateMachine.StateMachineHelpers.Target destination;
        private StateMachineHelpers.Target DestinationTarget 
        { 
            get => destination;
            set
            {
                destination = value;
                // Assigning the destination also recomputes abilities, so a change of dial target
                // can enable or disable actions that depend on it.
                UpdateAgentAbilities();
            }
        }

        /// <summary>
        /// Null when no destination is set, because of the null-conditional call.
        /// </summary>
        public string DestinationTargetString => DestinationTarget?.ToString();

        private string destinationTargetName;
        public string DestinationTargetName
        {
            get => destinationTargetName;
            set
            {
                destinationTargetName = value;
                OnPropertyChanged("DestinationTargetName");
            }
        }

        /// <summary>
        /// These lists are rebuilt from Atlas on each read, so callers should hold the result
        /// rather than read the property repeatedly in a loop.
        /// </summary>
        public List<QueueData> Queues => Atlas.GetAllQueues();

        public List<AgentData> Agents => Atlas.GetAllAgents();
        public List<ChannelData> Channels => Atlas.GetAllChannels();
        public CallbackData CallbackData => Atlas.GetCallbackData();
        public bool RequiresQueueReasonCode => ExtendedState.RequiresReasonCodes;
        public bool HasAcceptedCallback => ExtendedState.HandlingCallback;
        public bool HasCallbackOfferring => ExtendedState.CallbackOffering;
        /// <summary>
        /// True while a channel is offered or a call is ringing in; either flag alone is enough.
        /// </summary>
        public bool ChannelOffering => ExtendedState.HasOfferingChannel || ExtendedState.CallRingingIn;
        public Agent.SpyMode SpyMode => ExtendedState.SpyMode;
        public int CurrentChatCount => ExtendedState.NumberOfChats;
        public int MaxChats => ExtendedState.MaxNumberOfChats;
        public bool InFollowMe => ExtendedState.InFollowMe;
        /// <summary>
        /// Falls back to -1 when there is no gateKeeper connection object.
        /// </summary>
        public int ProfileId => gateKeeper?.ProfileId ?? -1;
        /// <summary>
        /// Picks the first voice channel that is Dialing or Talking, in the order GetActiveChannels
        /// returns them. For example, with a paused voice call followed by a talking one, the
        /// talking one is returned; with no match the result is null.
        /// </summary>
        public Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.ChannelData CurrentTalkingCall => GetActiveChannels().FirstOrDefault(c => c.IsVoice && (c.InState(Agent.ChannelState.Dialing) || c.InState(Agent.ChannelState.Talking)));
        /// <summary>
        /// The held call is the first voice channel in the Paused state, or null if there is none.
        /// </summary>
        public Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.ChannelData CurrentHeldCall => GetActiveChannels().FirstOrDefault(c => c.IsVoice && c.InState(Agent.ChannelState.Paused));

        public List<QueueData> MyCurrentQueues { get; set; }  // Gets the queues tht the current logged in agent is assigned too

        /// <summary>
        /// Pending callbacks are grouped by string key, and each queue keeps its delegates in
        /// first-in, first-out order; the concurrent dictionary protects only adding and looking up
        /// keys, not the operations on each inner Queue.
        /// </summary>
        private readonly ConcurrentDictionary<string, Queue<ChannelInfoDelegate>> PendingChannelInfoQueues;
        private readonly ConcurrentDictionary<string, Queue<ChannelHistoryDelegate>> PendingChannelHistoryQueues;
        private readonly ConcurrentDictionary<string,bool> ExtendOfferMap;

        public Agent.DistributionMode DistributionModeLastOrDefault
        {
            get
            {
                // A Contact_Center license forces Enterprise regardless of what was stored; the
                // setter still records the value, so it becomes visible again if that license is
                // absent.
                if (IsContactCenter)
                {
                    return Agent.DistributionMode.Enterprise;
                }
                else
                {
                    return defaultDistributionMode;
                }
            }


            set => defaultDistributionMode = value;
        }


        public int ReasonCodesTimeout
        {
            // Plain wrapper over the stored field with no range check and no change notification.
            get => reasonCodesTimeoutInt;
            set => reasonCodesTimeoutInt = value;
        }


        private DestinationTargetManager DestinationTargetManager;
        private ChannelTargetManager ChannelTargetManager;
        public StateMachineHelpers.StateMachineWarnings StateMachineWarnings { get; set; }
    
        public StateMachineHelpers.CustomChatHelper CustomChatHelper { get; set; }

        public List<StateMachineHelpers.Target> DialedTargets { get; set; }
        public void AddToHistory(global::StateMachine.StateMachineHelpers.Target destinationTarget)
        {
            // Inserting at index 0 keeps the history newest first; duplicates are not removed, and
            // DialedTargets must be initialised before the first call.
            this.DialedTargets.Insert(0, destinationTarget);
            DialedTargetsChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler DialedTargetsChanged;

        private bool showQueueWarning;

        public bool ShowQueueWarning
        {
            get => showQueueWarning;
            set
            {
                if (showQueueWarning != value)
                {
                    // This property stores the value without raising PropertyChanged, so bound
                    // views do not see the change.
                    showQueueWarning = value;
                }
            }
        }

        private Timer abilityTimer;

        private Timer reasonCodeTimeout;

        private GateKeeper gateKeeper;

        /// <summary>
        /// These checks call Contains directly and need LicenseProfiles to be non-null, whereas
        /// LicenseProfile below tolerates a null list.
        /// </summary>
        public bool HasCallAction => LicenseProfiles.Contains(LicenseProfile.Call_Action);
        public bool IsServiceCenter => LicenseProfiles.Contains(LicenseProfile.Service_Center);
        public bool IsContactCenter => LicenseProfiles.Contains(LicenseProfile.Contact_Center);

        public bool IsAttendedConsole => LicenseProfiles.Contains(LicenseProfile.Operator);

        /// <summary>
        /// Call_Action is treated as an add-on, so the first other profile is reported. For
        /// example, [Call_Action, Contact_Center] gives Contact_Center; a list holding only
        /// Call_Action, an empty list or a null list gives default(LicenseProfile).
        /// </summary>
        public LicenseProfile LicenseProfile => LicenseProfiles?.FirstOrDefault(x => x != LicenseProfile.Call_Action) ?? default(LicenseProfile);

        private UserBaseProvider UserBaseProvider { get; set; }

        public string FollowMeOverride
        {
            get => followMeOverride;
            set
            {
                // Abilities are recomputed only when the override actually changes; no
                // PropertyChanged is raised for it.
                if (followMeOverride != value)
                {
                    followMeOverride = value;
                    UpdateAgentAbilities();
                }
            }
        }


        public event EventHandler<BeforeActionEventArgs> BeforeAction;
        public event EventHandler<BeforeLoginEventArgs> BeforeLogin;

        /// Disconnect from GateKeeper
        public void Disconnect()
        {
            // Only forwards the request, so gateKeeper must be set; the Connected property is not
            // changed here.
            this.gateKeeper.Disconnect();
        }
    }
}
