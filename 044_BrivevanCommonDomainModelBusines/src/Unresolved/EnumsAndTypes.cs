/*
 * Defines the data-contract enumerations that the business model exchanges for directory search,
 * client settings and shortcuts, user and subscription kinds, user fields, and security rights.
 * There are no methods and no shared state. The enums are of two kinds. SearchFieldIdentifiers and
 * UserFieldMap are Flags sets whose members are single bits meant to be OR'd together. Every other
 * enum is a plain list where exactly one value is chosen. With DataContractAttribute on an enum,
 * only members marked EnumMember belong to the contract, and values travel by member name, so
 * renaming a member changes what is sent.
 */
namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
   using System;

   using DataContract = System.Runtime.Serialization.DataContractAttribute;
   using EnumMember = System.Runtime.Serialization.EnumMemberAttribute;
   using IgnoreDataMember = System.Runtime.Serialization.IgnoreDataMemberAttribute;


   /// <summary>
   /// List of SearchFieldIdentifiers
   /// </summary>


   [DataContract]
   [Flags]
   public enum SearchFieldIdentifiers
   {

      /// <summary>
      /// Each member is a distinct single bit, from 2^0 here up to 2^27 at Entry_Subject, so fields
      /// combine with a bitwise OR. For example, Usr_Name | Usr_Surname gives 4 + 8 = 12, and a
      /// test with &amp; 8 finds the surname bit set.
      /// </summary>
      [EnumMember]
      Usr_Type = 1,

      [EnumMember]
      Usr_DisplayName = 2,

      [EnumMember]
      Usr_Name = 4,

      [EnumMember]
      Usr_Surname = 8,

      [EnumMember]
      Usr_OfficePhonenumber = 16,

      [EnumMember]
      Usr_MobilePhonenumber = 32,

      [EnumMember]
      Usr_Department = 64,

      [EnumMember]
      Usr_Country = 128,

      [EnumMember]
      Usr_City = 256,

      [EnumMember]
      Usr_Alias = 512,

      [EnumMember]
      Usr_Smtp = 1024,

      [EnumMember]
      Usr_Keywords = 2048,

      [EnumMember]
      Usr_Office = 4096,

      [EnumMember]
      Usr_Company = 8192,

      [EnumMember]
      Usr_Title = 16384,

      [EnumMember]
      Usr_ManagedBy = 32768,

      [EnumMember]
      Usr_Groups = 65536,

      [EnumMember]
      Usr_StateProvince = 131072,

      [EnumMember]
      Usr_OfficeShortPhonenumber = 262144,

      [EnumMember]
      Usr_Address = 524288,

      [EnumMember]
      Usr_DisplayName_Soundex = 1048576,

      [EnumMember]
      Usr_PagerPhonenumber = 2097152,

      [EnumMember]
      Usr_FaxPhonenumber = 4194304,

      [EnumMember]
      Usr_HomePhonenumber = 8388608,

      [EnumMember]
      Usr_LyncPhonenumber = 16777216,

      [EnumMember]
      Usr_FirstName_Soundex = 33554432,

      [EnumMember]
      Usr_LastName_Soundex = 67108864,

      /// <summary>
      /// Entry_Subject is the highest bit (2^27) and the only member without the Usr_ prefix. The
      /// underlying type is int, so the free bits above it stop at 2^30.
      /// </summary>
      [EnumMember]
      Entry_Subject = 134217728,

      /// <summary>
      /// All ORs the 27 Usr_ bits, 2^0 through 2^26, which gives 2^27 - 1 = 134217727.
      /// Entry_Subject is left out, so (value &amp; All) drops it. All also has no EnumMember, so
      /// it is not itself a named member of the contract.
      /// </summary>
      All =
         Usr_Type
         | Usr_DisplayName
         | Usr_Name
         | Usr_Surname
         | Usr_OfficePhonenumber
         | Usr_MobilePhonenumber
         | Usr_Department
         | Usr_Country
         | Usr_City
         | Usr_Alias
         | Usr_Smtp
         | Usr_Keywords
         | Usr_Office
         | Usr_Company
         | Usr_Title
         | Usr_ManagedBy
         | Usr_Groups
         | Usr_StateProvince
         | Usr_OfficeShortPhonenumber
         | Usr_Address
         | Usr_DisplayName_Soundex
         | Usr_PagerPhonenumber
         | Usr_FaxPhonenumber
         | Usr_HomePhonenumber
         | Usr_LyncPhonenumber
         | Usr_FirstName_Soundex
         | Usr_LastName_Soundex
   }


   /// <summary>
   /// List of SettingProfiles
   /// </summary>


   [DataContract]
   public enum SettingsProfile
   {
      /// <summary>
      /// Values are explicit, so reordering the members keeps their numbers. An unset field is 0,
      /// which reads as SimpleTime.
      /// </summary>
      [EnumMember]
      SimpleTime = 0,

      [EnumMember]
      Time = 1,

      [EnumMember]
      Operator = 2
   }


   /// <summary>
   /// List of SettingsShortCutTypes
   /// </summary>


   [DataContract]
   public enum SettingsShortCutType
   {
      /// <summary>
      /// An unset field is 0, which reads as Call.
      /// </summary>
      [EnumMember]
      Call = 0,

      [EnumMember]
      Search = 1,

      [EnumMember]
      Creation = 2,

      [EnumMember]
      Agent = 3
   }


   /// <summary>
   /// List of SettingsShortCutActions
   /// </summary>


   [DataContract]
   public enum SettingsShortCutAction
   {
      /// <summary>
      /// The values run without gaps from 0 to 20, one action each. This is not a Flags enum, so
      /// values are picked singly and not combined.
      /// </summary>
      [EnumMember]
      KEY_GLOBAL_ANSWER = 0,

      [EnumMember]
      KEY_GLOBAL_CAMP = 1,

      [EnumMember]
      KEY_CLEAR_SEARCH_FIELD = 2,

      [EnumMember]
      KEY_CREATE_ABSENCE = 3,

      [EnumMember]
      KEY_GLOBAL_DIAL = 4,

      [EnumMember]
      KEY_GLOBAL_END = 5,

      [EnumMember]
      KEY_FOCUS_SEARCH_FIELD = 6,

      [EnumMember]
      KEY_GLOBAL_PARK = 7,

      [EnumMember]
      KEY_REFRESH_GANTT = 8,

      [EnumMember]
      KEY_SEARCH_ALT_CONTACT = 9,

      [EnumMember]
      KEY_SEARCH_DEPARTMENT = 10,

      [EnumMember]
      KEY_SEARCH_ORGANIZATION = 11,

      [EnumMember]
      KEY_SEND_MAIL = 12,

      [EnumMember]
      KEY_SEND_SMS = 13,

      [EnumMember]
      KEY_GLOBAL_SET_ACTIVE = 14,

      [EnumMember]
      KEY_GLOBAL_SET_INACTIVE = 15,

      [EnumMember]
      KEY_GLOBAL_SET_STANDBY = 16,

      [EnumMember]
      KEY_GLOBAL_TOGGLE = 17,

      [EnumMember]
      KEY_GLOBAL_TRANSFER = 18,

      [EnumMember]
      KEY_GLOBAL_WITHDRAW = 19,

      [EnumMember]
      KEY_ACTIVATE_OPENLINE = 20
   }


   /// <summary>
   /// List of UserTypes
   /// </summary>
   [DataContract]
   public enum UserType
   {
      /// <summary>
      /// Numbering starts at 1, so default(UserType), which is 0, matches no member. A new instance
      /// therefore holds an unnamed value until a type is assigned.
      /// </summary>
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

   /// <summary>
   /// Only 0, 3 and 4 are named. An int of 1 or 2 cast to this type gives an unnamed value, and the
   /// default 0 reads as Success.
   /// </summary>
   [DataContract]
   public enum eCallbackResult
   {
      [EnumMember]
      Success = 0,

      [EnumMember]
      NoAnswer = 3,

      [EnumMember]
      Busy = 4
   }

   /// <summary>
   /// List of SubscriptionTypes
   /// </summary>
   [DataContract]
   public enum SubscriptionType
   {
      /// <summary>
      /// Unknown is 0, so an unset subscription reads as Unknown. The kinds then run without gaps
      /// from 1 to 20.
      /// </summary>
      [EnumMember]
      Unknown = 0,

      [EnumMember]
      DirectoryUpdates = 1,

      [EnumMember]
      StatusUpdates = 2,

      [EnumMember]
      HuntGroups = 3,

      [EnumMember]
      StreamHuntGroup = 4,

      [EnumMember]
      CallAction = 5,

      [EnumMember]
      StreamAgent = 6,

      [EnumMember]
      StreamContactCenter = 7,

      [EnumMember]
      Agent = 8,

      [EnumMember]
      ContactCenter = 9,

      [EnumMember]
      StreamAgentSpy = 10,

      [EnumMember]
      StreamSystemMessage = 11,

      [EnumMember]
      Chat = 12,

      [EnumMember]
      StreamChat = 13,

      [EnumMember]
      Dial = 14,

      [EnumMember]
      License = 15,

      [EnumMember]
      Phone = 16,

      [EnumMember]
      Pick = 17,

      [EnumMember]
      Status = 18,

      [EnumMember]
      StreamDirectory = 19,

      [EnumMember]
      StreamStatus = 20
   }

   /// <summary>
    /// List of SubscriptionScopes
    /// </summary>
   [DataContract]
   public enum SubscriptionScope
   {
      /// <summary>
      /// The default 0 is All, not None. None is 6, so an unset scope means the widest scope.
      /// </summary>
      [EnumMember]
      All = 0,

      [EnumMember]
      MyQueues = 1,

      [EnumMember]
      MyCurrentQueues = 2,

      [EnumMember]
      SameQueues = 3,

      [EnumMember]
      SameQueueLoggedIn = 4,

      [EnumMember]
      LoggedIn = 5,

      [EnumMember]
      None = 6
   }

   /// <summary>
    /// List of SubscriptionPhoneTypes
    /// </summary>
   [DataContract]
   public enum SubscriptionPhoneType
   {
      /// <summary>
      /// An unset phone type is 0, which reads as Mobile.
      /// </summary>
      [EnumMember]
      Mobile = 0,

      [EnumMember]
      OfficeBroadworks = 1,

      [EnumMember]
      OfficeCucm = 2
   }

   /// <summary>
    /// List of SubscriptionPhoneStatus
    /// </summary>
   [DataContract]
   public enum SubscriptionPhoneStatus
   {
      /// <summary>
      /// An unset status is 0, which reads as Unknown. Idle, Alerting and Busy follow as 1 to 3.
      /// </summary>
      [EnumMember]
      Unknown = 0,

      [EnumMember]
      Idle = 1,

      [EnumMember]
      Alerting = 2,

      [EnumMember]
      Busy = 3
   }

   /// <summary>
   ///     List of UserFields
   /// </summary>
   [DataContract]
   public enum UserField
   {
      /// <summary>
      /// These are plain ordinals from 0 to 50, not bits, so each value names one field. That
      /// differs from UserFieldMap, where each field is a bit. The default 0 is Type.
      /// </summary>
      [EnumMember]
      Type = 0,
      [EnumMember]
      Name = 1,
      [EnumMember]
      Email = 2,
      [EnumMember]
      OfficeNumber = 3,
      [EnumMember]
      MobileNumber = 4,
      [EnumMember]
      HomeNumber = 5,
      [EnumMember]
      LyncNumber = 6,
      [EnumMember]
      ShortNumber = 7,
      [EnumMember]
      System = 8,
      [EnumMember]
      OriginalSync = 9,
      [EnumMember]
      Uid = 10,
      [EnumMember]
      UserId = 11,
      [EnumMember]
      Dn = 12,
      [EnumMember]
      PbxId = 13,
      [EnumMember]
      Department = 14,
      [EnumMember]
      Initials = 15,
      [EnumMember]
      Alias = 16,
      [EnumMember]
      LyncSipUri = 17,
      [EnumMember]
      XmppAddress = 18,
      [EnumMember]
      Title = 19,
      [EnumMember]
      OfficeName = 20,
      [EnumMember]
      Company = 21,
      [EnumMember]
      StreetAddress = 22,
      [EnumMember]
      City = 23,
      [EnumMember]
      StateProvince = 24,
      [EnumMember]
      PostalCode = 25,
      [EnumMember]
      Country = 26,
      [EnumMember]
      ManagerDn = 27,
      [EnumMember]
      AlternativeDn = 28,
      [EnumMember]
      Note = 29,
      [EnumMember]
      Description = 30,
      [EnumMember]
      Info = 31,
      [EnumMember]
      Keywords = 32,
      [EnumMember]
      SystemKeywords = 33,
      [EnumMember]
      RoutingPriority = 34,
      /// <summary>
      /// Unknown sits at 35 in the middle of the list. It is not the default, because 0 is Type.
      /// </summary>
      [EnumMember]
      Unknown = 35,
      [EnumMember]
      Forename = 36,
      [EnumMember]
      Surname = 37,
      [EnumMember]
      Fax = 38,
      [EnumMember]
      Pager = 39,
      [EnumMember]
      QueueName = 40,
      /// <summary>
      /// The ten custom slots take 41 through 50, so CustomNN equals 40 + NN. For example, Custom07
      /// is 47.
      /// </summary>
      [EnumMember]
      Custom01 = 41,
      [EnumMember]
      Custom02 = 42, 
      [EnumMember]
      Custom03 = 43,
      [EnumMember]
      Custom04 = 44,
      [EnumMember]
      Custom05 = 45,
      [EnumMember]
      Custom06 = 46,
      [EnumMember]
      Custom07 = 47,
      [EnumMember]
      Custom08 = 48,
      [EnumMember]
      Custom09 = 49,
      [EnumMember]
      Custom10 = 50
   }

   /// <summary>
   ///     List of UserFieldMaps
   /// </summary>
   [DataContract]
   [Flags]
   public enum UserFieldMap : long
   {
      /// <summary>
      /// None (0) carries IgnoreDataMember and no EnumMember, so it is not a named member of the
      /// contract, while the bit members below are.
      /// </summary>
      [IgnoreDataMember]
      None = 0,
      /// <summary>
      /// Each member is one bit of a long, from 2^0 here to 2^25 at primary_phonetypeBit. For
      /// example, officeBit | departmentBit gives 512 + 1024 = 1536.
      /// </summary>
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
      /// <summary>
      /// This is the highest bit used (2^25). The long underlying type leaves bits up to 2^62 free
      /// for new fields.
      /// </summary>
      [EnumMember]
      primary_phonetypeBit = 33554432
   }

   /// <summary>
   /// List of SecurityAspects
   /// </summary>
   [DataContract]
   public enum SecurityAspect : long
   {
      /// <summary>
      /// This enum is not Flags. Although 1, 2, 4 and 8 appear, the values 3, 5, 6 and 7 also name
      /// aspects, so values must be compared whole and never OR'd.
      /// </summary>
      [EnumMember]
      VISIBLE = 1,

      [EnumMember]
      PRESENCE = 2,

      /// <summary>
      /// With no initializer, this takes the previous value plus 1 in declaration order, so it is
      /// 3. Moving or inserting a member above it changes its number.
      /// </summary>
      [EnumMember]
      CALENDAR_DETAILS,

      [EnumMember]
      ABSENCE = 5,

      [EnumMember]
      CALENDAR_FREE_BUSY = 4,

      [EnumMember]
      PICK = 8,

      /// <summary>
      /// This follows PICK, so it is 8 + 1 = 9.
      /// </summary>
      [EnumMember]
      FORWARD,

      [EnumMember]
      CALL_INFO_EXTERNAL = 6,

      /// <summary>
      /// This follows CALL_INFO_EXTERNAL, so it is 6 + 1 = 7. With the other members, the aspects
      /// fill every value from 1 to 13 once.
      /// </summary>
      [EnumMember]
      CALL_INFO_INTERNAL,

      [EnumMember]
      SUPERVISOR = 10,

      /// <summary>
      /// ACTIVITY and the next two members count on from SUPERVISOR, giving 11, 12 and 13.
      /// </summary>
      [EnumMember]
      ACTIVITY,

      [EnumMember]
      DIRECTORY_MANAGEMENT,

      [EnumMember]
      DIRECTORY_MANAGEMENT_CUSTOM,

      /// <summary>
      /// UNKNOWN is set far from the 1 to 13 range of the real aspects. No member is 0, so an unset
      /// value matches nothing.
      /// </summary>
      [EnumMember]
      UNKNOWN = 1000
   }

   /// <summary>
    /// List of SecurityGroupTypes
    /// </summary>
   [DataContract]
   public enum SecurityGroupType : long
   {
      /// <summary>
      /// Only the first value is explicit. SAME_GROUP, BETWEEN_GROUP and ALL become 1, 2 and 3 by
      /// declaration order, so inserting a member shifts the ones after it.
      /// </summary>
      [EnumMember]
      MYSELF_ONLY = 0,

      [EnumMember]
      SAME_GROUP,

      [EnumMember]
      BETWEEN_GROUP,

      [EnumMember]
      ALL
   }
}
