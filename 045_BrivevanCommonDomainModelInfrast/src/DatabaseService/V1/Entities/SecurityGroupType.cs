/*
 * Long-backed enum with explicit values 0 to 3, so MYSELF_ONLY at 0 is the default.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Entities
{
    [DataContract]
    public enum SecurityGroupType : long
    {
        [EnumMember]
        MYSELF_ONLY = 0,
        [EnumMember]
        SAME_GROUP = 1,
        [EnumMember]
        BETWEEN_GROUP = 2,
        [EnumMember]
        ALL = 3,
    }
}
