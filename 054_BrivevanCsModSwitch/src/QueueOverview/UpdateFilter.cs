/*
 * Callback that receives search text together with the chosen queue-overview scope.
 */
using Brivevan.Cs.Mod.Switch.QueueOverview.ViewModels;

namespace Brivevan.Cs.Mod.Switch.QueueOverview {
    public delegate void UpdateFilter(string searchString, QueueOverviewFilter scopeFilter);
}
