/*
 * Presence states numbered 0 to 5; Unknown through DoNotDisturb match SkypeStatus at 0 to 4, but
 * Offline is 5 here.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Presence
{
    [DataContract]
    public enum PresenceStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Available,
        [EnumMember]
        Away,
        [EnumMember]
        Busy,
        [EnumMember]
        DoNotDisturb,
        [EnumMember]
        Offline
        
    }
}
