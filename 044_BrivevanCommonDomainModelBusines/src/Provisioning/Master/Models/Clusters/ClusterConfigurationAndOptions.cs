/*
 * Pairs a Cluster with a ClusterConfigurationOptions, so both travel together as one serializable
 * message.
 */
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Clusters;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Clusters
{
    [DataContract]
    public class ClusterConfigurationAndOptions
    {
        [DataMember]
        public Cluster Cluster { get; set; }

        [DataMember]
        public ClusterConfigurationOptions Options { get; set; }
    }
}
