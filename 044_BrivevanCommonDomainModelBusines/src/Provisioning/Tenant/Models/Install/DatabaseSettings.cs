/*
 * Holds the host, user name, password and database name for an install's database as a data
 * contract. Each member is a nullable string marked EmitDefaultValue = false, so an unset value is
 * left out of the serialized output rather than written as null.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Install
{
    /// <summary>
    /// Members are opt-in: only properties carrying DataMember are serialized.
    /// </summary>
    [DataContract]
    public class DatabaseSettings
    {
        /// <summary>
        /// DatabaseHost
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Host { get; set; }

        /// <summary>
        /// DatabaseUserName
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string UserName { get; set; }

        /// <summary>
        /// DatabasePassword
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Password { get; set; }

        /// <summary>
        /// Name of the database
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string DatabaseName { get; set; }
    }
}
