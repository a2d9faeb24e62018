/*
 * Records a snapshot of a cluster deployment. The ids and the name are always written. The
 * release, port range, server history list and modifying-user details carry EmitDefaultValue =
 * false, so they are left out of the serialized form while null. TenantDeploymentHistory nests one
 * of these as its Cluster.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Administration;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Clusters
{
    [DataContract]
    public class ClusterDeploymentHistory
    {
        [DataMember]
        public int? ClusterHistoryId { get; set; }

        [DataMember]
        public int? ClusterId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(false)]
        public int? ReleaseHistoryId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(false)]
        public Release Release { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(false)]
        public PortRange PortRange { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(false)]
        public List<ServerHistory> Servers { get; set; }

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
        /// Held as a nullable long rather than a DateTime, and omitted from the output when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(false)]
        public long? ModifiedDate { get; set; }
    }
}
