/*
 * Saves and restores the queue overview filter; Get may return null.
 */
using Brivevan.Cs.Mod.Switch.QueueOverview.ViewModels;

namespace Brivevan.Cs.Mod.Switch.QueueOverview {
    public interface IQueueOverviewFilterConfig {
        void Set(QueueOverviewFilter filter);
        QueueOverviewFilter? Get();
    }
}
