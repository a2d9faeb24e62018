/*
 * Forward levels 0 to 5; PERMANENT and Temporary are aliases for Permanent (3) and Normal (1).
 */
namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    public enum ForwardLevel
    {
        Unknown = 0,
        Normal = 1,
        Calendar = 2,
        Permanent = 3,
        Always = 4,
        Queued = 5,
        PERMANENT = Permanent,
        Temporary = Normal
    }
}
