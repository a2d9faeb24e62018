/*
 * Serializable settings for the provisioning API's service port and remote server control
 * endpoint, plus an info object describing the tenants on a server. All members are nullable and
 * omitted from serialized output when null.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class ProvisioningApiSettings
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? ServicePort { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? RemoteServerControlHost { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? RemoteServerControlHostPort { get; set; }
    }

    /// <summary>
    /// TenantCount and Tenants are set independently, and nothing in this class keeps the count
    /// equal to the length of the list.
    /// </summary>
    [DataContract]
    public class ProvisioningApiInfo
    {
        /// <summary>
        /// The total number of tenants on the server.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? TenantCount { get; set; }

        /// <summary>
        /// A list of all tenant id's on the server.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<int>? Tenants { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsMultiTenantEnvironment { get; set; }
    }
}
