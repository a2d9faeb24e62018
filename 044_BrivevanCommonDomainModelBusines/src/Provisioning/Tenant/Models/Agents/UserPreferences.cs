/*
 * Holds per-user call preferences. The plain bools ListenGreeting and UseCallOffer fall back to
 * false, while the open-line members are nullable and can stay unset.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Agents
{
    [DataContract]
    public class UserPreferences
    {
        [DataMember]
        public bool ListenGreeting { get; set; }

        [DataMember]
        public string PersonalPickupAnnouncement { get; set; }

        [DataMember]
        public bool UseCallOffer { get; set; }

        [DataMember]
        public bool? OpenLineEnabled { get; set; }

        [DataMember]
        public string OpenLineMusicOnHold { get; set; }

        [DataMember]
        public int? OpenLineTimeout { get; set; }
    }
}
