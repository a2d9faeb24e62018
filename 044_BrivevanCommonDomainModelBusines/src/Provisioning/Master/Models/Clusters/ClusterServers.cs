/*
 * Groups a Cluster with lists of servers and server types so they can be exchanged as one
 * contract. Equality and the hash code depend only on the Cluster and delegate to its Equals and
 * GetHashCode. Two instances with the same cluster but different server lists therefore compare
 * equal.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Clusters
{
    [DataContract]
    public class ClusterServers
    {
        [DataMember]
        public Cluster Cluster { get; set; }

        [DataMember]
        public List<Server> Servers { get; set; }

        [DataMember]
        public List<ServerType> ServerTypes { get; set; }

        public override string ToString()
        {
            return Cluster.ToString() + "_" + Servers.ToString();
        }

        public override int GetHashCode()
        {
            int prime = 31;

            int result = 1;
            // With a null Cluster the result is 31*1+0 = 31, which fits Equals treating two null
            // clusters as equal.
            result = prime * result + ((Cluster == null) ? 0 : Cluster.GetHashCode());

            return result;
        }

        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            if (obj == null)
                return false;
            if (GetType() != obj.GetType())
                return false;

            ClusterServers other = (ClusterServers)obj;
            if (Cluster == null)
            {
                if (other.Cluster != null)
                    return false;
            }
            else if (!Cluster.Equals(other.Cluster))
                return false;

            return true;
        }
    }
}
