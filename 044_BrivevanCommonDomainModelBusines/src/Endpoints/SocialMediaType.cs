/*
 * Social media kinds: Unknown is 0 and the default, Facebook is 1.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Endpoints
{
    [DataContract]
    public enum SocialMediaType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Facebook,
    }
}
