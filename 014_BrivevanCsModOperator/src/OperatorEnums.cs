/*
 * Holds enumerations shared across the operator module. They cover call and user events, forward
 * level and filter, a user's line state and server observation state, and supervisor access
 * aspects. The file also declares the forward event delegate.
 */
namespace Brivevan.Cs.Mod.Operator
{
    public enum EventType
    {
        /// <summary>
        /// Members take implicit values from 0 in declaration order, so reordering or inserting
        /// members changes the numbers of every member after the change.
        /// </summary>
        Activation,
        Ending,
        Holding,
        Incoming,
        OffHook,
        Outgoing,
        Resume,

        EMLogin,
        EMLogout,

        MultiLogout,

        UserChange,
        UserSubscribe,
        UserUnsubscribe,

        HuntgroupLogin,
        HuntgroupLogout,

        FreeSeatingActivation,
        FreeSeatingDeactivation,

        ForwardChange,

        ForceSubscribe,
        /// <summary>
        /// Last member, so its number moves whenever a member is added above it.
        /// </summary>
        Unknown
    }

    namespace InnerTypes
    {
        public enum ForwardLevel
        {
            /// <summary>
            /// Same members in the same order as CallForward.CFLevel, so both enums share numbers.
            /// </summary>
            Normal,
            Calendar,
            Permanent,
            Unknown
        }

        public enum ForwardFilter
        {
            All,
            Internal,
            External,
            PhoneNumber,
        }
    }

    public enum UserPhoneState
    {
        Activation,
        Talking,
        /// <summary>
        /// Values run Activation 0 through Unknown 9, then Idle 10 to Applied 14.
        /// </summary>
        Ringing, RingingNoAnswer,
        Dialing,
        OnHold,
        Resume,
        OffHook,
        Ending,
        Unknown,
        // Line states ZyDesk's screens test that this module does not report, and other names of
        // the states above that the screens use.
        Idle,
        NotRegistered,
        registeredAndIdle,
        Recocerablerror,
        Applied,
        /// <summary>
        /// Each alias shares the number of the state it names, so Hold equals OnHold and ToUs
        /// equals Alerting equals Ringing; ToString on such a value may print any of the names.
        /// </summary>
        Hold = OnHold,
        Connected = Talking,
        Alerting = Ringing,
        RingOut = Dialing,
        OnHoldInactive = OnHold,
        ToUs = Ringing,
    }

    public enum UserServerState
    {
        Error,
        Observed,
        NotObserved
    }

    public delegate void ForwardEventHandler(object sender, ForwardEventArgs e);

    public enum AccessAspect
    {
        Answer,
        SupervisorLogInOutAgents,
        SupervisorLogInOutHuntgroup,
        SupervisorListenIn,
        SupervisorBargeIn,
    }
}
