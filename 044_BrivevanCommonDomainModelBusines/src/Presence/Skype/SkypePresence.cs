/*
 * Adds Skype-specific state to the shared presence fields: the raw LyncState, free-text location,
 * note and activity, the audio endpoint, and forwarding data.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Business.Endpoints;

namespace Brivevan.Common.Domain.Model.Business.Presence.Skype
{
    [DataContract]
    public class SkypePresence : PresenceBase
    {
        [DataMember]
        [DefaultValue(SkypeStatus.Unknown)]
        public SkypeStatus LyncState { get; set; }

        [DataMember]
        [DefaultValue(null)]
        public String SkypeLocation { get; set; }

        [DataMember]
        [DefaultValue(null)]
        public String SkypeText { get; set; }

        [DataMember]
        [DefaultValue(null)]
        public String SkypeActivity { get; set; }

        [DataMember]
        [DefaultValue(null)]
        public SkypeAudioEndpoint SkypeNumber { get; set; }

        /// <summary>
        /// IsForwarded and Forward are separate members, and nothing here keeps the flag in step
        /// with whether Forward is set.
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public Boolean IsForwarded { get; set; }

        [DataMember]
        [DefaultValue(null)]
        public Forward Forward { get; set; }

    }
}
