/*
 * Break-through modes: Disabled is 0 and the default, TemporaryCancelForward is 1.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public enum ClientConfigurationBreakThroughMethod
    {
        [EnumMember]
        Disabled,
        [EnumMember]
        TemporaryCancelForward
    }
}
