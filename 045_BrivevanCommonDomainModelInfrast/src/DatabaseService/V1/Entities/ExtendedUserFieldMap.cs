/*
 * Flags set over long that selects extended user fields. Each member is its own power of two, so
 * values combine with bitwise OR: noteBit | queueNameBit = 1 + 16 = 17. None is the empty set 0
 * and is marked IgnoreDataMember instead of EnumMember.
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Entities
{
    [DataContract]
    [Flags]
    public enum ExtendedUserFieldMap : long
    {
        [IgnoreDataMember]
        None = 0,
        [EnumMember]
        noteBit = 1,
        [EnumMember]
        keywordsBit = 2,
        [EnumMember]
        alternativeContactDnBit = 4,
        [EnumMember]
        routingPriorityBit = 8,
        [EnumMember]
        queueNameBit = 16,
        [EnumMember]
        managerBit = 32,
        [EnumMember]
        infoBit = 64,
        [EnumMember]
        descriptionBit = 128,
        [EnumMember]
        lyncPhonenumberBit =  256
    }
}
