/*
 * Represents one entry in an IVR menu: an action type with its value, plus optional queue, IVR,
 * SIP trunk, extension and language details, each left out of output when null.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public class IvrMenuAction
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int IvrMenuId { get; set; }

        /// <summary>
        /// ActionId and IvrMenuId use a bare DataMember and are always written, 0 included.
        /// </summary>
        [DataMember]
        public IvrActionType ActionId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Value { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Announcement { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? QueueId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string QueueName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string QueueNumber { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? IvrId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string IvrName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? SipTrunkId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string SipTrunkName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Extension { get; set; }

        /// <summary>
        /// EmitDefaultValue false drops only null here, because the default of bool? is null, so
        /// false is still written, just as a QueueId of 0 is.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool? IsLyncVm { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ValueEnd { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Language { get; set; }
    }
}
