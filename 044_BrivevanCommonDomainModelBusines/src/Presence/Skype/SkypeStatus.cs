/*
 * Skype presence states numbered 0 to 11 by position. The first five match PresenceStatus by name
 * and number; Offline is 10 here but 5 there, so integer casts do not preserve it.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Presence.Skype
{
    [DataContract]
    public enum SkypeStatus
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
        Inactive,
        [EnumMember]
        BusyInactive,
        [EnumMember]
        BeRightBack,
        [EnumMember]
        Forwarded,
        [EnumMember]
        ForwardedPermanent,
        [EnumMember]
        Offline,
        [EnumMember]
        Other
    }
}
