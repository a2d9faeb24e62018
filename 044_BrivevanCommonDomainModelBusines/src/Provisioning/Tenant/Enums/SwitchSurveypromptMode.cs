/*
 * Survey prompt modes numbered 1 to 3, matching AdvancedQueueSurveyPromptMode; the default 0
 * matches no member.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums
{
    [DataContract]
    public enum SwitchSurveypromptMode
    {
        [EnumMember]
        None = 1,
        [EnumMember]
        Info = 2,
        [EnumMember]
        Prompt = 3
    }
}
