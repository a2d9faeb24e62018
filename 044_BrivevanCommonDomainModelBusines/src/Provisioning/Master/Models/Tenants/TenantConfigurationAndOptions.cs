/*
 * Pairs a TenantConfiguration with optional deployment options. DeploymentOptions is omitted from
 * the serialized form whenever it is null.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Tenants
{
    [DataContract]
    public class TenantConfigurationAndOptions
    {
        [DataMember]
        public TenantConfiguration Tenant { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public TenantDeploymentOptions DeploymentOptions { get; set; }
    }
}
