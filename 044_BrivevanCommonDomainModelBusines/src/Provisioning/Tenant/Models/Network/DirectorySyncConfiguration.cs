using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Each configuration is one named user search under a domain, and IsEnabled is nullable.
    /// </summary>
    [DataContract]
    public  class DirectorySyncConfiguration
    {
        /// <summary>
        /// Gets or sets the config name.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets if the config is enabled.
        /// </summary>
        [DataMember]
        public bool? IsEnabled { get; set; }

        /// <summary>
        /// Gets or sets the Base DN for user search.
        /// </summary>
        [DataMember]
        public string UserBaseDn { get; set; }

        /// <summary>
        /// Gets or sets if the config includes AD Contacts.
        /// </summary>
        [DataMember]
        public bool? IncludeAdContacts { get; set; }

        /// <summary>
        /// Gets or sets the UserFilter for users without extension.
        /// </summary>
        [DataMember]
        public string UserFilter { get; set; }

        /// <summary>
        /// Gets or sets if Organization-Groups should be created.
        /// </summary>
        [DataMember]
        public bool? CreateOrganizationGroups { get; set; }

        /// <summary>
        /// Gets or sets the base structure for OrgLevel.
        /// </summary>
        [DataMember]
        public string TopLevelDn { get; set; }

        /// <summary>
        /// Gets or sets if first Element will be listet at Organizationtree.
        /// </summary>
        [DataMember]
        public bool? IncludeTopLevel { get; set; }

        /// <summary>
        /// Gets or sets the Level to skipp while creation Orgstructure.
        /// </summary>
        [DataMember]
        public int? OuDepth { get; set; }
    }
}
