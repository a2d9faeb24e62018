/*
 * Holds an Id, a DisplayName and a Level; a zero Id or Level is omitted when serialized, while a
 * null DisplayName is still written as null.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Common
{
    [DataContract]
    public class Skill
    {
        [DataMember(EmitDefaultValue = false)]
        public int Id { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Level { get; set; }
    }
}
