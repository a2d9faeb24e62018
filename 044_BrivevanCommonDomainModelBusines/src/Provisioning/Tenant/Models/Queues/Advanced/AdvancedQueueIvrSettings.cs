/*
 * Serializable IVR options for an advanced queue, pairing requeue limits by call count and by
 * TimeSpan with an announcement, an offer frequency and an IvrId; all members are nullable.
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues.Advanced
{

    [DataContract]
    public class AdvancedQueueIvrSettings
    {
        [DataMember]
        public int? RequeueLimitCalls { get; set; }

        [DataMember]
        public TimeSpan? RequeueLimitTime { get; set; }

        [DataMember]
        public string RequeueAnnouncement { get; set; }

        [DataMember]
        public TimeSpan? RequeueOfferFrequenzy { get; set; }

        [DataMember]
        public int? IvrId { get; set; }
    }
}
