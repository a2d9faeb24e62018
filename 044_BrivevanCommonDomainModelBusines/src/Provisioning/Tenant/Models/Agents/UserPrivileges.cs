/*
 * PrivilegesAndRolesSettings pairs a list of PrivilegeSettings with a list of Role entries. Each
 * entry has an integer Id plus a name and a description, and privileges add a category. The Ids
 * are non-nullable ints, so a missing Id reads as 0.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Agents
{
    [DataContract]
    public class PrivilegesAndRolesSettings
    {
        [DataMember]
        public List<PrivilegeSettings> Privileges { get; set; }

        [DataMember]
        public List<Role> Roles { get; set; }
    }

    [DataContract]
    public class Role
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Name { get; set; }
    }

    [DataContract]
    public class PrivilegeSettings
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Category { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
