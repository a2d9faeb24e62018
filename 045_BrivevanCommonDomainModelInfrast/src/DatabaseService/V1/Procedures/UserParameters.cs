/*
 * Collects the parameters of a user query in one data contract: optional string and flag filters,
 * paging and ordering settings, switches that add calendar, permission and search source data, and
 * lists that choose which fields and user types are requested. The members are independent, and
 * nothing in this class validates their combinations. Null members are omitted when serialized, so
 * a caller sets only the values it needs and leaves the rest null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Entities;



namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Procedures
{
   [DataContract]
   public class UserParameters
   {
      /// <summary>
      /// A non-nullable enum. With EmitDefaultValue = false, whichever Sel_Src_UsersFieldsMode
      /// member has the value zero is never written; DefaultValue(null) does not make the property
      /// nullable.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public Sel_Src_UsersFieldsMode SerializedFieldsMode { get; set; }
      /// <summary>
      /// An unused string filter stays null and is dropped from the output; an empty string is not
      /// null, so it is written.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string GroupDn { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string GroupDisplayName { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Initials { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string SmtpAddress { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string DisplayName { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Name { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Surname { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Department { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string SystemName { get; set; }
      /// <summary>
      /// The number fields are plain strings, and this class applies no format check to them, so
      /// any text is passed on as given.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string PbxId { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string OfficeNumber { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string MobileNumber { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string HomeNumber { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string ShortNumber { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string LyncNumber { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string PagerNumber { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string FaxNumber { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Alias { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Dn { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string LyncSipUri { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string OrigSystemName { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Title { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Office { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Company { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string StreetAddress { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string City { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string StateProvince { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string PostalCode { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Country { get; set; }
      /// <summary>
      /// Nullable, so there are three states: null leaves the member out, while true and false are
      /// both written because they differ from the null default.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? IsHidden { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string PhoneType { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Description { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Info { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Manager { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string KeywordImport { get; set; }
      /// <summary>
      /// AKeywords, AText and AUsrDn are passed on as given, and nothing here relates them to the
      /// other members.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string AKeywords { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string AText { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string AUsrDn { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string XmppAddress { get; set; }
      /// <summary>
      /// Ten numbered free-form slots, Custom01 to Custom10, each an independent optional string.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Custom01 { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Custom02 { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Custom03 { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Custom04 { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Custom05 { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Custom06 { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Custom07 { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Custom08 { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Custom09 { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Custom10 { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string LyncIpPhoneNumber { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? ExchangeVoicemailEnabled { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? IsPrivate { get; set; }
      /// <summary>
      /// PrimaryPhonetype and PhoneType are two separate strings, and neither is checked against
      /// the other here.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string PrimaryPhonetype { get; set; }
      /// <summary>
      /// PageNumber and PageSize are separate nullable ints with no range check here, so values of
      /// zero, negative values, or one set without the other pass through unchanged.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public int? PageNumber { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public int? PageSize { get; set; }
      /// <summary>
      /// AndOr and OrderBy are free text rather than enums, so any value is accepted here and its
      /// meaning is left to whatever consumes these parameters.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string AndOr { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string OrderBy { get; set; }

      // ReSharper disable once InconsistentNaming
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string AllFields { get; set; }
      /// <summary>
      /// Because null is omitted, a caller has to set an explicit false for this flag to be sent as
      /// false.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? UseSoundEx { get; set; }
      /// <summary>
      /// NullIndicator and OrOperator are plain strings with no fixed set of values defined in this
      /// class.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string NullIndicator { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string OrOperator { get; set; }
      /// <summary>
      /// IncludeCalendar and the CalendarStart and CalendarEnd range are separate members; nothing
      /// here requires the range when the flag is set or checks that CalendarStart comes before
      /// CalendarEnd.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? IncludeCalendar { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public DateTime? CalendarStart { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public DateTime? CalendarEnd { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? IncludePermissions { get; set; }
      /// <summary>
      /// Like SerializedFieldsMode, this is a non-nullable enum whose zero member is omitted on
      /// output.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public StatusdataMode StatusdataMode { get; set; }
      /// <summary>
      /// Starts as false rather than null, so a newly constructed instance writes this flag as
      /// false even when the caller never sets it.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? IncludeSearchSource { get; set; }= false;

      /// <summary>
      /// Both lists start empty rather than null, so a newly constructed instance writes them as
      /// empty collections, and callers can Add to them without a null check.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public List<Sel_Src_UsersFields> SerializedFields { get; set; } = new List<Sel_Src_UsersFields>();
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public List<UserType> UserType { get; set; } = new List<UserType>();
   }

}
