using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Lists the domains to sync, while the custom fields apply to the whole LDAP sync.
    /// </summary>
    [DataContract]
    public  class DirectorySyncLdapSyncSettings
    {
        /// <summary>
        /// Gets or sets the IsLdapSearchEnabled.
        /// </summary>
        [DataMember]
        public bool? IsLdapSearchEnabled { get; set; }

        /// <summary>
        /// Gets or set the sync interval.
        /// </summary>
        [DataMember]
        public TimeSpan? SearchInterval { get; set; }

        /// <summary>
        /// Gets or sets if the user filter should be ignored.
        /// </summary>
        [DataMember]
        public bool? IgnoreDefaultFilters { get; set; }

        /// <summary>
        /// Gets or sets if Organizationstructur shoul based on AD-Groups.
        /// </summary>
        [DataMember]
        public bool? UseOrgGroupsForAdmin { get; set; }

        /// <summary>
        /// Gets or sets the CustomFields.
        /// </summary>
        [DataMember]
        public List<DirectorySyncLdapCustomField> CustomFields { get; set; }

        /// <summary>
        /// Gets or sets the sync settings for the configured domains.
        /// </summary>
        [DataMember]
        public List<DirectorySyncLdapSyncSettingsConfiguration> Configurations { get; set; }
    }
}
