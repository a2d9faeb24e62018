/*
 * MuteCurrentCall is 0, so an unset value means mute, not hold.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public enum ClientConfigurationMuteHoldCallOption
    {
        [EnumMember]    
        HoldCurrentCall = 1,
        [EnumMember]
        MuteCurrentCall = 0
    }
}
