/*
 * Describes an operator device by PhoneType, PbxId, phone number and config type. Every member is
 * always serialized, nulls included, and the non-nullable ConfigType always has a value.
 */
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Users
{
    [DataContract]
    public class OperatorDevice
    {

        [DataMember]
        public string PhoneType { get; set; }

        [DataMember]
        public string PbxId { get; set; }

        [DataMember]
        public string PhoneNumber { get; set; }

        [DataMember]
        public DeviceConfigTypeEnum ConfigType { get; set; }

    }
}
