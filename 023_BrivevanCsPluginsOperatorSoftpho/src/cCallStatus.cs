/*
 * Defines enums for call status and call direction, each ending with an unknown member for values
 * that cannot be classified.
 */
namespace Brivevan.Cs.Plugins.OperatorSoftphone
{
    public enum CallStatus
    {
        waiting,
        talking,
        holding,
        completed,
        missed,
        rejected,
        unknown
    }

    public enum PhoneDirection
    {
        incoming,
        outgoing,
        unknown
    }
}
