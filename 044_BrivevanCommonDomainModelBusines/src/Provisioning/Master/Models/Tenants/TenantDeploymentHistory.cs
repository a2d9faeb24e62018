/*
 * Records a tenant deployment snapshot, with providers and products flattened to string lists and
 * the cluster state nested as a ClusterDeploymentHistory. The identifying and sizing members are
 * always written. The modifying-user members and ModifiedDate carry EmitDefaultValue = false, so
 * they are omitted when null.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Administration;
using Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Clusters;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Tenants
{
    [DataContract]
    public class TenantDeploymentHistory
    {
        [DataMember]
        public int? TenantHistoryId { get; set; }

        [DataMember]
        public int? TenantId { get; set; }

        [DataMember]
        public string TenantName { get; set; }

        [DataMember]
        public string TenantDisplayName { get; set; }

        [DataMember]
        public int? CallLoad { get; set; }

        [DataMember]
        public int? TotalEmployees { get; set; }

        [DataMember]
        public List<string> Providers { get; set; }

        [DataMember]
        public List<string> Products { get; set; }

        [DataMember]
        public bool? Active { get; set; }

        /// <summary>
        /// Nests the cluster snapshot, whose own release, port range and servers may be missing
        /// from the serialized form.
        /// </summary>
        [DataMember]
        public ClusterDeploymentHistory Cluster { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(false)]
        public int? ModifiedUserHistoryId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(false)]
        public int? ModifiedUserId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(false)]
        public string ModifiedUserName { get; set; }

        /// <summary>
        /// A nullable long, the same form as ClusterDeploymentHistory.ModifiedDate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(false)]
        public long? ModifiedDate { get; set; }
    }
}
