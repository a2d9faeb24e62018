/*
 * Serializable skill-based routing switch and its AdvancedQueueSkill list; the list stays null
 * until assigned, as no initializer creates it.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues.Advanced
{
    [DataContract]
    public class AdvancedQueueSkillBasedRouting
    {
        [DataMember]
        public bool? IsSkillBasedRoutingEnabled { get; set; }

        [DataMember]
        public List<AdvancedQueueSkill> Skills { get; set; }
    }
}
