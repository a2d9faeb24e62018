/*
 * Call states numbered 0 to 10, followed by alias names that reuse those values.
 */
namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    public enum CallState
    {
        Unknown = 0,
        OnHook = 1,
        OffHook = 2,
        Alerting = 3,
        Dialing = 4,
        Talking = 5,
        Held = 6,
        Bridged = 7,
        NotInUse = 8,
        Received = 9,
        OneSidedCall = 10,
        /// <summary>
        /// Aliases share numbers with the states above; for example Idle and CALLSTATE_Idle are
        /// both 8, like NotInUse, so ToString on such a value may print any of these names.
        /// </summary>
        Idle = NotInUse,
        Ringing = Alerting,
        Calling = Dialing,
        TwoSidedCall = Talking,
        OnHoldCall = Held,
        // names ZyDesk's call actions use
        CALLSTATE_Idle = NotInUse,
        CALLSTATE_Ringing = Alerting,
        CALLSTATE_Talking = Talking,
        CALLSTATE_Held = Held,
    }
}
