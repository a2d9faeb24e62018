using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Endpoints
{
    /// <summary>
    /// Used to describe conversation with social networking websites.
    /// </summary>
    [DataContract]
    public class SocialEndpoint : Endpoint
    {
        /// <summary>
        /// Fixed, so the endpoint type always matches the class.
        /// </summary>
        public override EndpointType Type => EndpointType.Social;

        /// <summary>
        /// Required. The class itself never sets a value here.
        /// </summary>
        [DataMember(IsRequired = true)]
        public SocialMediaType SocialMediaType { get; set; }

        [DataMember(IsRequired = true)]
        public string SocialUri { get; set; }
    }
}
