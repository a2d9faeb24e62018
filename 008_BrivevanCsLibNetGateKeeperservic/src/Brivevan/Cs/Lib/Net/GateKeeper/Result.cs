/*
 * Outcome codes for GateKeeper requests: Ok is -1, errors count up from 0, and ParseError,
 * NotConnected and Unknown sit at 1000, 1001 and 2000.
 */
namespace Brivevan.Cs.Lib.Net.GateKeeper
{
    public enum Result
    {
        /// <summary>
        /// Because Ok is -1, a Result that is never assigned holds 0, which is CouldNotFindUser, so
        /// success has to be set explicitly.
        /// </summary>
        Ok = -1,

        CouldNotFindUser = 0,
        RequestCouldNotBeCompleted = 1,
        FatalErrorCompletingRequest = 2,
        SettingDndFailed = 3,
        DndElementNotSetNoAction = 4,
        UnknownRequest = 5,
        DndNotSupported = 6,
        NoImageForUser = 7,
        OperationFailed = 8,
        PermissionDenied = 9,
        NoLogo = 10,
        EndComesBeforeBegin = 11,
        UnknownHuntgroup = 12,
        NotImplemented = 13,
        UserNotLoggedIn = 14,
        NoQueues = 15,
        InvalidItem = 16,
        NotAvailable = 17,
        NoCallback = 18,
        UnknownQueue = 19,
        NumberRequired = 20,
        InvalidCallCount = 21,
        NoActiveCalls = 22,
        NoRingingCalls = 23,
        VoicemailDeactivated = 24,
        Unauthorized = 25,
        InternalServerError = 26,
        MultipleChannels = 27,
        Cancelled = 28,
        ConfigurationError = 29,
        TemporarilyUnavailable = 30,
        InvalidState = 31,

        /// <summary>
        /// The numbers jump from 31 to 34 here, so 32 and 33 name no member.
        /// </summary>
        AgentAlreadyLoggedIn = 34,
        ParseError = 1000,
        NotConnected = 1001,
        Unknown = 2000,
        /// <summary>
        /// With no explicit value it follows Unknown and becomes 2001.
        /// </summary>
        Timeout_VZ
    }
}
