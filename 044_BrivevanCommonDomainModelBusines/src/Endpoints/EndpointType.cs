/*
 * Endpoint media kinds numbered 0 to 4 by position; Unknown, at 0, is the default.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Endpoints
{
    [DataContract]
    public enum EndpointType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Audio,
        [EnumMember]
        Mail,
        [EnumMember]
        Chat,
        [EnumMember]
        Social,
    }
}
