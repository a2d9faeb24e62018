/*
 * Data-contract enum without explicit values, so members are numbered 0 to 10 in declaration
 * order. None is 0 and so is the default, Unknown is 8, and inserting a member renumbers every
 * member after it.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Entities
{
    [DataContract]
    public enum PhoneType
    {
        [EnumMember]
        None,
        [EnumMember]
        Cisco,
        [EnumMember]
        BroadWorks,
        [EnumMember]
        Lync,
        [EnumMember]
        InternalBroadWorks,
        [EnumMember]
        InternalBrivevanMediaServer,
        [EnumMember]
        Mobile,
        [EnumMember]
        BroadTouch,
        [EnumMember]
        Unknown,
        [EnumMember]
        SIP,
        [EnumMember]
        Office
    }
}
