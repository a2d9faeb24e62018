/*
 * Extends a server with the login and port for the service itself, plus a second login, port and
 * secure flag for its admin interface. Its Equals and GetHashCode replace the Server versions
 * outright. They compare Id and these media fields, and never look at Name, Address, DisplayName
 * or ServerType. As a result, two media servers with the same Id and credentials but different
 * addresses count as equal. ToString and CompareTo are inherited unchanged from Server.
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Clusters
{
    /// <summary>
    /// This class carries its own DataContract attribute, so its DataMember properties
    /// serialize together with those of the base class.
    /// </summary>
    [DataContract]
    public class MediaServer : Server
    {
        [DataMember]
        public String UserName { get; set; }

        [DataMember]
        public String Password { get; set; }

        [DataMember]
        public String PasswordBase64 { get; set; }

        [DataMember]
        public Int32? Port { get; set; }

        [DataMember]
        public String AdminInterfaceUserName { get; set; }

        [DataMember]
        public String AdminInterfacePassword { get; set; }

        [DataMember]
        public Int32? AdminInterfacePort { get; set; }

        /// <summary>
        /// Nullable, so the admin interface's secure setting can be left unset rather than false.
        /// </summary>
        [DataMember]
        public Boolean? AdminInterfaceSecure { get; set; }

        public override Int32 GetHashCode()
        {
            const int prime = 31;
            int result = 1;
            // Folds in Id and the eight media fields with multiplier 31, counting null as 0.
            // AdminInterfaceSecure is hashed before AdminInterfacePort, while Equals checks them
            // in the opposite order; the order does not change the outcome.
            result = prime*result + (Id == null ? 0 : Id.Value);
            result = prime * result + ((UserName == null) ? 0 : UserName.GetHashCode());
            result = prime * result + ((Password == null) ? 0 : Password.GetHashCode());
            result = prime * result + ((PasswordBase64 == null) ? 0 : PasswordBase64.GetHashCode());
            result = prime * result + ((Port == null) ? 0 : Port.Value);

            result = prime*result + ((AdminInterfaceUserName == null) ? 0 : AdminInterfaceUserName.GetHashCode());
            result = prime*result + ((AdminInterfacePassword == null) ? 0 : AdminInterfacePassword.GetHashCode());
            // A nullable bool hashes as its value, so false and null both add 0.
            result = prime * result + ((AdminInterfaceSecure == null) ? 0 : AdminInterfaceSecure.GetHashCode());
            result = prime * result + ((AdminInterfacePort == null) ? 0 : AdminInterfacePort.Value);
            return result;
        }

        public override Boolean Equals(Object obj)
        {
            if (this == obj)
                return true;
            if (obj == null)
                return false;
            // Requires an exact type match, so a MediaServer never equals a plain Server or a
            // SqlServer, even with the same Id.
            if (GetType() != obj.GetType())
                return false;
            MediaServer other = (MediaServer)obj;
            if (Id != other.Id)
                return false;
            // Each string pair is equal when both are null or when they match ordinally; a null on
            // only one side makes them differ.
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
            if (PasswordBase64 == null)
            {
                if (other.PasswordBase64 != null)
                    return false;
            }
            else if (!PasswordBase64.Equals(other.PasswordBase64))
                return false;
            // A lifted comparison on Int32?: two nulls are equal, while a null and a number are
            // not.
            if (Port != other.Port)
                return false;
            if (AdminInterfaceUserName == null)
            {
                if (other.AdminInterfaceUserName != null)
                    return false;
            }
            else if (!AdminInterfaceUserName.Equals(other.AdminInterfaceUserName))
                return false;
            if (AdminInterfacePassword == null)
            {
                if (other.AdminInterfacePassword != null)
                    return false;
            }
            else if (!AdminInterfacePassword.Equals(other.AdminInterfacePassword))
                return false;
            if (AdminInterfacePort != other.AdminInterfacePort)
                return false;
            if (AdminInterfaceSecure != other.AdminInterfaceSecure)
                return false;
            return true;
        }
    }
}
