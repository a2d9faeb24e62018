/*
 * Bundles lists of clusters, provider types and providers, and is carried as
 * TenantConfigurationAndOptions.DeploymentOptions. Every list is always written, as nil when
 * unset.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Administration;
using Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Clusters;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Tenants
{
    [DataContract]
    public class TenantDeploymentOptions
    {
        [DataMember]
        public List<Cluster> Clusters { get; set; }

        [DataMember]
        public List<ProviderType> ProviderTypes { get; set; }

        [DataMember]
        public List<Administration.Provider> AvailableProviders { get; set; }
    }
}
