/*
 * Kinds of agent call forward; Unknown is zero and the default value.
 */
namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public enum AgentForwardType
    {
        Unknown = 0,
        Normal = 1,
        Busy = 2,
        NoAnswer = 3,
        NotReached = 4,

        RemoteOffice = 5
    }
}
