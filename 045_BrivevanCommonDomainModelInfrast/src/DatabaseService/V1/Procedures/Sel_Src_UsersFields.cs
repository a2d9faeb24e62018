/*
 * Data-contract enum that lists user fields: 63 members whose explicit values run without gaps
 * from 0 to 62 in declaration order. It is not a flags type, so one value names a single field,
 * unlike the bit masks in UserFieldMap.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Procedures
{
    [DataContract]
    public enum Sel_Src_UsersFields
    {
        /// <summary>
        /// ID is 0, so an unassigned variable of this type equals ID.
        /// </summary>
        [EnumMember]
        ID = 0,
        [EnumMember]
        Type = 1,
        [EnumMember]
        Initials = 2,
        [EnumMember]
        SmtpAddress = 3,
        /// <summary>
        /// Names here match UserFieldMap bits but the numbers differ: DisplayName is 4 here, while
        /// displayNameBit there is 128.
        /// </summary>
        [EnumMember]
        DisplayName = 4,
        [EnumMember]
        Name = 5,
        [EnumMember]
        Surname = 6,
        [EnumMember]
        Department = 7,
        [EnumMember]
        SystemName = 8,
        [EnumMember]
        PbxId = 9,
        [EnumMember]
        OfficeNumber = 10,
        [EnumMember]
        MobileNumber = 11,
        [EnumMember]
        HomeNumber = 12,
        [EnumMember]
        ShortNumber = 13,
        [EnumMember]
        LyncNumber = 14,
        [EnumMember]
        PagerNumber = 15,
        [EnumMember]
        FaxNumber = 16,
        [EnumMember]
        Alias = 17,
        [EnumMember]
        DN = 18,
        [EnumMember]
        LyncSipUri = 19,
        [EnumMember]
        OrigSystemName = 20,
        [EnumMember]
        Title = 21,
        [EnumMember]
        Office = 22,
        [EnumMember]
        Company = 23,
        [EnumMember]
        StreetAddress = 24,
        [EnumMember]
        City = 25,
        [EnumMember]
        StateProvince = 26,
        [EnumMember]
        PostalCode = 27,
        [EnumMember]
        Country = 28,
        [EnumMember]
        IsHidden = 29,
        [EnumMember]
        PhoneType = 30,
        [EnumMember]
        Description = 31,
        [EnumMember]
        Info = 32,
        [EnumMember]
        Manager = 33,
        [EnumMember]
        KeyWordImport = 34,
        [EnumMember]
        KeyWords = 35,
        [EnumMember]
        Note = 36,
        [EnumMember]
        AlternateUserDN = 37,
        [EnumMember]
        XmppAddress = 38,
        /// <summary>
        /// Custom01 through Custom10 take the consecutive values 39 to 48.
        /// </summary>
        [EnumMember]
        Custom01 = 39,
        [EnumMember]
        Custom02 = 40,
        [EnumMember]
        Custom03 = 41,
        [EnumMember]
        Custom04 = 42,
        [EnumMember]
        Custom05 = 43,
        [EnumMember]
        Custom06 = 44,
        [EnumMember]
        Custom07 = 45,
        [EnumMember]
        Custom08 = 46,
        [EnumMember]
        Custom09 = 47,
        [EnumMember]
        Custom10 = 48,
        [EnumMember]
        LyncIpNumber = 49,
        [EnumMember]
        IsExchangeVoiceMailEnabled = 50,
        [EnumMember]
        IsPrivate = 51,
        [EnumMember]
        PrimaryPhoneType = 52,
        [EnumMember]
        LastModified = 53,
        [EnumMember]
        NtAccount = 54,
        [EnumMember]
        NtDomain = 55,
        [EnumMember]
        QueueName = 56,
        [EnumMember]
        RoutingPriority = 57,
        [EnumMember]
        ServiceId = 58,
        [EnumMember]
        UserTypeName = 59,
        [EnumMember]
        ExtendedId = 60,
        [EnumMember]
        LyncId = 61,
        /// <summary>
        /// XmppId at 62 is the highest value, one less than the member count of 63.
        /// </summary>
        [EnumMember]
        XmppId = 62
    }
}
