/*
 * Saves and restores the agent overview filter; Get may return null.
 */
using Brivevan.Cs.Mod.Switch.AgentOverview.ViewModels;

namespace Brivevan.Cs.Mod.Switch.AgentOverview {
    public interface IAgentOverviewFilterConfig {
        void Set(AgentOverviewFilter filter);
        AgentOverviewFilter? Get();
    }
}
