/*
 * Data-contract enum with explicit values 1 to 9. No member is 0, so default(UserType) equals none
 * of the named values.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Entities
{
    [DataContract]
    public enum UserType
    {
        [EnumMember]
        Person = 1,
        [EnumMember]
        Group = 2,
        [EnumMember]
        Resource = 3,
        [EnumMember]
        Room = 4,
        [EnumMember]
        HuntGroup = 5,
        [EnumMember]
        OrganizationGroup = 6,
        [EnumMember]
        ZyCallQueue = 7,
        [EnumMember]
        Contact = 8,
        [EnumMember]
        RoutePoint = 9
    }
}
