/*
 * Models what happens when a queue cannot take work: FailoverBase carries the action for an
 * unmonitored queue, FailoverVoice adds Failover targets for the closed and open cases, and
 * FailoverChat adds texts instead.
 */
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Queue;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public abstract class FailoverBase
    {
        [DataMember]
        public FailoverActionEnum UnmonitoredQueueAction { get; set; }
    }

    /// <summary>
    /// Failover does not derive from FailoverBase; it is only a target record, used twice inside
    /// FailoverVoice.
    /// </summary>
    [DataContract]
    public class Failover
    {
        [DataMember]
        public string Announcement { get; set; }

        [DataMember]
        public string ForwardNumber { get; set; }

        /// <summary>
        /// The nullable ints have no EmitDefaultValue setting, so a null one is written as an
        /// explicit nil element.
        /// </summary>
        [DataMember]
        public int? ForwardSipTrunkId { get; set; }

        [DataMember]
        public int? IvrMenuId { get; set; }

        [DataMember]
        public int? QueueId { get; set; }
    }

    [DataContract]
    public class FailoverVoice : FailoverBase
    {
        [DataMember]
        public Failover FailoverQueueClosed { get; set; }

        [DataMember]
        public Failover FailoverQueueOpen { get; set; }
    }

    [DataContract]
    public class FailoverChat : FailoverBase
    {
        [DataMember]
        public string QueueClosedText { get; set; }

        [DataMember]
        public string QueueOpenQueueFullText { get; set; }

        [DataMember]
        public string QueueOpenUnmonitoredText { get; set; }
    }
}
