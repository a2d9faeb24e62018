/*
 * Holds the queue overview's search text and scope; Update stores both and passes them on to the
 * UpdateFilter callback.
 */
using Brivevan.Cs.Mod.Switch.QueueOverview.ViewModels;

namespace Brivevan.Cs.Mod.Switch.QueueOverview
{
    public class QueueFilter
    {
        public string SearchString { get; set; }
        public QueueOverviewFilter ScopeFilter { get; set; }
        public UpdateFilter UpdateFilter { get; set; }
        public QueueFilter(string searchString, QueueOverviewFilter scopeFilter)
        {
            SearchString = searchString;
            ScopeFilter = scopeFilter;
        }

        public void Update(string searchString, QueueOverviewFilter scopeFilter)
        {
            SearchString = searchString;
            ScopeFilter = scopeFilter;
            // With no callback attached, the new values are still stored but nobody is notified;
            // the constructor never invokes it.
            UpdateFilter?.Invoke(searchString, scopeFilter);
        }
    }
}
