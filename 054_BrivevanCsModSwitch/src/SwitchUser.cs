/*
 * Wraps one agent's Zap user record together with a state machine and presents that agent's view
 * of the switch: its states, queue subscriptions, links, transfers, and held or parked channels.
 * Most properties read live from the wrapped ZapUser or query the state machine's QueueManager and
 * CallManager on every access, so those values are not cached here. The class does keep its own
 * per-call bookkeeping: the first offered channel, the first linked channel and whether the first
 * offer was linked. The internal On... methods and the Set... methods update this bookkeeping
 * before raising the matching events. OnSwitchUserUpdated compares the current State and WorkState
 * with the values seen on the previous update to decide whether to clear that bookkeeping and
 * whether to raise the standby event. Two users are equal when their usernames match.
 */
using System;
using Zap;
using Brivevan.Cs.Lib.Data;
using Ionic.Zip;
using Brivevan.Cs.Lib.Win32;
using Brivevan.Cs.Lib.ThirdPartyIntegration;
using Brivevan.Cs.Lib.Windows;
using System.Threading;

namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    /// Equals and GetHashCode both work from the wrapped user's Username, so instances built from
    /// different ZapUser objects with the same username count as the same user, for example in
    /// dictionaries or in IsOwner checks.
    /// </summary>
    public class SwitchUser : IDisposable, IEquatable<SwitchUser>
    {
        #region BeforeSwitchChannelLinkEventArgs class
        /// <summary>
        /// Immutable carrier for a call number and display name; both values are fixed in the
        /// constructor and exposed read-only.
        /// </summary>
        public class BeforeSwitchChannelLinkEventArgs : EventArgs
        {
            private string callnumber;
            private string displayname;

            public string CallNumber { get { return this.callnumber; } }
            public string DisplayName { get { return this.displayname; } }
            
            public BeforeSwitchChannelLinkEventArgs(string callnumber, string displayname)
            {
                this.callnumber = callnumber;
                this.displayname = displayname;                                
            }
        }
        #endregion
        #region BeforeSwitchChannelLinkEventHandler delegate
        public delegate void BeforeSwitchChannelLinkEventHandler(object sender, BeforeSwitchChannelLinkEventArgs e);
        #endregion

        #region Event PickQueueLinksChanged
        public event EventHandler PickQueueLinksChanged;
        #endregion
        #region Event SubscribedQueuesChanged
        public event EventHandler SubscribedQueuesChanged;
        #endregion
        #region Event SwitchLinkChanged
        public event EventHandler SwitchLinkChanged;
        #endregion
        #region Event SwitchTransfersChanged
        public event EventHandler SwitchTransfersChanged;
        #endregion
        #region Event SwitchChannelChanged
        public event EventHandler SwitchChannelChanged;
        #endregion
        #region Event SwitchUserUpdated
        /// <summary>
        /// Raised at the end of OnSwitchUserUpdated, after the first-offered and first-linked
        /// bookkeeping has been adjusted to the new state.
        /// </summary>
        public event EventHandler SwitchUserUpdated;
        #endregion
        #region Event SwitchUserStandbyChanged
        /// <summary>
        /// Raised after SwitchUserUpdated, only when the work state has just entered or left
        /// Standby.
        /// </summary>
        public event EventHandler SwitchUserStandbyChanged;
        #endregion
        #region Event SwitchChannelsOnHoldChanged
        public event EventHandler SwitchChannelsOnHoldChanged;
        #endregion
        #region Event SwitchChannelOfferedChanged
        public event EventHandler SwitchChannelOfferedChanged;
        #endregion
        #region Event SetUnavailableFromServer
        /// <summary>
        /// Raised by OnSetUnavailableFromServer after StateSetUnavailableByServer has been set to
        /// true.
        /// </summary>
        public event EventHandler SetUnavailableFromServer;
        #endregion
        #region Event NextIdleStateChanged
        public event EventHandler NextIdleStateChanged;
        #endregion
        #region Event BeforeSwitchChannel
        public event BeforeSwitchChannelEventHandler BeforeSwitchChannel;
        #endregion
        #region Event HandledReasonCodeChannelChanged
        public event EventHandler HandledReasonCodeChannelChanged;
        #endregion
        #region Event ReceiveMoreChatsChanged
        public event EventHandler ReceiveMoreChatsChanged;
        #endregion
        #region Event SpyChannelChanged
        public event EventHandler SpyChannelChanged;
        #endregion

        #region static variables
        /// <summary>
        /// Shared sentinel built around a fresh ZapUser and StateMachine.Empty; IsEmpty tests
        /// against this exact instance.
        /// </summary>
        private static SwitchUser empty = new SwitchUser(new ZapUser(), StateMachine.Empty);
        #endregion

        #region instance variables
        /// <summary>
        /// Cleared by OnSwitchLinkChanged each time a link change is reported.
        /// </summary>
        private bool abouttoreceivelink = false;
        private SwitchChannel spyChannel = SwitchChannel.Empty;
        private DateTime idlestate = DateTime.MinValue;

        /// <summary>
        /// Set to true by every OnSwitchLinkChanged call and cleared by ResetChannels or by an
        /// update that makes the user inactive without a link.
        /// </summary>
        private bool firstofferedwaslinked = false;
        private SwitchChannel firstofferedchannel = SwitchChannel.Empty;

        /// <summary>
        /// Defaults to true; the setter logs and raises ReceiveMoreChatsChanged on every
        /// assignment.
        /// </summary>
        private bool receivemorechats = true;

        /// <summary>
        /// Paired with nextincomingchanneltime, which the NextIncomingChannel setter stamps with
        /// local time on each assignment.
        /// </summary>
        private string nextincomingchannel = string.Empty;
        private DateTime nextincomingchanneltime = DateTime.MinValue;

        private string nextResumeNumber = string.Empty;
        private DateTime nextResumeNumberTime = DateTime.MinValue;

        private SwitchChannel firstlinkedchannel = SwitchChannel.Empty;

        /// <summary>
        /// Unlike the other channel fields, this uses null rather than SwitchChannel.Empty to mean
        /// "none", and the ReasonCodeChannel setter depends on that null check.
        /// </summary>
        private SwitchChannel reasonCodeChannel = null;

        private bool statesetunavailablebyserver = false;
        /// <summary>
        /// Both start at Unknown, so the first OnSwitchUserUpdated call sees a change from Unknown
        /// to whatever the record reports.
        /// </summary>
        private SwitchUserState laststate = SwitchUserState.Unknown;
        private SwitchUserWorkState lastworkstate = SwitchUserWorkState.Unknown;

        private IStateMachine statemachine;
        /// <summary>
        /// Bound once to IsOwner in the constructor and passed to the hold and park queues so that
        /// they return only channels owned by this user.
        /// </summary>
        private Predicate<SwitchChannel> ownchannelpredicate;
        private ZapUser zapuser;
        #endregion

        #region Static Properties
        public static SwitchUser Empty { get { return empty; } }
        #endregion

        #region Instance Properties
        public Predicate<SwitchChannel> OwnChannelPredicate { get { return this.ownchannelpredicate; } }
        /// <summary>
        /// SwitchUser declares no == operator here, so this compares references: only the shared
        /// Empty instance is empty. A separate instance with the same username is not empty, even
        /// though Equals would return true.
        /// </summary>
        public bool IsEmpty { get { return (this == empty); } }

        public bool AboutToReceiveLink { get { return abouttoreceivelink; } set { abouttoreceivelink = value; } }

        public bool UseQueueCallerId { get; set; }
        public string QueueCallerIdNumber { get; set; }

        public SwitchChannel SpyChannel
        {
            get
            {
                return spyChannel;
            }
            set
            {
                spyChannel = value;
                OnSpyChannelChanged();
            }
        }
        /// <summary>
        /// Guards against null as well as Empty, because the SpyChannel setter accepts any value,
        /// including null.
        /// </summary>
        public bool HasSpyChannel => SpyChannel != null && !SpyChannel.IsEmpty;
        public string Username { get { return this.zapuser.Username; } }
        /// <summary>
        /// Falls back to Username when the display name is null or empty.
        /// </summary>
        public string DisplayName
        {
            get
            {
                if (string.IsNullOrEmpty(zapuser.Displayname))
                {
                    return zapuser.Username;
                }

                return zapuser.Displayname;
            }
        }

        public int ZapUserID { get { return zapuser.ZapUserID; } }

        /// <summary>
        /// Builds a new Destination wrapper on each read.
        /// </summary>
        public Destination Destination { get { return new Destination(this.statemachine, zapuser.Destination); } }

        public bool IsContactCenterUser { get { return zapuser.ClientType == ClientType.ContactCenter; } }
        public bool IsServiceCenterUser { get { return zapuser.ClientType == ClientType.ServiceCenter; } }

        public ZapUser ZapUser { get { return this.zapuser; } }
        public bool IsDefaultUser { get { return this.zapuser.Access == AccessLevel.All; } }

        public ISwitchQueueUserClientSubscription[] SubscribedQueues
        {
            get { return this.statemachine.QueueManager.GetQueueUserSubscriptions(this); }
        }
        /// <summary>
        /// Scans the current subscriptions linearly and returns the role of the first one whose
        /// queue name matches exactly (ordinal, case-sensitive). Returns Unknown when the user does
        /// not subscribe to that queue.
        /// </summary>
        public QueueSubscriptionRole SubscriptionRole(string queuename)
        {
            var qu = this.statemachine.QueueManager.GetQueueUserSubscriptions(this);

            foreach (var q in qu)
            {
                if (q.SwitchQueue.QueueName == queuename)
                {
                    return q.SubscriptionRole;
                }
            }
            return QueueSubscriptionRole.Unknown;
        }

        public int SubscribedQueuesCount
        {
            get { return this.statemachine.QueueManager.GetQueueUserSubscriptionsCount(this); }
        }

        /// <summary>
        /// The setter raises NextIdleStateChanged on every assignment, even when the new value
        /// equals the old one.
        /// </summary>
        public DateTime NextIdleState
        {
            get { return this.idlestate; }
            set
            {
                this.idlestate = value;

                if (NextIdleStateChanged != null)
                {
                    NextIdleStateChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Looked up by name on every access; returns SwitchQueue.Empty when the queue manager has
        /// no hold queue. HasHoldQueue, SwitchChannelsOnHold and the hold count each repeat this
        /// lookup.
        /// </summary>
        public SwitchQueue HoldQueue
        {
            get
            {
                SwitchQueue q;

                if (this.statemachine.QueueManager.GetSwitchQueue(SwitchQueue.HOLD_QUEUE, out q))
                {
                    return q;
                }

                return SwitchQueue.Empty;
            }
        }

        public SwitchQueue ParkQueue
        {
            get
            {
                SwitchQueue q;

                if (this.statemachine.QueueManager.GetSwitchQueue(SwitchQueue.PARK_QUEUE, out q))
                {
                    return q;
                }

                return SwitchQueue.Empty;
            }
        }

        public bool HasHoldQueue { get { return (HoldQueue != SwitchQueue.Empty); } }
        public bool HasParkQueue { get { return (ParkQueue != SwitchQueue.Empty); } }

        /// <summary>
        /// Filters the hold queue through ownchannelpredicate, so channels held by other users are
        /// excluded. Returns a new empty array when there is no hold queue.
        /// </summary>
        public SwitchChannel[] SwitchChannelsOnHold
        {
            get
            {
                SwitchQueue q = HoldQueue;

                if (q != SwitchQueue.Empty)
                {
                    return q.GetSwitchChannels(this.ownchannelpredicate);
                }

                return new SwitchChannel[0];
            }
        }

        public int SwitchChannelsOnHoldCount
        {
            get
            {
                SwitchQueue q = HoldQueue;

                if (q != SwitchQueue.Empty)
                {
                    return q.GetSwitchChannelsCount(this.ownchannelpredicate);
                }

                return 0;
            }
        }

        /// <summary>
        /// Same pattern as SwitchChannelsOnHold, but for the park queue: only channels owned by
        /// this user are returned, and a new empty array when there is no park queue.
        /// </summary>
        public SwitchChannel[] SwitchChannelsOnPark
        {
            get
            {
                SwitchQueue q = ParkQueue;

                if (q != SwitchQueue.Empty)
                {
                    return q.GetSwitchChannels(this.ownchannelpredicate);
                }

                return new SwitchChannel[0];
            }
        }

        public int SwitchChannelsOnParkCount
        {
            get
            {
                SwitchQueue q = ParkQueue;

                if (q != SwitchQueue.Empty)
                {
                    return q.GetSwitchChannelsCount(this.ownchannelpredicate);
                }

                return 0;
            }
        }

        /// <summary>
        /// Returns only the lookup's success flag. The link itself is discarded.
        /// </summary>
        public bool HasSwitchLink
        {
            get
            {
                SwitchChannelUserLink l = SwitchChannelUserLink.Empty;
                return this.statemachine.QueueManager.GetSwitchChannelUserLink(this, out l);
            }
        }

        /// <summary>
        /// The Empty initializer is always overwritten, because an out argument must be assigned by
        /// the callee. The link returned is whatever GetSwitchChannelUserLink writes, and its bool
        /// result is ignored.
        /// </summary>
        public SwitchChannelUserLink SwitchLink
        {
            get
            {
                SwitchChannelUserLink l = SwitchChannelUserLink.Empty;
                this.statemachine.QueueManager.GetSwitchChannelUserLink(this, out l);
                return l;
            }
        }

        public bool HasSwitchLinkWithoutOwner
        {
            get
            {
                SwitchChannelUserLink l = SwitchChannelUserLink.Empty;
                return this.statemachine.QueueManager.GetSwitchChannelUserLinkWithoutOwner(this, out l);
            }
        }

        /// <summary>
        /// Same as SwitchLink, but uses the queue manager's lookup for links without an owner.
        /// </summary>
        public SwitchChannelUserLink SwitchLinkWithoutOwner
        {
            get
            {                
                SwitchChannelUserLink l = SwitchChannelUserLink.Empty;
                this.statemachine.QueueManager.GetSwitchChannelUserLinkWithoutOwner(this, out l);         
                return l;
            }
        }

        public bool FirstOfferedChannelWasLinked { get { return (this.firstofferedwaslinked); } }
        public SwitchChannel FirstOfferedChannel { get { return (this.firstofferedchannel); } }
        public bool ReceiveMoreChats
        {
            get { return (this.receivemorechats); }
            set
            {
                this.receivemorechats = value;
                Log.LogOkLowLevel("SwitchUser", $"ReceiveMoreChats: set to {this.receivemorechats}");
                if (this.ReceiveMoreChatsChanged != null)
                {
                    this.ReceiveMoreChatsChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Assigning a value also records the local time, which NextIncomingChannelTime then
        /// returns.
        /// </summary>
        public string NextIncomingChannel
        {
            get { return (this.nextincomingchannel); }
            set
            {
                this.nextincomingchannel = value;
                this.nextincomingchanneltime = DateTime.Now;
            }
        }
        public DateTime NextIncomingChannelTime { get { return (this.nextincomingchanneltime); } }

        /// <summary>
        /// Like NextIncomingChannel, each assignment stamps NextResumeNumberTime with the local
        /// time.
        /// </summary>
        public string NextResumeNumber
        {
            get { return (this.nextResumeNumber); }
            set
            {
                this.nextResumeNumber = value;
                this.nextResumeNumberTime = DateTime.Now;
            }
        }
        public DateTime NextResumeNumberTime { get { return (this.nextResumeNumberTime); } }

        public SwitchChannel FirstLinkedChannel { get { return (this.firstlinkedchannel); } }

        /// <summary>
        /// Setting null clears the channel and raises HandledReasonCodeChannelChanged only if one
        /// was set. A non-null value is accepted only when no channel is currently held, the user
        /// is not in FollowMe, and the channel's LastQueue exists with non-empty CallReasons. Any
        /// other non-null value is silently ignored. For example, setting channel A and then
        /// channel B leaves A in place, so null must be assigned before B can be taken.
        /// </summary>
        public SwitchChannel ReasonCodeChannel
        {
            get
            {
                return this.reasonCodeChannel;
            }
            set
            {
                if (value == null)
                {

                    if (reasonCodeChannel != null)
                    {
                        this.reasonCodeChannel = null;

                        if (HandledReasonCodeChannelChanged != null)
                        {
                            HandledReasonCodeChannelChanged(this, EventArgs.Empty);
                        }
                    }
                }
                else
                {

                    if (this.reasonCodeChannel == null)
                    {
                        if (!this.FollowMe)
                        {
                            var queue = value.LastQueue;
                            if (queue != null)
                            {
                                if (!string.IsNullOrEmpty(queue.CallReasons))
                                {
                                    // Accepting a new reason-code channel resets this flag before
                                    // listeners are notified.
                                    this.CallbackCalledCustomNumber = false;
                                    this.reasonCodeChannel = value;
                                    if (HandledReasonCodeChannelChanged != null)
                                    {
                                        HandledReasonCodeChannelChanged(this, EventArgs.Empty);
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }

        public bool CallbackCalledCustomNumber { get; set; } = false;

        public bool HasIncommingTransferChannel { get { return this.statemachine.CallManager.HasIncommingTransferChannel(this); } }

        public bool HasAcceptedMail { get { return this.statemachine.CallManager.HasAcceptedMail(); } }

        public SwitchChannel GetAcceptedMail { get { return this.statemachine.CallManager.GetAcceptedMail(); } }

        public bool HasAcceptedSocial { get { return this.statemachine.CallManager.HasAcceptedSocial(); } }
        public bool HasAcceptedChat { get { return this.statemachine.CallManager.HasAcceptedChat(); } }
        public bool HasAcceptedCallBack { get { return this.statemachine.CallManager.HasAcceptedCallBack(this); } }
        public bool HasOutgoingTransferChannel { get { return this.statemachine.CallManager.HasOutgoingTransferChannel(this); } }

        public SwitchChannel IncommingTransferChannel
        {
            get { return this.statemachine.CallManager.GetIncommingTransferChannel(this); }
        }

        public SwitchChannel OutgoingTransferChannel
        {
            get { return this.statemachine.CallManager.GetOutgoingTransferChannel(this); }
        }

        /// <summary>
        /// True only for Busy and Idle; Active, Wrapup, Unavailable and Unknown all return false.
        /// </summary>
        public bool IsActive
        {
            get
            {
                switch (this.State)
                {
                    case SwitchUserState.Busy:
                    case SwitchUserState.Idle:
                        {
                            return true;
                        }
                }

                return false;
            }
        }

        public bool IsZapIdle
        {
            get
            {
                if (State == SwitchUserState.Idle)
                    return true;

                return false;
            }
        }

        public bool IsZapWrapup
        {
            get
            {
                if (State == SwitchUserState.Wrapup)
                    return true;

                return false;
            }
        }

        public bool CanHold
        {
            get { return this.statemachine.CallManager.CanHold(this); }
        }

        public bool CanResume
        {
            get { return this.statemachine.CallManager.CanResume(this); }
        }

        /// <summary>
        /// Converts the Zap mode to SwitchUserMode by its enum name through EnumMap; any exception
        /// from that conversion yields Unknown.
        /// </summary>
        public SwitchUserMode Mode
        {
            get
            {
                try
                {
                    UserMode m = this.zapuser.Mode;
                    return (Brivevan.Cs.Lib.Data.EnumMap<SwitchUserMode>.Get(m.ToString()));
                }
                catch
                {
                    return SwitchUserMode.Unknown;
                }
            }
            set
            {

                // Only this client's own user (matched by username through Equals) can change
                // mode; for any other user the assignment is ignored.
                if (this.Equals(this.statemachine.CallManager.OwnUser))
                {
                    this.statemachine.ConnectionManager.SetUserMode(value);
                }
            }
        }

        /// <summary>
        /// Requires both that transfers are allowed and that the mode is FollowMe.
        /// </summary>
        public bool FollowMe { get { return (zapuser.AllowTransfer && zapuser.Mode == UserMode.FollowMe); } }

        public SwitchUserWorkState WorkState
        {
            get
            {
                switch (zapuser.WorkState.State)
                {
                    case UserWorkState.Active:
                        {
                            return SwitchUserWorkState.Active;
                        }
                    case UserWorkState.Inactive:
                        {
                            return SwitchUserWorkState.Inactive;
                        }
                    case UserWorkState.Monitor:
                        {
                            return SwitchUserWorkState.Monitor;
                        }
                    case UserWorkState.Standby:
                        {
                            return SwitchUserWorkState.Standby;
                        }
                    case UserWorkState.InactiveQC:
                        {
                            return SwitchUserWorkState.InactiveQC;
                        }
                    // Any work state not listed above maps to LoggedOff, not Unknown.
                    default:
                        {
                            return SwitchUserWorkState.LoggedOff;
                        }
                }
            }
        }

        public SwitchUserState State
        {
            get
            {
                switch (zapuser.State)
                {
                    case UserState.Active:
                        {
                            return SwitchUserState.Active;
                        }
                    case UserState.Busy:
                        {
                            return SwitchUserState.Busy;
                        }
                    case UserState.Idle:
                        {
                            return SwitchUserState.Idle;
                        }
                    case UserState.Unavailable:
                        {
                            return SwitchUserState.Unavailable;
                        }
                    case UserState.Wrapup:
                        {
                            return SwitchUserState.Wrapup;
                        }
                    // Any state not listed above maps to Unknown.
                    default:
                        {
                            return SwitchUserState.Unknown;
                        }
                }
            }
        }

        public SwitchChatState ChatState
        {
            get
            {
                // Values other than Disabled and Enabled map to Unknown; MailState and SocialState
                // follow the same rule.
                switch (zapuser.ChatState)
                {
                    case UserChatState.Disabled:
                        {
                            return SwitchChatState.Disabled;
                        }
                    case UserChatState.Enabled:
                        {
                            return SwitchChatState.Enabled;
                        }
                }

                return SwitchChatState.Unknown;
            }
        }

        public SwitchMailState MailState
        {
            get
            {
                switch (zapuser.MailState)
                {
                    case UserMailState.Disabled:
                        {
                            return SwitchMailState.Disabled;
                        }
                    case UserMailState.Enabled:
                        {
                            return SwitchMailState.Enabled;
                        }
                }

                return SwitchMailState.Unknown;
            }
        }

        public SwitchSocialState SocialState
        {
            get
            {
                switch (zapuser.SocialState)
                {
                    case UserSocialState.Disabled:
                        {
                            return SwitchSocialState.Disabled;
                        }
                    case UserSocialState.Enabled:
                        {
                            return SwitchSocialState.Enabled;
                        }
                }

                return SwitchSocialState.Unknown;
            }
        }

        /// <summary>
        /// Set by OnSetUnavailableFromServer and cleared by the next OnSwitchUserUpdated in which
        /// State is anything other than Unavailable.
        /// </summary>
        public bool StateSetUnavailableByServer { get { return this.statesetunavailablebyserver; } }

        /// <summary>
        /// Returns the queue manager's visualized links as they stand; nothing here filters them by
        /// this user.
        /// </summary>
        public SwitchChannelQueueLink[] PickQueueLinks
        {
            get { return this.statemachine.QueueManager.VisualizedQueueLinks; }
        }

        /// <summary>
        /// Compares the call manager's own-user id with this username. The Empty sentinel never
        /// counts as the own user.
        /// </summary>
        public bool IsOwnUser => !IsEmpty && this.statemachine.CallManager.OwnUserId == Username;
        #endregion

        #region Constructors
        /// <summary>
        /// Stores the shared state machine and builds the ownership predicate once, so every hold
        /// and park query reuses the same delegate.
        /// </summary>
        public SwitchUser(ZapUser zapuser, IStateMachine statemachine)
        {
            this.zapuser = zapuser;
            this.statemachine = statemachine;
            this.ownchannelpredicate = new Predicate<SwitchChannel>(this.IsOwner);
        }
        #endregion

        #region Methods IDispose
        /// <summary>
        /// Clears several event lists and drops the wrapped user. After this call the instance must
        /// not be used: members that read the wrapped user, including Equals and GetHashCode,
        /// dereference the null field.
        /// </summary>
        public void Dispose()
        {
            this.SubscribedQueuesChanged = null;
            this.SwitchLinkChanged = null;
            this.SwitchTransfersChanged = null;
            this.SwitchUserUpdated = null;

            this.BeforeSwitchChannel = null;

            this.zapuser = null;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Used when a user is updated
        /// </summary>
        internal void SetZapUser(ZapUser user)
        {
            // The record is replaced before the update handler runs, so OnSwitchUserUpdated
            // compares the new State and WorkState against the values stored on the previous
            // update.
            this.zapuser = user;
            OnSwitchUserUpdated(EventArgs.Empty);
        }

        /// <summary>
        /// Indexes a fresh snapshot of this user's held channels. With two owned channels on hold,
        /// index 1 returns the second one and true, while index 2 returns Empty and false. Index
        /// must be non-negative, because a negative value passes the length check and then throws
        /// IndexOutOfRangeException.
        /// </summary>
        public bool SwitchChannelOnHold(int index, out SwitchChannel switchchannel)
        {
            SwitchChannel[] chans = SwitchChannelsOnHold;

            if (chans.Length > index)
            {
                switchchannel = chans[index];
                return true;
            }

            switchchannel = SwitchChannel.Empty;
            return false;
        }

        /// <summary>
        /// Same indexing rules as SwitchChannelOnHold, applied to a fresh snapshot of this user's
        /// parked channels.
        /// </summary>
        public bool SwitchChannelOnPark(int index, out SwitchChannel switchchannel)
        {
            
            SwitchChannel[] chans = SwitchChannelsOnPark;

            if (chans.Length > index)
            {
                switchchannel = chans[index];
                return true;
            }

            switchchannel = SwitchChannel.Empty;
            return false;
        }

        /// <summary>
        /// Returns the first owned parked channel whose ZapZyTag equals zytag, or Empty and false
        /// when none matches.
        /// </summary>
        public bool SwitchChannelOnPark(string zytag, out SwitchChannel switchchannel)
        {            
            SwitchChannel[] chans = SwitchChannelsOnPark;

            if (chans.Length > 0)
            {
                foreach (SwitchChannel chan in chans)
                {
                    if (chan.ZapZyTag.Equals(zytag))
                    {
                        switchchannel = chan;
                        return true;
                    }
                }
            }

            switchchannel = SwitchChannel.Empty;
            return false;

        }

        /// <summary>
        /// Determines whether th specified destination matches this users destination.
        /// </summary>
        /// <param name="destination">The destination to check against</param>
        /// <returns>True if this users extensions, sip-trunk or chat address equals that of the specified destination.</returns>
        public bool IsDestination(Destination destination)
        {
            return (this.IsDestination(destination.ZapDestination));
        }

        /// <summary>
        /// Matches when both the extension and the SIP trunk equal the destination's, or when the
        /// destination's Extension equals the chat URI, the XMPP extension or the Broadworks
        /// extension. For example, a destination whose Extension equals the user's XMPP extension
        /// matches regardless of its SIP trunk.
        /// </summary>
        public bool IsDestination(Zap.Destination destination)
        {
            return (
                    (
                        (zapuser.Destination.Extension.Equals(destination.Extension))
                        &&
                        (zapuser.Destination.SipTrunk.Equals(destination.SipTrunk))
                    )
                    ||
                    (zapuser.ChatUri.Equals(destination.Extension))
                    ||
                    (zapuser.XmppExtension.Equals(destination.Extension))
                    ||
                    (zapuser.BroadworksExtension.Equals(destination.Extension))
                  );
        }

        /// <summary>
        /// Clears all three pieces of per-call bookkeeping, so the next offered and linked channels
        /// will be recorded afresh.
        /// </summary>
        public void ResetChannels()
        {
            this.firstofferedchannel = SwitchChannel.Empty;
            this.firstlinkedchannel = SwitchChannel.Empty;
            this.firstofferedwaslinked = false;
            Log.LogOkLowLevel("SwitchUser", $"Reset firstofferedchannel, firstlinkedchannel, firstofferedwaslinked set to false for {DisplayName}");
        }

        /// <summary>
        /// A non-empty channel replaces any recorded first offer and clears the linked state. An
        /// empty channel leaves the bookkeeping untouched. SwitchTransfersChanged is raised in both
        /// cases.
        /// </summary>
        public void SetAcceptedCallbackChannel(SwitchChannel sc)
        {
            if (!sc.IsEmpty)
            {
                ResetChannels();
                this.firstofferedchannel = sc;
                Log.LogOkLowLevel("SwitchUser", $"SetAcceptedCallbackChannel: firstofferedchannel set to {sc.ZapChannelID} with ZyTag: {sc.ZapZyTag}");
            }
            if (this.SwitchTransfersChanged != null)
            {
                this.SwitchTransfersChanged(this, EventArgs.Empty);
            }

        }

        /// <summary>
        /// Records a first offer only when none is held yet, and ignores empty and outgoing
        /// channels. The event is raised only when a channel is actually recorded. Unlike
        /// SetAcceptedCallbackChannel, this never overwrites an existing first offer.
        /// </summary>
        public void SetFirstOfferedChannel(SwitchChannel sc)
        {
            bool haveOffered = (this.firstofferedchannel != null && !this.firstofferedchannel.IsEmpty);
            if (!haveOffered)
            {
                if (!sc.IsEmpty && sc.ChannelType != SwitchChannelCallDirection.Outgoing)
                {
                    this.firstofferedchannel = sc;
                    Log.LogOkLowLevel("SwitchUser",
                        $"SetFirstOfferedChannel: firstofferedchannel set to {sc.ZapChannelID} with ZyTag: {sc.ZapZyTag}");
                    if (this.SwitchTransfersChanged != null)
                    {
                        this.SwitchTransfersChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Channels without an owner never match; otherwise the owner is compared with this user by
        /// username.
        /// </summary>
        private bool IsOwner(SwitchChannel switchchannel)
        {
            if (switchchannel.HasOwner)
            {
                return switchchannel.Owner.Equals(this);
            }

            return false;
        }

        /// <summary>
        /// Needs an existing subscription. It then counts if the queue's standby is active, or if
        /// the user is not in Standby work state and the subscription role is not Backup. For
        /// example, a Backup subscriber, or a user in Standby, counts only while the queue's
        /// standby is active.
        /// </summary>
        public bool IsSubscribing(SwitchQueue switchqueue)
        {
            ISwitchQueueUserClientSubscription subscription = statemachine.QueueManager.GetSpecificQueueUserSubscription(this, switchqueue);
            if (null != subscription)
            {
                if (switchqueue.IsStandbyActive ||
                    (this.WorkState != SwitchUserWorkState.Standby &&
                    subscription.SubscriptionRole != QueueSubscriptionRole.Backup))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The own user always matches. Otherwise, the result is true as soon as this user actively
        /// subscribes, by the IsSubscribing rules, to any queue that the other user subscribes to
        /// with any role.
        /// </summary>
        internal bool HasSameQueueSubscriptions(SwitchUser other)
        {
            if (other.IsOwnUser)
            {
                return true;
            }
            foreach (ISwitchQueueUserClientSubscription subscription in other.SubscribedQueues)
            {
                if (IsSubscribing(subscription.SwitchQueue))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// If no first offer is recorded yet, it takes the current incoming transfer channel, when
        /// there is one. SwitchTransfersChanged is raised either way.
        /// </summary>
        internal void OnSwitchTransfersChanged()
        {
            if (this.firstofferedchannel == null || this.firstofferedchannel.IsEmpty)
            {
                SwitchChannel sc = IncommingTransferChannel;
                if (!sc.IsEmpty)
                {
                    this.firstofferedchannel = sc;
                    Log.LogOkLowLevel("SwitchUser",
                        $"OnSwitchTransfersChanged: Switchuser:{DisplayName}, firstofferedchannel set to {sc.ZapChannelID}  with ZyTag: {sc.ZapZyTag}");
                }
            }
            if (this.SwitchTransfersChanged != null)
            {
                this.SwitchTransfersChanged(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Unconditionally overwrites the first offer with any value, including Empty or null,
        /// without logging or raising an event.
        /// </summary>
        public void SetFirstOfferedChannelWithIncoming(SwitchChannel switchChannel)
        {
            this.firstofferedchannel = switchChannel;
        }

        internal void OnSpyChannelChanged() => SpyChannelChanged?.Invoke(this, EventArgs.Empty);

        internal void OnSwitchChannelChanged()
        {
            if (this.SwitchChannelChanged != null)
            {
                this.SwitchChannelChanged(this, EventArgs.Empty);
            }
        }

        internal void OnSubscribedQueuesChanged()
        {
            if (this.SubscribedQueuesChanged != null)
            {
                this.SubscribedQueuesChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Every reported link change clears AboutToReceiveLink and marks the first offer as
        /// linked, even when no link currently exists. The first linked channel is recorded only
        /// once, until bookkeeping is reset.
        /// </summary>
        internal void OnSwitchLinkChanged()
        {
            this.AboutToReceiveLink = false;
            this.firstofferedwaslinked = true;

            if (this.firstlinkedchannel == null || this.firstlinkedchannel.IsEmpty)
            {
                SwitchChannel sc = SwitchLink.SwitchChannel;
                if (!sc.IsEmpty)
                {
                    this.firstlinkedchannel = sc;
                    Log.LogOkLowLevel("SwitchUser",
                        $"OnSwitchLinkChanged: firstlinkedchannel set to {sc.ZapChannelID}");
                }
            }

            if (this.SwitchLinkChanged != null)
            {
                this.SwitchLinkChanged(this, EventArgs.Empty);
            }
        }

        internal void OnBeforeSwitchChannel(BeforeSwitchChannelEventArgs e)
        {
            if (this.BeforeSwitchChannel != null)
            {
                this.BeforeSwitchChannel(this, e);
            }
        }

        internal void OnSwitchChannelsOnHoldChanged(EventArgs e)
        {
            if (this.SwitchChannelsOnHoldChanged != null)
            {
                this.SwitchChannelsOnHoldChanged(this, e);
            }
        }

        /// <summary>
        /// Decides two flags. The user becomes inactive when State changes to Idle, or when
        /// WorkState changes to Inactive or InactiveQC while State is not Busy. Standby changes
        /// when WorkState enters or leaves Standby. For example, Busy to Idle with no link clears
        /// the first-offer bookkeeping, and Standby to Active raises SwitchUserStandbyChanged
        /// without notifying any queues.
        /// </summary>
        internal void OnSwitchUserUpdated(EventArgs e)
        {
            bool becomestandby = false;
            bool becomeinactive = false;

            if (this.State != this.laststate)
            {
                switch (this.State)
                {
                    case SwitchUserState.Idle:
                        {
                            becomeinactive = true;
                            break;
                        }
                }
            }

            // State is read from the live record, so storing it here makes the next update compare
            // against this one.
            this.laststate = this.State;

            if (this.WorkState != this.lastworkstate)
            {
                if (this.State != SwitchUserState.Busy)
                {
                    switch (this.WorkState)
                    {
                        case SwitchUserWorkState.Inactive:
                        case SwitchUserWorkState.InactiveQC:
                            becomeinactive = true;
                            break;
                    }
                }
            }

            // On entering Standby, each subscribed queue is told that its subscribers changed, and
            // this happens before SwitchUserUpdated is raised.
            if (this.WorkState != this.lastworkstate && this.WorkState == SwitchUserWorkState.Standby)
            {
                foreach (ISwitchQueueUserClientSubscription queue in SubscribedQueues)
                {
                    queue.SwitchQueue.OnQueueSubscribersChanged();
                }
                becomestandby = true;
            }
            else if (this.lastworkstate == SwitchUserWorkState.Standby && this.lastworkstate != this.WorkState)
            {
                becomestandby = true;
            }

            this.lastworkstate = this.WorkState;

            // Bookkeeping survives the user becoming inactive while a link still exists, so an
            // ongoing call keeps its first-offer record.
            if (becomeinactive && !this.HasSwitchLink)
            {
                this.firstofferedchannel = SwitchChannel.Empty;
                this.firstlinkedchannel = SwitchChannel.Empty;
                this.firstofferedwaslinked = false;
                Log.LogOkLowLevel("SwitchUser", $"UserUpdated reset firstofferedchannel, firstlinkedchannel, firstofferedwaslinked set to false for {DisplayName}");
            }

            // Leaving Unavailable, or never reaching it, clears the server-set flag.
            if (this.State != SwitchUserState.Unavailable)
            {
                this.statesetunavailablebyserver = false;
            }

            if (this.SwitchUserUpdated != null)
            {
                this.SwitchUserUpdated(this, e);
            }

            if (becomestandby && this.SwitchUserStandbyChanged != null)
            {
                this.SwitchUserStandbyChanged(this, e);
            }
        }

        /// <summary>
        /// Sets the flag before notifying listeners, so handlers already see
        /// StateSetUnavailableByServer as true.
        /// </summary>
        internal void OnSetUnavailableFromServer(EventArgs e)
        {
            this.statesetunavailablebyserver = true;

            if (this.SetUnavailableFromServer != null)
            {
                this.SetUnavailableFromServer(this, e);
            }
        }

        internal void OnPickQueueLinksChanged(EventArgs e)
        {
            if (this.PickQueueLinksChanged != null)
            {
                this.PickQueueLinksChanged(this, e);
            }
        }

        #endregion

        #region Overriden methods from Object
        /// <summary>
        /// Hashes the username, which keeps it consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return (this.zapuser.Username.GetHashCode());
        }

        public override string ToString()
        {
            return this.DisplayName;
        }

        /// <summary>
        /// Non-SwitchUser objects, including null, are never equal; everything else defers to the
        /// typed Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is SwitchUser)
            {
                return Equals(obj as SwitchUser);
            }
            return false;
        }
        #endregion

        #region Methods IEquatable

        /// <summary>
        /// Compares usernames with ordinal string equality; a null argument returns false.
        /// </summary>
        public bool Equals(SwitchUser other)
        {
            return other != null && this.ZapUser.Username == other.ZapUser.Username;
        }

        #endregion
    }
}
