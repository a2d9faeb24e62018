/*
 * Serializable callback options for an advanced queue, with call-count and TimeSpan limits, caller
 * id, queue id, announcement, digit and two flags. Every member is nullable, so an unset value
 * stays null. Since no member sets EmitDefaultValue to false, nulls are still written when
 * serialized.
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues.Advanced
{

    [DataContract]
    public class AdvancedQueueCallbackSettings
    {
        [DataMember]
        public int? CallbackLimitCalls { get; set; }

        [DataMember]
        public TimeSpan? CallbackLimitTime { get; set; }

        [DataMember]
        public TimeSpan? NoCallbacksWhenClosingTime { get; set; }

        [DataMember]
        public string CallbackCallerId { get; set; }

        [DataMember]
        public int? CallbackQueueID { get; set; }

        [DataMember]
        public string CallbackAnnouncement { get; set; }

        [DataMember]
        public TimeSpan? CallbackofferFrequenzy { get; set; }

        [DataMember]
        public string CallbackDigit { get; set; }

        [DataMember]
        public bool? IsCallbackRecordEnabled { get; set; }

        [DataMember]
        public bool? IsAttachCbIvrEnabled { get; set; }
    }
}
