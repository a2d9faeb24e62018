/*
 * Holds an operator's default device, the device in use, and the list of all devices. Every member
 * is always serialized, null included.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Users
{
    [DataContract]
    public class UserOperator
    {
        [DataMember]
        public OperatorDevice DefaultDevice { get; set; }

        [DataMember]
        public List<OperatorDevice> Devices { get; set; }

        [DataMember]
        public OperatorDevice UsedDevice { get; set; }

    }
}
