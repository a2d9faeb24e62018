/*
 * Forms the root of the global settings tree, with six nested sections for agent defaults, reason
 * codes, search, queue defaults, outgoing calls and surveys. Each section is omitted from output
 * when null, so a partial tree carries only the sections that were set, and a reader must expect
 * any of them to be null.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Global.Settings
{
    [DataContract]
    public class GlobalSettings
    {
        [DataMember(EmitDefaultValue = false)]
        public GlobalAgentDefaultSettings AgentDefaultSettings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public GlobalAgentReasonCodes AgentReasonCodes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public GlobalAgentSearchSettings AgentSearchSettings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public GlobalQueueDefaultSettings QueueDefaultSettings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public GlobalOutgoingCalls OutgoingCalls { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public GlobalSurveySettings SurveySettings { get; set; }
    }
}
