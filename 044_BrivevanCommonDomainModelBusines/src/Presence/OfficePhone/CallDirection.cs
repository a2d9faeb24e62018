using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Presence.OfficePhone
{
    /// <summary>
    /// This enum has no DataContract attribute, unlike its neighbours.
    /// </summary>
    public enum CallDirection
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Incoming,
        [EnumMember]
        Outgoing
    }
}
