/*
 * Carries a message, an integer OperationId and an AgentSkill reference. OperationId is a plain
 * int, so it reads 0 when it is not sent.
 */
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Common;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Agents
{
    [DataContract]
    public class AgentSkillsResult
    {
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public int OperationId { get; set; }

        [DataMember]
        public AgentSkill Reference { get; set; }
    }
}
