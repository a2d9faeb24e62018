/*
 * Serializable digit-collection options: an Audio value, a digit count, a TimeSpan timeout and an
 * attempt count, each nullable so unset values stay null.
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues.Advanced
{
    [DataContract]
    public class AdvancedQueueDigitCollectionSettings
    {
        [DataMember]
        public string Audio { get; set; }


        [DataMember]
        public int? MaxDigits { get; set; }

        [DataMember]
        public TimeSpan? Timeout { get; set; }

        [DataMember]
        public int? Attemps { get; set; }

    }
}
