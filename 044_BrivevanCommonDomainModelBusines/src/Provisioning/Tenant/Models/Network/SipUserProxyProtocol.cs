/*
 * Proxy transports numbered 1 to 3, with UDP at 1; the default 0 matches no member.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    [DataContract]
    public enum SipUserProxyProtocol
    {
        [EnumMember]
        UDP = 1,
        [EnumMember]
        TCP = 2,
        [EnumMember]
        TCP_TLS = 3
    }
}
