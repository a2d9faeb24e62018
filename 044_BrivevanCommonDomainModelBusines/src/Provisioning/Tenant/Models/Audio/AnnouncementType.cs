/*
 * Announcement sources: System is 0 and the default, Custom is 1.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Audio
{
    [DataContract]
    public enum AnnouncementType
    {
        [EnumMember]
        System = 0,
        [EnumMember]
        Custom = 1
    }
}
