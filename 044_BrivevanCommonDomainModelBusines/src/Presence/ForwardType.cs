/*
 * Forward kinds numbered 0 to 5 by position; Unknown and Normal take 0 and 1, as in ForwardLevel.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Presence
{
    [DataContract]
    public enum ForwardType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Normal,
        [EnumMember]
        Busy,
        [EnumMember]
        NoAnswer,
        [EnumMember]
        NotReached,
        [EnumMember]
        RemoteOffice
    }
}
