/*
 * Proxy XML formats 0 to 2; Generic, at 0, is the default.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    [DataContract]
    public enum SipUserProxyXmlFormat
    {
        [EnumMember]
        Generic = 0,
        [EnumMember]
        Asterisk = 1,
        [EnumMember]
        TeliaFI = 2
    }
}
