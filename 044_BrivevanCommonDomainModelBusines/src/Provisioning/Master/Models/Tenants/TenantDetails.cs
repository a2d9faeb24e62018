/*
 * Gives a flat summary of a tenant in which the cluster and release appear as plain strings
 * instead of nested objects. Every member is nullable and always serialized.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Tenants
{
    [DataContract]
    public class TenantDetails
    {
        [DataMember]
        public int? Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string ClusterName { get; set; }

        [DataMember]
        public string Release { get; set; }

        [DataMember]
        public bool? Active { get; set; }
    }
}
