/*
 * Carries a tenant's configuration: its identity, sizing figures, domains, providers and products,
 * plus the cluster it links to by id rather than by a nested Cluster. License, NewProducts, Active
 * and ModifiedBy carry EmitDefaultValue = false, so they are dropped from the serialized output
 * while null. A reader therefore sees them as absent rather than as null.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Administration;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Tenants
{
    [DataContract]
    public class TenantConfiguration
    {
        [DataMember]
        public int? Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public int? CallLoad { get; set; }

        [DataMember]
        public int? TotalEmployees { get; set; }

        [DataMember]
        public List<string> Domains { get; set; }

        [DataMember]
        public List<Provider> Providers { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string License { get; set; }

        /// <summary>
        /// Links by id only, while full Cluster objects travel separately, for example in
        /// TenantDeploymentOptions.Clusters.
        /// </summary>
        [DataMember]
        public int? ClusterId { get; set; }

        [DataMember]
        public List<Product> Products { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<Product> NewProducts { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? Active { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? ModifiedBy { get; set; }
    }
}
