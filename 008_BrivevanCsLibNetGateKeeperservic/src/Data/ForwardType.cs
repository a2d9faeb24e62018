/*
 * Forward kinds 0 to 5, with the same names and numbers as AgentForwardType.
 */
namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    public enum ForwardType
    {
        Unknown = 0,
        Normal = 1,
        Busy = 2,
        NoAnswer = 3,
        NotReached = 4,
        RemoteOffice = 5
    }
}
