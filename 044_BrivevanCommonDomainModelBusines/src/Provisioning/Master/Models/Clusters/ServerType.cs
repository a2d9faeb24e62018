/*
 * Names a kind of server by id, name and display name. Server relies on its value equality and
 * hash, so two servers with separately loaded but identical types still compare equal.
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Clusters
{
    [DataContract]
    public class ServerType
    {
        [DataMember]
        public Int32? Id { get; set; }

        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public String DisplayName { get; set; }

        public override String ToString()
        {
            // Returns null when Name is unset; DisplayName is never shown.
            return Name;
        }

        public override Int32 GetHashCode()
        {
            const int prime = 31;
            int result = 1;
            // Id 1 with null Name and DisplayName gives 32, then 992, then 30752.
            result = prime * result + (Id == null ? 0 : Id.Value);
            result = prime * result + ((Name == null) ? 0 : Name.GetHashCode());
            result = prime * result + ((DisplayName == null) ? 0 : DisplayName.GetHashCode());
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
            ServerType other = (ServerType)obj;
            if (Id != other.Id)
                return false;
            // Checks DisplayName before Name, the reverse of the hash order. The order changes
            // only which mismatch ends the check first, not the result.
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
            return true;
        }
    }
}
