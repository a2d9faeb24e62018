/*
 * Auto is -1, so the default 0 is Disabled, not Auto.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    [DataContract]
    public enum XmppTlsType
    {
        [EnumMember]
        Auto = -1,
        [EnumMember]
        Disabled = 0,
        [EnumMember]
        Enabled = 1
    }
}
