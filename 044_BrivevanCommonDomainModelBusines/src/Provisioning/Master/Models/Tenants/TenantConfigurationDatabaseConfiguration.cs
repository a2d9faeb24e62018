/*
 * Holds database settings tied to a tenant by TenantId: user name, password fields, database name,
 * a type id and a cluster number. Cluster here is an int, not a Cluster object. RepublishRequired
 * and ModifiedBy are left out of the serialized form when null.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Tenants
{
    [DataContract]
    public class TenantConfigurationDatabaseConfiguration
    {
        [DataMember]
        public int? TenantId { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string PasswordBase64 { get; set; }

        [DataMember]
        public string DatabaseName { get; set; }

        [DataMember]
        public int? TypeId { get; set; }

        [DataMember]
        public int? Cluster { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? RepublishRequired { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? ModifiedBy { get; set; }
    }
}
