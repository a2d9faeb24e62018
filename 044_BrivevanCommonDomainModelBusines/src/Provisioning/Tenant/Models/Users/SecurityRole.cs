/*
 * Describes a security role with Id, Name and Description, the users assigned to it as
 * SecurityRoleUser entries, and the Privilege objects attached to it. All members are optional.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Users
{
    [DataContract]
    public class SecurityRole
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Description { get; set; }

        /// <summary>
        /// A null list is omitted while an empty list is written, so "no users" and "users not
        /// given" stay distinct.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<SecurityRoleUser> Users { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<Privilege> Privileges { get; set; }
    }
}
