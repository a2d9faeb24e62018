/*
 * Enumerations classifying queue kinds, the system handling a queue, and channel events.
 */
namespace Brivevan.Cs.Mod.Switch {
    public enum SwitchQueueType {
        /// <summary>
        /// Asterisk
        /// </summary>
        Switch,
        ContactCenter,
        Chat,
        Mail,
        Social

    }

    /// <summary>
    /// Numbering starts at 1, so Broadworks through CustomChat are 2 to 8 and 0 is not a member.
    /// Unknown is pinned to 99.
    /// </summary>
    public enum SwitchQueueHandlerType {
        /// <summary>
        /// GateKeeper Contact Center
        /// </summary>
        Asterisk = 1,
        Broadworks, 
        LyncVoice, 
        LyncChat, 
        Xmpp,
        Mail,
        Social,
        CustomChat,
        Unknown = 99
    }

    /// <summary>
    /// Empty is 0 and is the default; Unknown is last, at 21, so adding members in the middle
    /// shifts the values that follow.
    /// </summary>
    public enum SwitchChannelEventType {
        Empty,
        BridgeFailed,
        BridgeSuccess,
        CallBackDial,
        CallBackOfferAccepted,
        CallBackOfferFailed,
        CallBackOfferListening,
        CallBackOfferTrying,
        CallBackResceduled,
        CallBackResolved,
        Enqueued,
        DialTrying,
        DialFailed,
        DialSuccess,
        TransferTrying,
        TransferFailed,
        TransferSuccess,
        SpyTrying,
        SpyRinging,
        SpySucceeded,
        SpyFailed,
        Unknown
    }
}
