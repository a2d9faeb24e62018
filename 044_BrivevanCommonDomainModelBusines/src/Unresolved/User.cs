/*
 * A flat data contract for one user record: names, contact numbers, address and organization
 * fields, ten custom slots, several identifiers, and lists of groups, statuses, permissions, phone
 * numbers, calendar entries and access rules. It has no methods, so nothing derives one member
 * from another; callers set and read each property directly. Every member uses
 * DataMember(EmitDefaultValue = false), so a data contract serializer skips any property that is
 * still null, while bool? and long? values of false or 0 are still written. The regions only group
 * the source and do not change what is serialized.
 */
using System;
using System.Collections.Generic;
using Brivevan.Common.Domain.Model.Business.Unresolved;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// With no Order set on any DataMember, data contract serialization writes the members
    /// alphabetically by name, not in the region order shown here.
    /// </summary>
    [DataContract]
    public class User
    {
        #region Properties
        #region "record properties"
        /// <summary>
        /// String form kept apart from the Type property below; setting one leaves the other as it
        /// was.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string TypeString { get; set; }

        /// <summary>
        /// Forename, Surname, Name and DisplayName are independent fields; none is built from the
        /// others, so changing one part does not refresh the rest.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Forename { get; set; }

        /// <summary>
        /// Email and SmtpAddress are separate members with no link between them.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Email { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string OfficeName { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string SystemKeywords { get; set; }

        /// <summary>
        /// bool?, so null means unknown and is omitted, while false is written.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public bool? HasImage { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string ManagerId { get; set; }

        /// <summary>
        /// A null list is omitted and an empty list is written, so the two states stay distinct for
        /// a reader.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public List<Group> Groups { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public List<EntryStatus> Statuses { get; set; }

        /// <summary>
        /// Typed as object; its output depends entirely on the runtime value assigned.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public object StatusSummary { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string OrganizationGroup { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public List<Permission> Permissions { get; set; }

        /// <summary>
        /// Sits beside single-number strings such as OfficeNumber and MobileNumber; nothing here
        /// keeps the list and those strings in step.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public List<PhoneNumber> PhoneNumbers { get; set; }

        /// <summary>
        /// Three office numbers are stored side by side, and the class never chooses among them or
        /// fills one from another.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string OfficePhoneBroadWorksNumber { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string OfficePhoneCUCMNumber { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string OfficePhoneNumber { get; set; }

        /// <summary>
        /// String form paired with the PrimaryPhoneType property further down; the two are not
        /// synchronized.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string PrimaryPhoneTypeString { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string OfficePhoneType { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Status { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public bool? Favorite { get; set; }

        /// <summary>
        /// long?, so a missing id is left out; an id of 0 is still written because only null counts
        /// as default here.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public long? Id { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public UserType? Type { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string DN { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Surname { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string SmtpAddress { get; set; }
        #endregion
        #region "customer properties"
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string DisplayName { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Department { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Title { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Initials { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string PbxId { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string OfficeNumber { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string MobileNumber { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string HomeNumber { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string ShortNumber { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string LyncNumber { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string LyncIpNumber { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string PagerNumber { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string FaxNumber { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Alias { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string SystemName { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string OrigSystemName { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Office { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string StreetAddress { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Company { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string City { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string StateProvince { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string PostalCode { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Country { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public bool? IsHidden { get; set; }

        /// <summary>
        /// The property has the same name as its type; in a type position such as the
        /// PrimaryPhoneType declaration, C# still resolves PhoneType to the type.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public PhoneType? PhoneType { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Description { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Info { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Manager { get; set; }

        /// <summary>
        /// KeyWordImport, KeyWords and SystemKeywords are three independent strings with no merging
        /// between them.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string KeyWordImport { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string KeyWords { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Note { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string AlternateUserDN { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string XmppAddress { get; set; }

        /// <summary>
        /// Custom01 to Custom10 are ten plain string slots with no validation; their meaning comes
        /// from whatever fills them.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Custom01 { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Custom02 { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Custom03 { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Custom04 { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Custom05 { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Custom06 { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Custom07 { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Custom08 { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Custom09 { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Custom10 { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string LyncSipUri { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public bool? IsExchangeVoiceMailEnabled { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public bool? IsPrivate { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public PhoneType? PrimaryPhoneType { get; set; }

        /// <summary>
        /// Nullable, so an unknown time is omitted; nothing in the class updates it when other
        /// properties change.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public DateTime? LastModified { get; set; }
        #endregion
        #region "CAD properties"
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string NtAccount { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string NtDomain { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string QueueName { get; set; }

        /// <summary>
        /// long? with no range check; null omits it.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public long? RoutingPriority { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public long? ServiceId { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string UserTypeName { get; set; }

        /// <summary>
        /// ExtendedId, LyncId and XmppId are separate identifiers, and nothing ties them to Id.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public long? ExtendedId { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public long? LyncId { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public long? XmppId { get; set; }
        #endregion

        /// <summary>
        /// Declared outside the named regions but serialized the same way: a null list is dropped.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public List<CalendarEntry> CalendarEntries { get; set; }

        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public List<AccessRule_Depricated> AccessRules { get; set; }
        #endregion
    }
}
