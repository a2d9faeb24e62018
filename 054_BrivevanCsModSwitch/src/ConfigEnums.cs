using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Switch {
    // A repeat of ContinueDialDelegate.cs's delegate, which is built.
#if REPEATED_CONTINUE_DIAL_DELEGATE
    // Signature changed here so this can be used automatically by the form designer
    public delegate void ContinueDialDelegate();
#endif

    /// <summary>
    /// Explicit numbers keep the stored codes stable; NULL (16) means no action and must never be
    /// sent as a request.
    /// </summary>
    public enum StateAction {
        Bridge = 1,
        CallbackListen = 2,
        Dial = 3,
        End = 4,
        Hold = 5,
        Resume = 6,
        ResumePark = 7,
        Park = 8,
        Pick = 9,
        Transfer = 10,
        CampOnHold = 11,
        ToggleHold = 12,
        TransferAttended = 13,
        TransferUnattended = 14,
        Spying = 15,
        NULL = 16,  // not for actions
    }

    public enum ConnectionState { DisConnected, Connected, Unavailable }

    public enum GUILevel { Normal = 0, Admin = 1, Operator = Normal, }

    /// <summary>
    /// Explicit values that may be stored or sent elsewhere: Secondary is 0, Backup is negative,
    /// and -2 is unused.
    /// </summary>
    public enum QueueSubscriptionRole {
        Primary = 1,
        Secondary = 0,
        Backup = -1,
        Unknown = -3
    }

    public enum FwdBreakthroughMethod {
        /// <summary>
        /// Forwarding Break Through disabled. Fwd link will only be attempted as a default behaviour.
        /// </summary>
        Disabled,

        /// <summary>
        /// Fwd break through on enabled using temporary fwd deactivation (CallFwdUnconditional / *72 / CallFwdOn).
        /// Calls are automatically accepted even if forwarding is activated using the script command "Accept".
        /// After removing temporary deactivation of fwd client waits for availability
        /// </summary>
        TemporaryFwdDisabled,

        /// <summary>
        /// Fwd break through using temporary call forwarding override (Channel state CallForwardingOverride).
        /// No call is accepted when forwarding is activated.
        /// </summary>
        CFAOverride,

        /// <summary>
        /// Fwd break through using request based forward (Channel state CallBreakthroughForward).
        /// No call is accepted when forwarding is activated.
        /// This break-through method provides unobtrusive behaviour and REQUIRES specific GateKeeper infrastructure.
        /// </summary>
        BreakthroughForward,

        // the names the switch plug-in's settings read and store, as numbers after the ones above
        Manual,
        Soft,
        POD,
        POI,
        Bad,
        FOWARD_ONCE,
        None = Disabled
    }

    /// <summary>
    /// Unknown is the last member; a value the client does not recognise maps to it rather than to
    /// Request.
    /// </summary>
    public enum SwitchUserMode {
        /// <summary>
        /// Client disconnects on remote request
        /// </summary>
        Request,
        /// <summary>
        /// Client disconnects on remote notify
        /// </summary>
        Notify,
        /// <summary>
        /// Call-centre distribution (the state machine logs in with it).
        /// </summary>
        CallCenter,
        /// <summary>
        /// Contact-centre agent without service-centre administration.
        /// </summary>
        ContactCenterAgent,

        Unknown,
        Notified = Notify
    }

    /// <summary>
    /// Numbered from 1, so a default of 0 is not a valid member.
    /// </summary>
    public enum SipTrunkMode {
        PhoneType = 1,
        Country = 2,
        Department = 3,
        Company = 4

    }

}
