/*
 * Flags set over long that selects user fields. Its 26 named bits are the powers of two from 2^0
 * (1) to 2^25 (33554432), so fields combine with bitwise OR and are read back by masking.
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Entities
{
    [DataContract]
    [Flags]
    public enum UserFieldMap : long
    {
        /// <summary>
        /// The empty set 0, marked IgnoreDataMember instead of EnumMember.
        /// </summary>
        [IgnoreDataMember]
        None = 0,
        [EnumMember]
        serviceIdBit = 1,
        [EnumMember]
        samAccountNameBit = 2,
        [EnumMember]
        domainNameBit = 4,
        [EnumMember]
        aliasBit = 8,
        [EnumMember]
        nameBit = 16,
        [EnumMember]
        surnameBit = 32,
        [EnumMember]
        initialsBit = 64,
        /// <summary>
        /// Example: nameBit | surnameBit | displayNameBit = 16 + 32 + 128 = 176.
        /// </summary>
        [EnumMember]
        displayNameBit = 128,
        [EnumMember]
        titleBit = 256,
        [EnumMember]
        officeBit = 512,
        [EnumMember]
        departmentBit = 1024,
        [EnumMember]
        companyBit = 2048,
        [EnumMember]
        smtpAddressBit = 4096,
        [EnumMember]
        streetAddressBit = 8192,
        [EnumMember]
        cityBit = 16384,
        [EnumMember]
        stateBit = 32768,
        [EnumMember]
        postalCodeBit = 65536,
        [EnumMember]
        countryBit = 131072,
        [EnumMember]
        homeNumberBit = 262144,
        [EnumMember]
        officeNumberBit = 524288,
        [EnumMember]
        pagerNumberBit = 1048576,
        [EnumMember]
        mobileNumberBit = 2097152,
        [EnumMember]
        faxNumberBit = 4194304,
        [EnumMember]
        shortNumberBit = 8388608,
        [EnumMember]
        is_privateBit = 16777216,
        [EnumMember]
        primary_phonetypeBit = 33554432
    }
}
