/*
 * LDAP group filter modes: ExcludeTheseGroups is 0 and the default, IncludeTheseGroups is 1.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    [DataContract]
    public enum DirectorySyncLdapFilterType
    {
        [EnumMember]
        ExcludeTheseGroups,
        [EnumMember]
        IncludeTheseGroups
    }
}
