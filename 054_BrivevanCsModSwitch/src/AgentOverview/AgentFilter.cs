/*
 * Holds the current agent search text and scope filter. Update stores both values first and then
 * passes them to the UpdateFilter callback, if one is attached, so a listener already sees the new
 * values in the properties.
 */
using Brivevan.Cs.Mod.Switch.AgentOverview.ViewModels;

namespace Brivevan.Cs.Mod.Switch.AgentOverview
{
    public class AgentFilter
    {
        public string SearchString { get; set; }
        public AgentOverviewFilter ScopeFilter { get; set; }

        public UpdateFilter UpdateFilter { get; set; }

        public AgentFilter(string searchString, AgentOverviewFilter scopeFilter)
        {
            SearchString = searchString;
            ScopeFilter = scopeFilter;
        }

        public void Update(string searchString, AgentOverviewFilter scopeFilter)
        {
            SearchString = searchString;
            ScopeFilter = scopeFilter;

            UpdateFilter?.Invoke(searchString, scopeFilter);
        }
    }
}
