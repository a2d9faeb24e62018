/*
 * Four int settings for queue limits on new and waiting calls and a service goal with its warning
 * level.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    public class Threshold
    {
        public int QueueLimitNewCalls { get; set; }

        public int QueueLimitWaitingCalls { get; set; }

        public int ServiceGoalSeconds { get; set; }

        public int ServiceGoalWarningLevel { get; set; }
    }
}
