/*
 * Bundles lists of clusters, servers and server types into one serializable message. Each list
 * remains null unless it is assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Clusters
{
    [DataContract]
    public class ClustersAndServers
    {
        [DataMember]
        public List<Cluster> Clusters { get; set; }

        [DataMember]
        public List<Server> Servers { get; set; }

        [DataMember]
        public List<ServerType> ServerTypes { get; set; }
    }
}
