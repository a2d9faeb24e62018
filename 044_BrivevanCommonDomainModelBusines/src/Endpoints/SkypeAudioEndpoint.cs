using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Endpoints
{
    /// <summary>
    /// The AudioPlatform override makes the platform always Skype, whatever data is deserialised.
    /// </summary>
    public class SkypeAudioEndpoint : AudioEndpoint
    {
        /// <summary>
        /// Defines the audio endpoint as skype endpoint.
        /// </summary>
        [DataMember]
        [DefaultValue(AudioPlatforms.Unknown)]
        public override AudioPlatforms AudioPlatform => AudioPlatforms.Skype;

        /// <summary>
        /// The user which is linked with this skype user. Possibly user name or phone number.
        /// <para>
        /// Used to handle this specific endpoint.
        /// </para>
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string SkypeNumber { get; set; }

        /// <summary>
        /// The ip address of the skype user as string. 
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string SkypeIpNumber { get; set; }

        /// <summary>
        /// The Skype sip address of the user. 
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string SkypeSipUri { get; set; }

        /// <summary>
        /// The raw Skype id as 64bit interger.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public long? SkypeId { get; set; }
    }
}
