/*
 * Configures a wallboard display: names, descriptions, queue and agent totals, and flags choosing
 * which figures it shows.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public class WallBoard
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string DisplayName { get; set; }

        /// <summary>
        /// The Show flags use a bare DataMember, so false is written and every flag is present in
        /// each serialized wallboard.
        /// </summary>
        [DataMember]
        public bool ShowLongestWaitTime { get; set; }

        [DataMember]
        public bool ShowServiceGoal { get; set; }

        [DataMember]
        public bool ShowNewsTicker { get; set; }

        [DataMember]
        public bool ShowClock { get; set; }

        /// <summary>
        /// Like Name and DisplayName, these descriptions are dropped when null, so a missing
        /// element reads back as null.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string NewsDescription { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ProfileDescription { get; set; }

        /// <summary>
        /// Unlike the strings, the nullable totals are written as nil when null, so a reader can
        /// tell an unset total from 0.
        /// </summary>
        [DataMember]
        public int? TotalQueues { get; set; }

        [DataMember]
        public int? TotalAgents { get; set; }

        [DataMember]
        public bool ShowStatus { get; set; }

        [DataMember]
        public bool ShowReasonCode { get; set; }

        [DataMember]
        public bool ShowTimeOnlineToday { get; set; }

        [DataMember]
        public bool ShowMaxWait { get; set; }

        [DataMember]
        public bool ShowStartTime { get; set; }

        [DataMember]
        public bool ShowAnsweredCalls { get; set; }

        [DataMember]
        public bool ShowOfflineAgents { get; set; }

        [DataMember]
        public bool ShowOutboundCalls { get; set; }
    }
}
