using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Endpoints
{
    /// <summary>
    ///     Describes a phone number to which audio calls can be routed.
    /// </summary>
    [DataContract]
    public class AudioEndpoint : Endpoint
    {
        /// <summary>
        /// Fixed for every audio endpoint. Subclasses choose the platform through AudioPlatform
        /// instead.
        /// </summary>
        public override EndpointType Type => EndpointType.Audio;

        /// <summary>
        ///     The platform of the audio endpoint.
        /// </summary>
        [DataMember]
        [DefaultValue(AudioPlatforms.Unknown)]
        public virtual AudioPlatforms AudioPlatform { get; set; }

        /// <summary>
        ///     The phone number of the endpoint.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string PhoneNumber { get; set; }
    }

    /// <summary>
    /// The member order fixes the numeric values, so a new member belongs at the end to keep stored
    /// numbers valid.
    /// </summary>
    public enum AudioPlatforms
    {
        /// <summary>
        /// The default when no platform is given.
        /// </summary>
        Unknown,
        Skype,
        Mobile,
        OfficePhone,
        HomePhone,
        PagerPhone,
        Pbx,
        SipEndpoint
    }
}
