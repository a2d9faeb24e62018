/*
 * Extends AgentData with one settable ActiveChannel, which is null until it is assigned.
 */
namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public class SpyAgentData : AgentData
    {
        public ChannelData ActiveChannel { get; set; }
    }
}
