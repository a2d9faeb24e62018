/*
 * Identifies a member of a SecurityRole by three optional values, Id, DN and Name. Each is omitted
 * from serialization while null.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Users
{
    [DataContract]
    public class SecurityRoleUser
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string DN { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Name { get; set; }
    }
}
