/*
 * Callback that receives search text together with the chosen agent-overview scope.
 */
using Brivevan.Cs.Mod.Switch.AgentOverview.ViewModels;

namespace Brivevan.Cs.Mod.Switch.AgentOverview {
    public delegate void UpdateFilter(string searchString, AgentOverviewFilter scopeFilter);
}
