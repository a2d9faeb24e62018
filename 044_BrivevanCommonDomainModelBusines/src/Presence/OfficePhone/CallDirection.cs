using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Presence.OfficePhone
{
    /// <summary>
    /// This enum has a DataContract attribute, like its neighbours.
    /// </summary>
    [DataContract]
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
