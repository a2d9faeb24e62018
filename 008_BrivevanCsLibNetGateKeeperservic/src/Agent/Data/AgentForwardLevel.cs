/*
 * Levels at which an agent forward can be set; Unknown is zero and the default.
 */
namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public enum AgentForwardLevel
    {
        Unknown = 0,

        Normal = 1,

        Calendar = 2,

        Permanent = 3
    }
}
