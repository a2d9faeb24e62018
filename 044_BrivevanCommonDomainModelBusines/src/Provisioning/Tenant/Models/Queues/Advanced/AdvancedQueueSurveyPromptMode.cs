/*
 * Survey prompt modes 1 to 3, same values as SwitchSurveypromptMode; the default 0 matches no
 * member.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues.Advanced
{
    [DataContract]
    public enum AdvancedQueueSurveyPromptMode
    {
        [EnumMember]
        None = 1,
        [EnumMember]
        Info = 2,
        [EnumMember]
        Prompt = 3
    }
}
