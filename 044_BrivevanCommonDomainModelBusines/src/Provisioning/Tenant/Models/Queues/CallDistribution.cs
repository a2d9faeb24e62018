/*
 * Holds a queue's call distribution settings as plain settable properties with no serializer
 * attributes or checks, and VoiceCallDistribution extends it with one voice-only field.
 */
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Queue;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    public class CallDistribution
    {
        public int CallerRatedLowPrioExpiry { get; set; }
        public CallerRatedQueueingOptionsEnum CallerRatedQueueing { get; set; }
        public string DirectoryId { get; set; }
        public DistributionMethodEnum Distribution { get; set; }
        public bool HistoricalRouting { get; set; }
        public int HistoricalRoutingMaxTime { get; set; }
        public bool IsCallerRatedDistributionEnabled { get; set; }
        public bool IsFollowMePriorityAutomatic { get; set; }
        /// <summary>
        /// The four standby members form two activate and deactivate pairs, one counted in calls
        /// and one in time, and nothing here keeps either pair in order.
        /// </summary>
        public int StandbyCallsActivate { get; set; }
        public int StandbyCallsDeactive { get; set; }
        public int StandbyTimeActivate { get; set; }
        public int StandbyTimeDeactivate { get; set; }
        public int Weight { get; set; }
    }
}
