using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Forwarding
{
    /// <summary>
    /// Members are marked EnumMember and are numbered by position, ALL 0 to NONE 8.
    /// </summary>
    [DataContract]
    public enum ForwardingServerLogLevel
    {
        [EnumMember] ALL,
        [EnumMember] SEVERE,
        [EnumMember] WARNING,
        [EnumMember] INFO,
        [EnumMember] CONFIG,
        [EnumMember] FINE,
        [EnumMember] FINER,
        [EnumMember] FINEST,
        [EnumMember] NONE
    }
}
