/*
 * Presence of a person's office phone: the required audio endpoint, whether a call is active with
 * its Call entries, and forwarding state. It has the same shape as MobilePresence without roaming
 * data, and each flag is set apart from its details.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Presence.OfficePhone
{
    [DataContract]
    public class OfficePhonePresence : PresenceBase
    {
        [DataMember(IsRequired = true)]
        public Endpoints.AudioEndpoint Endpoint { get; set; }

        [DataMember]
        [DefaultValue(false)]
        public bool IsInCall { get; set; }

        /// <summary>
        /// No initializer, so the list stays null until set.
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public List<Call> Calls { get; set; }

        [DataMember]
        [DefaultValue(false)]
        public bool IsForwarded { get; set; }

        /// <summary>
        /// Forwarding information of the person.
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public Forward Forward { get; set; }
    }
}
