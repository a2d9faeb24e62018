using System;

namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence
{
    /// <summary>
    /// The agent state of a call-centre user, when it last changed, and the call centres the
    /// agent is logged into.
    /// </summary>
    [Serializable]
    public class CallCenterAgent
    {
        public AgentState AgentState { get; set; }
        public DateTime? StateLastModified { get; set; }
        public CallCenterAgentAvailabilityData[] CallcenterAgentAvailability { get; set; }

        public CallCenterAgent() { }

        public CallCenterAgent(AgentState agentState, DateTime? stateLastModified)
        {
            AgentState = agentState;
            StateLastModified = stateLastModified;
        }
    }
}
