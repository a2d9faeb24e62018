/*
 * Extends a server with a login, an instance name and a port. It replaces Server's text form, hash
 * and equality. ToString shows Id and InstanceName, which also drives Server.CompareTo. Equals and
 * GetHashCode look only at Id and the four SqlServer fields, ignoring Name, Address and
 * ServerType.
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Clusters
{
    [DataContract]
    public class SqlServer : Server
    {
        [DataMember]
        public String UserName { get; set; }

        [DataMember]
        public String Password { get; set; }

        [DataMember]
        public String InstanceName { get; set; }

        [DataMember]
        public Int32? Port { get; set; }

        public override String ToString()
        {
            // Id 7 with InstanceName MAIN gives "7 - MAIN", and a null side prints as empty.
            // CompareTo therefore orders SqlServer instances by this string, not by Name.
            return Id + " - " + InstanceName;
        }

        public override Int32 GetHashCode()
        {
            const int prime = 31;
            int result = 1;
            // Id 7 with every other member null gives 38, then 1178, 36518, 1132058 and 35093798.
            result = prime*result + (Id == null ? 0 : Id.Value);
            result = prime*result + ((UserName == null) ? 0 : UserName.GetHashCode());
            result = prime*result + ((Password == null) ? 0 : Password.GetHashCode());
            result = prime*result + ((InstanceName == null) ? 0 : InstanceName.GetHashCode());
            result = prime * result + ((Port == null) ? 0 : Port.Value);
            return result;
        }

        public override Boolean Equals(Object obj)
        {
            if (this == obj)
                return true;
            if (obj == null)
                return false;
            // The exact type check keeps a SqlServer and a MediaServer with the same Id from
            // matching each other.
            if (GetType() != obj.GetType())
                return false;
            SqlServer other = (SqlServer)obj;
            if (Id != other.Id)
                return false;
            if (UserName == null)
            {
                if (other.UserName != null)
                    return false;
            }
            else if (!UserName.Equals(other.UserName))
                return false;
            if (Password == null)
            {
                if (other.Password != null)
                    return false;
            }
            else if (!Password.Equals(other.Password))
                return false;
            if (InstanceName == null)
            {
                if (other.InstanceName != null)
                    return false;
            }
            else if (!InstanceName.Equals(other.InstanceName))
                return false;
            if (Port != other.Port)
                return false;
            return true;
        }
    }
}
