/*
 * Extends the department settings input form with a Name and re-declares every inherited member as
 * an override carrying its own DataMember attribute, so this type's data contract lists those
 * members alongside Name.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Forwarding
{
    [DataContract]
    public class ForwardingDepartmentSettings : ForwardingDepartmentSettingsParam
    {
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Each override is an auto-property with its own backing field; because the base members
        /// are virtual, reads and writes through either a base or a derived reference reach that
        /// field.
        /// </summary>
        [DataMember]
        public override string CalendarForwardGroup { get; set; }

        [DataMember]
        public override string IgnoreForwardGroup { get; set; }

        [DataMember]
        public override string DatabaseHost { get; set; }

        [DataMember]
        public override string DatabaseInstance { get; set; }

        [DataMember]
        public override int? DatabasePort { get; set; }

        [DataMember]
        public override string DatabaseName { get; set; }

        [DataMember]
        public override string DatabaseUserName { get; set; }

        [DataMember]
        public override string DatabaseUserPassword { get; set; }

        [DataMember]
        public override string DatabaseDisplayName { get; set; }
    }
}
