/*
 * Holds a nullable survey flag and a nullable prompt mode enum; each is omitted from serialized
 * output when null and reads back as null when absent.
 */
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Global.Settings
{
    [DataContract]
    public class GlobalSurveyDefaultSettings
    {
        [DataMember(EmitDefaultValue = false)]
        public bool? DoSurvey { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public SwitchSurveypromptMode? SurveyPromptMode { get; set; }
    }
}
