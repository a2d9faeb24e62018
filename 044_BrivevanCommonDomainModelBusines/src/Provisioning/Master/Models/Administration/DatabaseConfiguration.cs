/*
 * Describes a database that a tenant uses: the login, the database name, its configuration type,
 * the cluster that hosts it and who created it.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Clusters;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Administration
{
    [DataContract]
    public class DatabaseConfiguration
    {
        [DataMember]
        public Int32? Id { get; set; }

        [DataMember]
        public Int32? TenantId { get; set; }

        [DataMember]
        public String UserName { get; set; }

        [DataMember]
        public String Password { get; set; }

        /// <summary>
        /// Stored independently of Password; this class does not derive one from the other.
        /// </summary>
        [DataMember]
        public String PasswordBase64 { get; set; }

        [DataMember]
        public String DatabaseName { get; set; }

        [DataMember]
        public DatabaseConfigurationType Type { get; set; }

        [DataMember]
        public Cluster Cluster { get; set; }

        /// <summary>
        /// Because EmitDefaultValue is false, a null RepublishRequired is left out of the
        /// serialized output rather than written as nil.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public Boolean? RepublishRequired { get; set; }

        [DataMember]
        public Int32? CreatedBy { get; set; }
    }
}
