/*
 * Names one privilege by optional Id and Name and links it to its PrivilegeCategory object. Each
 * of these is omitted from serialization when null.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Users
{
    [DataContract]
    public class Privilege
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public PrivilegeCategory Category { get; set; }
    }
}
