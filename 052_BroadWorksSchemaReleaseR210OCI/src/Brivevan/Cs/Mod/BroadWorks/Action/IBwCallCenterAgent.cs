/*
 * Declares call center agent operations keyed by user ID: reading or setting an agent's state, and
 * setting availability for one call center.
 */
using System;

namespace Brivevan.Cs.Mod.BroadWorks.Action
{
    public interface IBwCallCenterAgent
    {
        Presence.BroadWorksPresence.CallCenterAgent GetCallCenterAgentState(string userId);

        bool SetCallCenterAgentState(string userId, Presence.BroadWorksPresence.AgentState state);

        bool SetCallCenterAgentAvailability(string userId, string callCenterId, bool available);
    }
}
