/*
 * Defines the contact-centre service object and the value sets that other code compares against,
 * such as Agent.AgentState.Offline in the event handler. Agent is a Service whose ServiceName is
 * "contactcenter". Its constructor hands the same gatekeeper to the base class and to the
 * AgentGet, AgentSet and AgentEvent helpers it exposes, and it builds a SpyAgentEvent without one.
 * The nested enums hold the agent, channel, queue, scope, work and status vocabularies. Many
 * members are aliases that share another member's value, so different spellings of one state
 * collapse to a single value and compare equal.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Events;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent
{
    /// <summary>
    /// Agent declares no methods of its own; callers work through the four sub-objects and use the
    /// nested enums as shared value sets.
    /// </summary>
    public class Agent : Service
    {
        #region constants
        /// <summary>
        /// Overrides the base Service member with a fixed string, so every Agent instance reports
        /// the same name.
        /// </summary>
        protected override string ServiceName => "contactcenter";
        #endregion
        #region properties
        /// <summary>
        /// All four properties have private setters and are assigned only in the constructor, so
        /// each keeps pointing at the same object for the life of the Agent.
        /// </summary>
        public AgentGet Get { get; private set; }
        public AgentSet Set { get; private set; }
        public AgentEvent AgentEvents { get; private set; }
        public SpyAgentEvent SpyAgentEvents { get; private set; }
        #endregion
        #region constructor  
        /// <summary>
        /// The gatekeeper goes to the Service base and to Get, Set and AgentEvents, so all three
        /// share one gatekeeper instance; SpyAgentEvents is built without one.
        /// </summary>
        public Agent(global::Brivevan.Cs.Lib.Net.GateKeeper.GateKeeper gatekeeper) : base(gatekeeper)
        {
            Get = new AgentGet(gatekeeper);
            Set = new AgentSet(gatekeeper);
            AgentEvents = new AgentEvent(gatekeeper);
            SpyAgentEvents = new SpyAgentEvent();
        }
        #endregion
        #region internal types
        /// <summary>
        /// In a C# enum, a member with no explicit value takes the previous value plus one, so
        /// these run 0 to 23 in declaration order: Unknown is 0, NOT_ESTABLISHED is 10 and
        /// ChangingChannel is 23. NotEstablished is an alias, so it is also 10 and equals
        /// NOT_ESTABLISHED.
        /// </summary>
        public enum ActiveLineState
        {
            Unknown,
            Inactive,
            Trying,
            Ringing,
            Active,
            Bridged,
            Parked,
            ClosePending,
            Closing,
            DISABLED,
            NOT_ESTABLISHED,
            BEING_ESTABLISHED_BY_ANY,
            BEING_ESTABLISHED_BY_SELF,
            ESTABLISHED_BY_ANY,
            ESTABLISHED_BY_SELF,
            ESTABLISHED_BY_UNKNOWN,
            WAITING_CALL_END_FOR_ALL,
            WAITING_CALL_END_FOR_SELF,
            // names the switch views (054) use
            Talking,
            Muted,
            Listening,
            Hold,
            ChangingState,
            ChangingChannel,
            NotEstablished = NOT_ESTABLISHED
        }
        /// <summary>
        /// Here None is a distinct value, 9, and not an alias of Unknown (0), so a device that was
        /// never set and an explicit "no device" differ.
        /// </summary>
        public enum AgentDevice
        {
            Unknown,
            BroadTouch,
            BroadWorks,
            InternalBroadWorks,
            InternalBrivevanMediaServer,
            Cisco,
            Lync,
            Mobile,
            SIP,
            None
        }
        /// <summary>
        /// None and NONE alias Unknown (0), and ALL aliases All (1). Aliased names share one value,
        /// so converting a value back to text may give any of its names; compare enum values, not
        /// their strings.
        /// </summary>
        public enum AgentScope
        {
            Unknown,
            All,
            SameQueues,
            SameQueueLoggedIn,
            LoggedIn,
            ALL = All,
            None = Unknown,
            NONE = Unknown
        }
        /// <summary>
        /// The unaliased members count 0 to 36 in order: WrapUp is 3, Busy 5, On 22, LoggedIn 23,
        /// TALKING 26, onhold 31 and unreachable 36. The aliases fold other spellings onto them.
        /// Available is Idle (1), and the four wrap-up spellings plus LoggedInWrapUp are all WrapUp
        /// (3). LoggedInBusy is Busy (5), so neither LoggedIn... alias equals LoggedIn (23).
        /// </summary>
        public enum AgentState
        {
            Unknown,
            Idle,
            Unavailable,
            WrapUp,
            Active,
            Busy,
            Offline,
            NotReady,
            Ready,
            InWork,
            Logout,
            Releasing,
            RequestReady,
            Transitioning,
            Break,
            LoggedOut,
            Free,
            InCall,
            Ringing,
            Virtual,
            CallNotReady,
            CallReady,
            On,
            // names the switch views (054) use
            LoggedIn,
            LoggedInQueuesStandby,
            Vowork,
            TALKING,
            DIRECT_TALKING,
            NACW,
            Redirected,
            OutboundBusy,
            onhold,
            concluding,
            end,
            selected,
            inbound,
            unreachable,
            Available = Idle,
            Wrapup = WrapUp,
            wrapUp = WrapUp,
            LoggedInWrapUp = WrapUp,
            LoggedInBusy = Busy,
            NOT_READY = NotReady,
            READY = Ready,
            UNAVAILABLE = Unavailable,
            WRAPUP = WrapUp,
            // names the switch plug-in (038) uses
            active = Active,
            busy = Busy,
            ready = Ready,
            talking = TALKING,
            hold = onhold
        }
        /// <summary>
        /// Unlike the scope enums, None here is its own value (5) and not an alias of Unknown.
        /// </summary>
        public enum ChannelResult
        {
            Unknown,
            Success,
            Busy,
            NoAnswer,
            None,
            Other,
            Nonexistent,
            Failed
        }
        /// <summary>
        /// The base members count 0 to 46: Queued 1, Transferring 5, Spying 11, Camped 14, Transfer
        /// 35, Wrapup 44 and Opened 46.
        /// </summary>
        public enum ChannelState
        {
            Unknown,
            Queued,
            OutboundDialingAgent,
            TransferringToAgent,
            TransferringAutomaticCallDistribution,
            Transferring,
            Alerting,
            Announcing,
            Ringing,
            Accepted,
            Handling,
            Spying,
            Held,
            Parked,
            Camped,
            Transient,
            Handled,
            Offering,
            Removed,
            Controlling,
            Dialing,
            Destroyed,
            Engaged,
            HandlingMail,
            Invalid,
            Offered,
            PreEstablished,
            Paused,
            Preview,
            PreviewCall,
            Redirecting,
            StatusWindow,
            StatusWindowDisabled,
            StatusWindowlRestricted,
            Talking,
            Transfer,
            TransferHeld,
            TransferringAcw,
            TransferringBusy,
            Completed,
            Connected,
            Departed,
            Ready,
            Recording,
            // names the switch views (054) use
            Wrapup,
            Reoffered,
            Opened,
            /// <summary>
            /// Each alias lands on an existing state: INQUEUE is Queued (1), SPY_CALL is Spying
            /// (11), and CAMPING and Camp are Camped (14). Transfer (35) stays a separate state
            /// from Transferring (5), which TRANSFERRING aliases.
            /// </summary>
            onHold = Held,
            Redirect = Redirecting,
            TRANSFERRING = Transferring,
            PARKED = Parked,
            CAMPING = Camped,
            ALERTING = Alerting,
            DIALING = Dialing,
            ENGAGED = Engaged,
            INQUEUE = Queued,
            PREESTBL = PreEstablished,
            RINGING = Ringing,
            SPY_CALL = Spying,
            Camp = Camped,
            Park = Parked
        }
        /// <summary>
        /// chat and email alias Chat (3) and Email (4). Xmpp is 7 here but 2 in ChatType, so
        /// mapping between the two enums must go by name, not by an integer cast.
        /// </summary>
        public enum ChannelType
        {
            Unknown,
            Asterisk,
            Callback,
            Chat,
            Email,
            Social,
            Broadworks,
            Xmpp,
            CustomChat,
            // names the switch views (054) use
            ivr,
            inbound,
            outbound,
            incomingchat,
            outgoingchat,
            chat = Chat,
            email = Email
        }
        public enum ChatType
        {
            Unknown,
            LyncChat,
            Xmpp,
            CustomChat
        }
        /// <summary>
        /// CallRecording is a second name for BusyReasonRecording (2), not a new reason.
        /// </summary>
        public enum ClientBusyReason
        {
            Unknown,
            BusyReasonSupervisor,
            BusyReasonRecording,
            ReceiveMoreChats,
            CallRecording = BusyReasonRecording
        }
        /// <summary>
        /// XmppChat aliases Xmpp (4). The upper-case feature names continue the count, from
        /// USE_AGENT_URL at 8 to DOTNET_AGENT at 13.
        /// </summary>
        public enum ClientFeatures
        {
            Unknown,
            Reasoncodes,
            Callbacks,
            LyncChat,
            Xmpp,
            Mail,
            Social,
            CustomChat,
            USE_AGENT_URL,
            USE_WORK_STATES,
            WORK_STATE_NEUTRAL,
            WORK_STATE_READY,
            WORK_STATE_AUX,
            DOTNET_AGENT,
            XmppChat = Xmpp
        }
        /// <summary>
        /// Automatic (1) can be reached as Automatic, Desktop_auto, automatic or Automated, and
        /// Manual (2) as Manual, Desktop_manual or manual. REPEAT_LEAST and SIMULTANEOUS alias 5
        /// and 6.
        /// </summary>
        public enum DistributionMode
        {
            Unknown,
            Automatic,
            Manual,
            Closed,
            Enterprise,
            RepeatLeast,
            Simultaneous,
            Poll,
            CallCenter,
            ServiceCenter,
            REPEAT_LEAST = RepeatLeast,
            SIMULTANEOUS = Simultaneous,
            // names the switch views (054) use
            Desktop_auto = Automatic,
            Desktop_manual = Manual,
            // names the switch plug-in (038) uses
            automatic = Automatic,
            manual = Manual,
            Automated = Automatic
        }
        /// <summary>
        /// Several failure names fold together. TRANSFER_NOANSWER, TRANSFER_UNSUCCESSFUL_NO_ANSWER
        /// and TransferTimeoutError all equal TransferFailedTimeout (15), so a no-answer and a
        /// timeout are the same value. TRANSFER_FAILED maps to the generic TransferFailed (10), not
        /// to any specific failure.
        /// </summary>
        public enum HistoricalState
        {
            Unknown,
            New,
            Removed,
            Camped,
            CampFailed,
            CampReturned,
            CampSuccess,
            CampTimedOut,
            CampWithdrawn,
            Transferring,
            TransferFailed,
            TransferFailedBusy,
            TransferFailedCongestion,
            TransferFailedNonExistent,
            TransferFailedUnavailable,
            TransferFailedTimeout,
            TransferFailedDoNotDisturb,
            TransferSuccess,
            TransferWithdrawn,
            ParkRetrieved,
            MovedQueue,
            Forwarded,
            CampCancelledByTransferer,
            CampTransferConnectionError,
            CampTransferError,
            TransferCancelledByTransferer,
            TransferTransferConnectionError,
            TransferTransferError,
            Connected,
            Ringing,
            Transferred,
            // names the switch views (054) use
            ForwardedToQueue,
            TRANSFER_SOURCE,
            REVERT_ORIGINAL_CALLER,
            TRANSFER_UNSUCCESSFUL_NOT_ALLOWED,
            NEW = New,
            TRANSFER_FAILED = TransferFailed,
            TRANSFER_CANCEL = TransferCancelledByTransferer,
            TRANSFER_BUSY = TransferFailedBusy,
            TRANSFER_CONGESTION = TransferFailedCongestion,
            TRANSFER_NOANSWER = TransferFailedTimeout,
            TRANSFER_UNAVAILABLE = TransferFailedUnavailable,
            TRANSFER_NOSUCHCHANNEL = TransferFailedNonExistent,
            TRANSFER_DND = TransferFailedDoNotDisturb,
            TRANSFER_SUCCES = TransferSuccess,
            TRANSFER_SUCCESSFUL = TransferSuccess,
            TRANSFER_WITHDRAWN = TransferWithdrawn,
            TRANSFER_ERROR = TransferTransferError,
            TRANSFER_UNSUCCESSFUL_BUSY = TransferFailedBusy,
            TRANSFER_UNSUCCESSFUL_NO_ANSWER = TransferFailedTimeout,
            TRANSFER_UNSUCCESSFUL_NUMBER_TEMPORARILY_UNAVAILABLE = TransferFailedUnavailable,
            TRANSFER_UNSUCCESSFUL_INVALID_NUMBER = TransferFailedNonExistent,
            SECRETARY_SUCCESSFUL = CampSuccess,
            SECRETARY_NO_SERVICE = CampFailed,
            SECRETARY_CAMPING_RETURNED = CampReturned,
            SECRETARY_CAMPING_ERROR = CampTransferError,
            SECRETARY_CAMPING_WITHDRAWN = CampWithdrawn,
            CampSucceeded = CampSuccess,
            CampTimeoutError = CampTimedOut,
            TransferSucceeded = TransferSuccess,
            TransferTimeoutError = TransferFailedTimeout
        }
        /// <summary>
        /// As in AgentScope, None and NONE equal Unknown (0), which is also the default value, so a
        /// field of this type that was never set reads as None.
        /// </summary>
        public enum QueueScope
        {
            Unknown,
            All,
            MyCurrentQueues,
            MyQueues,
            MyQueueMembership,
            Subscribed,
            ALL = All,
            None = Unknown,
            NONE = Unknown
        }
        /// <summary>
        /// Phone aliases Voice (1) and Email aliases Mail (3); Inbound (5) is a separate value.
        /// </summary>
        public enum QueueType
        {
            Unknown,
            Voice,
            Chat,
            Mail,
            Social,
            Inbound,
            // names the switch views (054) use
            Phone = Voice,
            Email = Mail
        }
        public enum SocialType
        {
            Unknown,
            Facebook,
            Twitter,
            LinkedIn
        }
        /// <summary>
        /// This enum has no aliases, and Include (5) has no counterpart in AgentScope.
        /// </summary>
        public enum SpyAgentScope
        {
            Unknown,
            All,
            SameQueues,
            SameQueuesLoggedIn,
            LoggedIn,
            Include
        }
        /// <summary>
        /// None and NONE equal Unknown (0), which is the default of an uninitialised SpyMode, so an
        /// unset mode reads as no spying rather than Listen.
        /// </summary>
        public enum SpyMode
        {
            Unknown,
            Listen,
            Whisper,
            Barge,
            None = Unknown,
            NONE = Unknown
        }
        /// <summary>
        /// The members count 0 to 11 up to Activity. None then aliases Unknown (0), so AgentDesktop
        /// and Presence are given Activity + 1 and + 2 (12 and 13). Without those offsets they
        /// would take 1 and 2 after None and collide with ContactCenter and the next member.
        /// </summary>
        public enum StatusType
        {
            Unknown,
            ContactCenter,
            Lync,
            MobilePhone,
            OfficePhoneCucm,
            OfficePhoneBroadWorks,
            OfficePhone,
            Calendar,
            Sametime,
            Huntgroup,
            Cup,
            Activity,
            None = Unknown,
            AgentDesktop = Activity + 1,
            Presence = Activity + 2,
            // the contact-centre panel (054) names the Lync voicemail target so
            LyncVoicemail = Lync,
            // names the switch plug-in (038) uses
            Cucm = OfficePhoneCucm,
            BroadWorks = OfficePhoneBroadWorks,
            Office = OfficePhone,
            Mobile = MobilePhone,
            /// <summary>
            /// The voicemail aliases on this and the next line share values 2 and 5 with phone
            /// members, so a voicemail status cannot be told apart from that phone type by value.
            /// WORK is OfficePhone (6).
            /// </summary>
            VoicemailLync = LyncVoicemail,
            VoicemailBroadworks = OfficePhoneBroadWorks,
            WORK = OfficePhone
        }
        /// <summary>
        /// Unknown is -1, so Primary is 0 and is the default of an unset field. Code that must
        /// detect "no subscription" needs Unknown set explicitly and cannot rely on the default.
        /// </summary>
        public enum SubscriptionType
        {
            Unknown = -1,
            Primary,
            Secondary,
            Backup,
            Backup_Ready,
            NotSubscribed,
            Standby,
            Undefined,
            Virtual,
            // names the switch views (054) use
            StandbyStatic,
            StandbyFlex,
            Invalid
        }
        /// <summary>
        /// The unaliased members count 0 to 20: Active 1, Inactive 2, Standby 3, Break 9, LoggedOff
        /// 13, NotReady 14 and Away 20.
        /// </summary>
        public enum WorkState
        {
            Unknown,
            Active,
            Inactive,
            Standby,
            Monitor,
            InactiveQc,
            Available,
            Unavailable,
            Neutral,
            Break,
            Inuse,
            Meeting,
            PostCall,
            LoggedOff,
            NotReady,
            // names the switch views (054) use
            Ready,
            Initial,
            NotLoggedIn,
            ManuelLogout,
            Closed,
            Away,
            Notready = NotReady,
            /// <summary>
            /// LoggedIn aliases Active (1), and LoggedOut and Logout alias LoggedOff (13), so login
            /// checks resolve to those base values.
            /// </summary>
            LoggedIn = Active,
            LoggedInStandby = Standby,
            LoggedOut = LoggedOff,
            Logout = LoggedOff,
            NEUTRAL = Neutral,
            UNKNOWN = Unknown,
            // names the switch plug-in (038) uses
            active = Active,
            inactive = Inactive,
            standby = Standby,
            available = Available,
            notavailable = Unavailable,
            away = Away,
            /// <summary>
            /// Busy, busynotready, InactivePressToStart and InactiveStopPressed all equal Inactive
            /// (2), so a busy agent and an inactive one compare equal. busynotready is defined
            /// through Busy, which is itself Inactive.
            /// </summary>
            Busy = Inactive,
            busynotready = Busy,
            breaknotready = Break,
            supervisor = Monitor,
            Prepaid = Standby,
            InactivePressToStart = Inactive,
            InactiveStopPressed = Inactive
        }
        #endregion
    }
}
