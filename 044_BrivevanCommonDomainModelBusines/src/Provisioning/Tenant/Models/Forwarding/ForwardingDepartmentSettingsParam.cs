/*
 * Carries two forwarding group names and the connection details of a database, each a reference
 * type or a nullable value, so an unset member is null and is written as null when serialized.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Forwarding
{
    /// <summary>
    /// The input form of the department settings, without the Name, which the stored form adds.
    /// </summary>
    [DataContract]
    public class ForwardingDepartmentSettingsParam
    {
        /// <summary>
        /// Every member is virtual so ForwardingDepartmentSettings can override it and re-attach
        /// its own DataMember attribute.
        /// </summary>
        [DataMember]
        public virtual string CalendarForwardGroup { get; set; }

        [DataMember]
        public virtual string IgnoreForwardGroup { get; set; }

        [DataMember]
        public virtual string DatabaseHost { get; set; }

        [DataMember]
        public virtual string DatabaseInstance { get; set; }

        /// <summary>
        /// Null means no port was given; nothing here checks that a set value lies within the valid
        /// port range.
        /// </summary>
        [DataMember]
        public virtual int? DatabasePort { get; set; }

        [DataMember]
        public virtual string DatabaseName { get; set; }

        [DataMember]
        public virtual string DatabaseUserName { get; set; }

        [DataMember]
        public virtual string DatabaseUserPassword { get; set; }

        [DataMember]
        public virtual string DatabaseDisplayName { get; set; }
    }
}
