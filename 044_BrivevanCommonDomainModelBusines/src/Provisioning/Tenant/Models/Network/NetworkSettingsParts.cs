using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Cisco AXL provisioning settings of a provider (no members are read yet).
    /// </summary>
    [DataContract]
    public class CiscoProviderAxlConfiguration
    {
    }

    /// <summary>
    /// Extended mobility settings for Cisco AXL provisioning (no members are read yet).
    /// </summary>
    [DataContract]
    public class CiscoProviderExtendedMobilityConfiguration
    {
    }

    /// <summary>
    /// A custom LDAP field of the directory sync (no members are read yet).
    /// </summary>
    [DataContract]
    public class DirectorySyncLdapCustomField
    {
    }

    /// <summary>
    /// One selectable CSV file encoding: the encoding name and its display name.
    /// </summary>
    [DataContract]
    public class DirectorySyncCvsEncoding
    {
        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
