/*
 * Busy rule actions with explicit values 0 to 5. DeclineOnBusy, not Nothing, is at 0 and so the
 * default of an unset field; Nothing is 5.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    [DataContract]
    public enum LyncBusyOnBusyRuleAction
    {
        [EnumMember]
        DeclineOnBusy = 0,
        [EnumMember]
        FollowLyncClientUnansweredCalls = 1,
        [EnumMember]
        LyncVoiceMailOnBusy = 2,
        [EnumMember]
        ForwardCallsOnBusyToOtherNumber = 3,
        [EnumMember]
        ForwardCallsOnBusy = 4,
        [EnumMember]
        Nothing = 5
    }
}
