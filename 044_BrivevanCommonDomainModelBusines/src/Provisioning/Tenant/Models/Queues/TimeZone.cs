/*
 * Describes a time zone by display name, zone name and Windows name; code importing System must
 * qualify it, since System.TimeZone shares the name.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public class TimeZone
    {
        [DataMember]
        public string DisplayName { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public int Id { get; set; }

        [DataMember]
        public string TimeZoneName { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public string WindowsTimeZoneName { get; set; }
    }
}
