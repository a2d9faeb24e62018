/*
 * Describes a cluster as a data contract whose identity is its Id, Name, Release and PortRange.
 * Only those four members carry [DataMember], so MediaServers, ApplicationServers and SqlServer
 * stay out of the serialized form. ToString, GetHashCode and Equals all read the same four
 * members, which keeps hash codes consistent with equality, so instances can serve as dictionary
 * keys or set members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Administration;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Clusters
{
    [DataContract]
    public class Cluster : ICluster, IEquatable<object>
    {
        public List<MediaServer> MediaServers { get; set; }

        public List<Server> ApplicationServers { get; set; }

        public SqlServer SqlServer { get; set; }


        [DataMember]
        public int? Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Release Release { get; set; }

        [DataMember]
        public PortRange PortRange { get; set; }


        public override string ToString()
        {
            return Id + "_" + Name + "_" + Release.ToString() + "_" + PortRange.ToString();
        }

        /// <summary>
        /// Folds the four identity members with a multiplier of 31, counting null as 0. For Id 5
        /// with the rest null, the steps give 36, 1116, 34596 and 1072476. Larger values wrap
        /// around in the default unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            int prime = 31;

            int result = 1;
            result = prime * result + ((Id == null) ? 0 : Id.Value);
            result = prime * result + ((Name == null) ? 0 : Name.GetHashCode());
            result = prime * result + ((Release == null) ? 0 : Release.GetHashCode());
            result = prime * result + ((PortRange == null) ? 0 : PortRange.GetHashCode());

            return result;
        }

        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            if (obj == null)
                return false;
            // Because the types must match exactly, a subclass instance never equals a Cluster,
            // even when all four members match.
            if (GetType() != obj.GetType())
                return false;

            Cluster other = (Cluster)obj;
            if (Id != other.Id)
                return false;
            if (Name == null)
            {
                if (other.Name != null)
                    return false;
            }
            else if (!Name.Equals(other.Name))
                return false;
            if (Release == null)
            {
                if (other.Release != null)
                    return false;
            }
            else if (!Release.Equals(other.Release))
                return false;
            if (PortRange == null)
            {
                if (other.PortRange != null)
                    return false;
            }
            else if (!PortRange.Equals(other.PortRange))
                return false;

            return true;
        }
    }
}
