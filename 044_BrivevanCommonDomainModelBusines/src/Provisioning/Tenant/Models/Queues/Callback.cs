/*
 * Serializable record of a scheduled callback with its number, queue, times, caller details, note,
 * direction, active flag and channel; every member omits default values.
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public class Callback
    {
        [DataMember(EmitDefaultValue = false)]
        public string ZyTag { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string CallbackNumber { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string QueueName { get; set; }

        /// <summary>
        /// Unset, this non-nullable DateTime equals DateTime.MinValue and is omitted; deserializing
        /// then yields MinValue again.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime CallbackTime { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime ScheduleTime { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Displayname { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Receptionist { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Note { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool IsOutbound { get; set; }

        /// <summary>
        /// Nullable so an explicit false is still sent; only null is omitted, unlike IsOutbound.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool? IsActive { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ChannelID { get; set; }
    }
}
