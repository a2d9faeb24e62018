/*
 * Pairs an Id with a Level, both plain ints; a zero in either is left out of serialized output and
 * reads back as zero.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Common
{
    [DataContract]
    public class AgentSkill
    {
        [DataMember(EmitDefaultValue = false)]
        public int Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Level { get; set; }
    }
}
