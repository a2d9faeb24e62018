/*
 * Forwarding levels numbered 0 to 3 by position; Unknown is the default and Permanent is 3.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Presence
{
    [DataContract]
    public enum ForwardLevel
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Normal,
        [EnumMember]
        Calendar,
        [EnumMember]
        Permanent
    }
}
