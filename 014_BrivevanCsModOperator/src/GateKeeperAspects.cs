/*
 * Defines twelve string constants, each equal to its own identifier, so callers can pass and
 * compare these values without repeating the literals.
 */
namespace Brivevan.Cs.Mod.Operator
{
    /// <summary>
    /// Because the members are const, their values are copied into code that uses them, so changing
    /// one means rebuilding those callers.
    /// </summary>
    public class GateKeeperAspects
    {
        public const string NOT_DEFINED = "NOT_DEFINED";
        public const string VISIBLE = "VISIBLE";
        public const string PRESENCE = "PRESENCE";
        public const string CALENDAR_DETAILS = "CALENDAR_DETAILS";
        public const string ABSENCE = "ABSENCE";
        public const string CALL_CONTROL = "CALL_CONTROL";
        public const string CALENDAR_FREE_BUSY = "CALENDAR_FREE_BUSY";
        public const string PICK = "PICK";
        public const string FORWARD = "FORWARD";
        public const string CALL_INFO_EXTERNAL = "CALL_INFO_EXTERNAL";
        public const string CALL_INFO_INTERNAL = "CALL_INFO_INTERNAL";
        public const string SUPERVISOR = "SUPERVISOR";

    }
}
