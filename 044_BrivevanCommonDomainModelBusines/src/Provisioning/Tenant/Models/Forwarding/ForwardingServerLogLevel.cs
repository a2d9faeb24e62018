using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Forwarding
{
    /// <summary>
    /// Members lack EnumMember and are numbered by position, ALL 0 to NONE 8.
    /// </summary>
    [DataContract]
    public enum ForwardingServerLogLevel
    {
        ALL,
        SEVERE,
        WARNING,
        INFO,
        CONFIG,
        FINE,
        FINER,
        FINEST,
        NONE
    }
}
