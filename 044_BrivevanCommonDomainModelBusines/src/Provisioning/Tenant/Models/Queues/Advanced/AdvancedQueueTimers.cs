/*
 * Serializable queue timer settings holding one nullable TimeSpan, WrapUpTime.
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues.Advanced
{
    [DataContract]
    public class AdvancedQueueTimers
    {
        [DataMember]
        public TimeSpan? WrapUpTime { get; set; }
    }
}
