/*
 * Chat platform kinds; DataContract serialization writes member names, so renaming a member
 * changes the serialized value.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Endpoints
{
    [DataContract]
    public enum ChatPlatform
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        XMPP,
        [EnumMember]
        Lync,
        [EnumMember]
        External,
    }
}
