/*
 * Serializable customer-survey flag plus a nullable AdvancedQueueSurveyPromptMode; either may be
 * left null when unset.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues.Advanced
{
    [DataContract]
    public class AdvancedQueueCustomerSurvey
    {
        [DataMember]
        public bool? DoSurvey { get; set; }


        [DataMember]
        public AdvancedQueueSurveyPromptMode? SurveyPromptMode { get; set; }
    }
}
