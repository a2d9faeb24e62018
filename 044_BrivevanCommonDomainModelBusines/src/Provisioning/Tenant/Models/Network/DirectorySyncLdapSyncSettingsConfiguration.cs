using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Pairs one domain with the list of search configurations that run against it.
    /// </summary>
    [DataContract]
    public  class DirectorySyncLdapSyncSettingsConfiguration
    {
        /// <summary>
        /// Gets or sets the Domain.
        /// </summary>
        [DataMember]
        public DirectorySyncDomain Domain { get; set; }

        /// <summary>
        /// Gets or sets the configuration for the domain.
        /// </summary>
        [DataMember]
        public List<DirectorySyncConfiguration> Configurations { get; set; }
    }
}
