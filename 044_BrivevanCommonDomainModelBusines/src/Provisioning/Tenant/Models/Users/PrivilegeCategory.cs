/*
 * A privilege category identified by an optional Id and Name, both left out of the serialized form
 * while null.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Users
{
    [DataContract]
    public class PrivilegeCategory
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Name { get; set; }
    }
}
