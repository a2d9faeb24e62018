/*
 * Presence sources numbered 0 to 4 by position, with Unknown as the default and Skype at 4.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Presence
{
    [DataContract]
    public enum PresenceType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Agent,
        [EnumMember]
        Mobile,
        [EnumMember]
        OfficePhone,
        [EnumMember]
        Skype
    }
}
