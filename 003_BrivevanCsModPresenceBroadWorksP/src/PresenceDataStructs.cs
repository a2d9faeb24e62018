/*
 * Defines the enumerations that describe presence and call data: conference and call states, call
 * personality, release and redirect causes, agent state, queue updates, recall, ring patterns,
 * play/collect results, call type, hoteling access, pause/resume notification and recording
 * states. None of them declares explicit values, so each member's number is its position counting
 * from 0. The first member is what default(T) and an unset field produce.
 */
using System;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence
{
    /// <summary>
    /// The member names are lowercase, so ToString and Enum.Parse work with these exact spellings.
    /// </summary>
    [Serializable]
    public enum ItemChoiceType
    {
        callCenterUserId,
        huntGroupUserId
    }

    [Serializable]
    public enum ConferenceState
    {
        Unknown,
        Active,
        Held,
        Released
    }

    [Serializable]
    public enum CallState
    {
        Unknown,
        Ringing,
        Talking,
        OnHold,
        RemoteOnHold,
        Detached,
        Ended
    }

    [Serializable]
    public enum Personality
    {
        Unknown,
        Originator,
        Terminator,
        ClickToDial
    }

    /// <summary>
    /// Adding or reordering members shifts the numbers of every member after them. That changes the
    /// meaning of any value already stored or exchanged as an integer.
    /// </summary>
    [Serializable()]
    public enum ReleaseCause
    {
        Unknown,
        Busy,
        Forbidden,
        RoutingFailure,
        GlobalFailure,
        RequestFailure,
        ServerFailure,
        TranslationFailure,
        TemporarilyUnavailable,
        UserNotFound,
        RequestTimeout,
        DialToneTimeout,
        InsufficientCredits,
        CallRedirected
    }

    [Serializable()]
    public enum RedirectReason
    {
        Unknown,
        UserBusy,
        NoAnswer,
        Unavailable,
        Unconditional,
        TimeOfDay,
        DoNotDisturb,
        Deflection,
        FollowMe,
        OutOfService,
        Away,
        Transfer,
        Voicemail,
        HuntGroup,
        CallCenter,
        Routepoint
    }

	[Serializable()]
	public enum AgentState
	{
		Unknown,
		LoggingIn,
		Available,
		Unavailable,
		WrapUp,
		LoggedOut
	}

    [Serializable()]
    public enum RecallType
    {
        Unknown,
        BusyCampOnCallback,
        CallTransferRecall,
        CallParkRecall,
        AutomaticHoldRetrieveRecall
    }

	[Serializable()]
	public enum QueueUpdateReason
	{
		Unknown,
		Abandoned,
		Added,
		Answered,
		CFGNAExternalTimeout,
		Overflow,
		Reordered,
		Transferred,
		Updated
	}

    [Serializable()]
    public enum DistinctiveRing
    {
        /// <summary>
        /// None is 0, so an unset ring pattern reads as no distinctive ring.
        /// </summary>
        None,
        Bellcoredr2,
        Bellcoredr3,
        Bellcoredr4
    }

    [Serializable()]
    public enum PlayCompletionReasonTypes
    {
        /// <summary>
        /// Unlike most enums here, Unknown comes last (value 8). So
        /// default(PlayCompletionReasonTypes) and any zeroed field read as Match, not Unknown.
        /// </summary>
        Match,
        NoMatch,
        Timeout,
        Eof,
        StoppedOutOfQueue,
        StoppedNewPlayCollect,
        StoppedOfferedWithRingback,
        Error,
        Unknown
    }

    public enum CallType
    {
        Unknown,
        Group,
        Enterprise,
        Network,
        Emergency,
        Repair,
        Error,
        CityWideCentrex,
        PrivateDialPlan
    }

    [Serializable()]
    public enum PlayCollectTypes
    {
        Unknown,
        Treatment,
        MOH,
        Ringback,
        Busy,
        Silence
    }

	[Serializable()]
    public enum AlternateAddressType
    {
        None,
        Fax
    }
    public enum HotelingHostAccessLevel
    {
        Unknown,
        Enterprise,
        Group
    }

    public enum PauseResumeNotifyMethod
    {
        None,
        Announcement,
        BeepOnly
    }

    public enum RecordingStates
    {
        /// <summary>
        /// None is 0, so a new RecordingStates field starts as None. Pending through Stopped follow
        /// as 1 through 5.
        /// </summary>
        None,
        Pending,
        Started,
        Paused,
        Failed,
        Stopped
    }
}
