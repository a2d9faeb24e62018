/*
 * Long-backed data-contract enum with explicit values 1 to 13 plus UNKNOWN at 1000. These are
 * plain values, not flags. Declaration order differs from numeric order, since ABSENCE 5 comes
 * before CALENDAR_FREE_BUSY 4, so only the numbers matter, and no member is 0.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Entities
{
    [DataContract]
    public enum SecurityAspect : long
    {
        [EnumMember]
        VISIBLE = 1,
        [EnumMember]
        PRESENCE = 2,
        [EnumMember]
        CALENDAR_DETAILS = 3,
        [EnumMember]
        ABSENCE = 5,
        [EnumMember]
        CALENDAR_FREE_BUSY = 4,
        [EnumMember]
        PICK = 8,
        [EnumMember]
        FORWARD = 9,
        [EnumMember]
        CALL_INFO_EXTERNAL=6,
        [EnumMember]
        CALL_INFO_INTERNAL=7,
        [EnumMember]
        SUPERVISOR=10,
        [EnumMember]
        ACTIVITY=11,

        [EnumMember]
        DIRECTORY_MANAGEMENT=12,
         
        [EnumMember]
        DIRECTORY_MANAGEMENT_CUSTOM=13,
       

        [EnumMember]
        UNKNOWN=1000
    }
}
