/*
 * Carries lists of Release and PortRange values, the types a Cluster holds one of each. Both lists
 * stay null until they are assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Administration;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Clusters
{
    [DataContract]
    public class ClusterConfigurationOptions
    {
        [DataMember]
        public List<Release> Releases { get; set; }

        [DataMember]
        public List<PortRange> PortRanges { get; set; }
    }
}
