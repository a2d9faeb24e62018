/*
 * Base model for a cluster member: identity, names, network address and server type, plus the
 * clusters it belongs to and who last changed it. Equality and hashing cover Id, Address,
 * DisplayName, Name and ServerType, but not ModifiedBy or Clusters. It also builds the deployment
 * manager URL from the address. It orders servers by their text form, which subclasses can change
 * by overriding ToString.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Clusters
{
    [DataContract]
    public class Server : INode, IEquatable<Object>
    {
        /// <summary>
        /// A fixed port placed in every deployment manager URL; no instance can override it.
        /// </summary>
        const int DefaultDmPort = 49377;

        [DataMember]
        public Int32? Id { get; set; }

        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public String DisplayName { get; set; }

        [DataMember]
        public String Address { get; set; }

        [DataMember]
        public ServerType ServerType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public Int32? ModifiedBy { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<Cluster> Clusters { get; set; }

        public Uri GetDeploymentManagerServerUrl()
        {
            return Address == null ? null : new Uri("http://" + Address + ":" + DefaultDmPort + "/*");
        }

        public int CompareTo(Server o)
        {
            // Compares the ToString results, ignoring case and using culture rules. For a plain
            // Server that is "Name (Address)", but for a SqlServer it is "Id - InstanceName". o
            // must not be null.
            return String.Compare(ToString(), o.ToString(), true);
        }

        public override string ToString()
        {
            return Name + " (" + Address + ")";
        }

        public override Int32 GetHashCode()
        {
            const int prime = 31;
            int result = 1;
            result = prime * result + (Id == null ? 0 : Id.Value);
            result = prime * result + ((Address == null) ? 0 : Address.GetHashCode());
            result = prime * result + ((DisplayName == null) ? 0 : DisplayName.GetHashCode());
            result = prime * result + ((Name == null) ? 0 : Name.GetHashCode());
            // ServerType contributes its own value-based hash, which matches the ServerType.Equals
            // call in Equals.
            result = prime * result + ((ServerType == null) ? 0 : ServerType.GetHashCode());
            return result;
        }

        public override Boolean Equals(Object obj)
        {
            if (this == obj)
                return true;
            if (obj == null)
                return false;
            if (GetType() != obj.GetType())
                return false;
            Server other = (Server)obj;
            if (Id != other.Id)
                return false;
            if (Address == null)
            {
                if (other.Address != null)
                    return false;
            }
            else if (!Address.Equals(other.Address))
                return false;
            if (DisplayName == null)
            {
                if (other.DisplayName != null)
                    return false;
            }
            else if (!DisplayName.Equals(other.DisplayName))
                return false;
            if (Name == null)
            {
                if (other.Name != null)
                    return false;
            }
            else if (!Name.Equals(other.Name))
                return false;
            if (ServerType == null)
            {
                if (other.ServerType != null)
                    return false;
            }
            else if (!ServerType.Equals(other.ServerType))
                return false;
            return true;
        }
    }
}
