/*
 * Queue overview scopes; Unknown is 0, the enum's default value.
 */
namespace Brivevan.Cs.Mod.Switch.QueueOverview.ViewModels {
    public enum QueueOverviewFilter {
        Unknown = 0,
        AllQueues = 1,
        AllOpenQueues = 2,
        SubscribedQueues = 3,
        MyQueues = 4
    }
}
