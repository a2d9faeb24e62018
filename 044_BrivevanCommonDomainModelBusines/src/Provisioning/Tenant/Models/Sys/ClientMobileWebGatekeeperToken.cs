/*
 * Serializable pairing of a service name with a token string; either value is omitted from
 * serialized data when null.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class ClientMobileWebGateKeeperToken
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? ServiceName { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? Token { get; set; }
    }
}
