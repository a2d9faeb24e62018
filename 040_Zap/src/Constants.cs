/*
 * Declares the enums used across the namespace for connection access levels, channel events,
 * transfer outcomes, queue and user states, and related modes. Most members take implicit values
 * that count up from the first one. Reordering or inserting a member therefore changes the numeric
 * value of every member after it, which matters for any code that stores, sends or compares these
 * as integers.
 */
namespace Zap
{
    public enum AccessLevel
    {
        Closed,
        Connecting,
        Connected,
        User,
        Admin,
        Disconnecting
    }

    public enum ChannelEventType
    {
        /// <summary>
        /// Set to -1, so Queued is 0 and the members after it count up in declared order.
        /// </summary>
        Unknown = -1,
        Queued,
        Dequeued,
        AnswerTrying,
        AnswerSucceeded,
        AnswerFailed,
        TransferTrying,
        TransferSucceeded,
        TransferFailed,
        DialTrying,
        DialSucceeded,
        DialFailed,
        BridgeSucceeded,
        BridgeFailed,
        CallbackDial,
        CallbackReschedule,
        CallbackResolved,
        ChannelCreated,
        ChannelEnded,
        CallbackOrdered,
        QueueRefuse,
        QueueRefuse_Overflow,
        CallbackAccepted,
        CallbackListenFailed,
        CallbackListenSucceeded,
        CallbackOffer,
        CallbackOfferFailed,
        CallOffer,
        CallAccept,
        CallOfferFailed,
        CallbackAnnouncing,
        ForwardSuccess,
        ForwardFailed,
        DialFromTrying,
		SpyTrying,
		SpySucceeded,
		SpyFailed,
        MovedQueue,
        Ivr
    }

    public enum ChannelTransferResult
    {
        /// <summary>
        /// NoSuchChannel is -1 and Success is 0. Counting on from there gives Success2 the value 7
        /// and Timeout the value 15.
        /// </summary>
        NoSuchChannel = -1,
        /// <summary>
        /// Success and Success2 are different values, so a test for success that checks only
        /// Success will not match Success2.
        /// </summary>
        Success,
        Unavailable,
        Congestion,
        NoAnswer,
        Busy,
        Cancel,
        InvalidArgs,
        Success2,
        Failure,
        Loop,
        Nonexistent,
        Incompatible,
        Trying,
        Other,
        Abort,
        Timeout
    }

    public enum ChannelType
    {
        Unknown,
        Asterisk,
        Callback,
        Chat,
        Mail,
        Broadworks,
        Lync,
        Xmpp,
        Social
    }

    public enum ClientType
    {
        Admin,
        Switch,
        ContactCenter,
        ServiceCenter,
        Mobile
    }

    public enum DistributionType
    {
        Unknown,
        NoDistribution,
        LongestIdle,
        RoundRobin,
    }
    public enum HuntType
    {
        Serial,
        Parallel
    }

    public enum IvrAction
    {
        /// <summary>
        /// Unknown is -1, so Hangup takes the value 0 and is the default for an uninitialised
        /// IvrAction field.
        /// </summary>
        Unknown = -1,
        Hangup,
        Enqueue,
        Forward_intern,
        Forward_extern,
        Forward_ivr,
        Repeat
    }

    public enum QueueHandler
    {
        Unknown,
        Asterisk,
        Broadworks,
        LyncVoice,
        LyncChat,
        Xmpp,
        Mail,
        Social
    }
    public enum QueueType
    {
        Unknown,
        Switch,
        ContactCenter,
        Chat,
        Mail,
        Social
    }

    public enum RefuseAction
    {
        Unknown,
        TryOverflow,
        Refuse
    }
    public enum RefuseReason
    {
        Unknown,
        QueueFull,
        Unmonitored,
        Closed,
        ClientRefuse
    }
    public enum SipStatus
    {
        Other,
        Unreachable,
        Lagged,
        OK,
        Unknown,
        Unmonitored
    }

    public enum SocialType
    {
        Unknown,
        Facebook,
        Twitter,
        LinkedIn
    }

    public enum SpyMode
    {
        Unknown,
        Listen,
        Whisper,
        Barge
    }

    public enum SubscriptionType
    {
        Primary,
        Secondary,
        Backup
    }

    public enum ToggleType
    {
        Unknown,
        Toggle,
        Hold,
        Resume
    }

    public enum TransferType
    {
        Unknown = -1,
        Acd,
        AcdTransfer,
        Client,
        Camp,
        Bridge,
        Transfer,
        FunctionalTransfer
    }

    public enum UnmonitoredAction
    {
        Unknown,
        Failover,
        Enqueue
    }

    public enum UserChatState
    {
        Unknown = -1,
        Disabled,
        Enabled
    }

    public enum UserMailState
    {
        Unknown = -1,
        Disabled,
        Enabled
    }

    public enum UserMode
    {
        Unknown = -1,
        Request,
        Notify
    }

    public enum UserSocialState
    {
        Unknown = -1,
        Disabled,
        Enabled
    }

    public enum UserState
    {
        /// <summary>
        /// Unknown is -1, so Idle is 0, Busy 1 and Unavailable 2. WrapUp is pinned to 4, which
        /// leaves 3 unnamed, and Active follows as 5.
        /// </summary>
        Unknown = -1,
        Idle,
        Busy,
        Unavailable,
        WrapUp = 4,
        Active
    }

    public enum UserWorkState
    {
        /// <summary>
        /// Active is pinned to 1, so Inactive through InactiveQC are 2 to 5. No member has the
        /// value 0, so a default-initialised UserWorkState holds an unnamed value.
        /// </summary>
        Unknown = -1,
        Active = 1,
        Inactive,
        Standby,
        Monitor,
        InactiveQC
    }

    public enum VoiceType
    {
        Unknown,
        Asterisk,
        Broadworks,
        Lync
    }
}
