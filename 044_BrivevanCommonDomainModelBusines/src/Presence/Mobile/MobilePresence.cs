/*
 * Presence of a person's mobile phone: the required audio endpoint, whether a call is active with
 * the list of calls, and forwarding and roaming state. Each flag and its detail object are
 * separate members, so nothing here keeps IsInCall in step with Calls or IsRoaming with
 * RoamingData.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Presence.Mobile
{
    [DataContract]
    public class MobilePresence : PresenceBase
    {
        /// <summary>
        /// Required, so deserialization fails when the endpoint is missing.
        /// </summary>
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
        public List<MobileCall> Calls { get; set; }

        [DataMember]
        [DefaultValue(false)]
        public bool IsForwarded { get; set; }

        /// <summary>
        /// Forwarding information of the person.
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public Forward Forward { get; set; }
        
        /// <summary>
        /// Indicates if the users mobile is roaming.
        /// </summary>
        [DataMember]
        [DefaultValue(false)]
        public bool IsRoaming { get; set; }
        
        /// <summary>
        /// Contains roaming information.
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public RoamingData RoamingData { get; set; }
    }
}
