/*
 * Flat data contract for a user record. Each member has EmitDefaultValue false, so one holding its
 * type's default (null for the strings, nullable values and list) is left out of the serialized
 * form. UserFieldEdit.DbToModel returns these member names when it translates database column
 * names, and several members have no column that maps to them there.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Entities
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract()]
    public class User
    {
        /// <summary>
        /// No case in UserFieldEdit.DbToModel returns OrganizationDn, OrganizationDisplayName,
        /// Status or Favorite.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string OrganizationDn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string OrganizationDisplayName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Status { get; set; }

        /// <summary>
        /// As a bool?, null is omitted but false is still written, since the default compared
        /// against is null, not false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? Favorite { get; set; }

        /// <summary>
        /// The usr_id column maps here in DbToModel; an Id of 0 is still serialized because only
        /// null is skipped.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public long? Id { get; set; }

        /// <summary>
        /// The usr_type_id column maps here, while usr_type_name maps to UserTypeName further down.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public UserType? Type { get; set; }

        /// <summary>
        /// Reached from the dn column. AlternateUserDN further down is reached from
        /// alternativecontact instead.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string DN { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Name { get; set; }

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public string Surname { get; set; }

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public string SmtpAddress { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string DisplayName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Department { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Title { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Initials { get; set; }

        /// <summary>
        /// The pbx_id column maps here.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string PbxId { get; set; }

        /// <summary>
        /// Each number from here to FaxNumber maps from a column ending in _phonenumber; for
        /// example, office_phonenumber maps to OfficeNumber. LyncIpNumber is the one with no such
        /// column.
        /// </summary>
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
        public string LyncIpNumber { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string PagerNumber { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string FaxNumber { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Alias { get; set; }

        /// <summary>
        /// The system_name and orig_system_name columns map to this member and to OrigSystemName.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string SystemName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string OrigSystemName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Office { get; set; }

        /// <summary>
        /// Both street_address and streetaddress map here, in the same way that state_province and
        /// state both map to StateProvince.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string StreetAddress { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Company { get; set; }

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
        /// The is_hidden column maps here; false is still emitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsHidden { get; set; }

        /// <summary>
        /// The phonetype column maps here and primary_phonetype maps to PrimaryPhoneType; a null
        /// value leaves either one out.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public PhoneType? PhoneType { get; set; }

        /// <summary>
        /// Description, Info, Manager and KeyWordImport have no column in DbToModel; KeyWords (from
        /// keywords) and Note (from note) do.
        /// </summary>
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
        public string KeyWordImport { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string KeyWords { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Note { get; set; }

        /// <summary>
        /// The alternativecontact column maps here.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string AlternateUserDN { get; set; }

        /// <summary>
        /// XmppAddress has no mapped column, whereas XmppId further down maps from usrxmppid.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string XmppAddress { get; set; }

        /// <summary>
        /// Custom01 through Custom10 have no case in DbToModel, so the input custom01 there returns
        /// string.Empty.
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

        /// <summary>
        /// LyncSipUri and IsExchangeVoiceMailEnabled have no column in DbToModel.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string LyncSipUri { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsExchangeVoiceMailEnabled { get; set; }

        /// <summary>
        /// The is_private column maps here.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsPrivate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public PhoneType? PrimaryPhoneType { get; set; }

        /// <summary>
        /// An unset time stays null and is omitted; the last_modified column maps here.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public System.DateTime? LastModified { get; set; }

        /// <summary>
        /// The nt_account and nt_domain columns map to this member and to NtDomain.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string NtAccount { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string NtDomain { get; set; }

        /// <summary>
        /// The queuename and routingpriority columns, written without underscores, map to this
        /// member and to RoutingPriority.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string QueueName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public long? RoutingPriority { get; set; }

        /// <summary>
        /// The service_id column maps here.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public long? ServiceId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string UserTypeName { get; set; }

        /// <summary>
        /// ExtendedId, LyncId and XmppId map from usrextendedid, usrlyncid and usrxmppid, which
        /// have no underscores.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public long? ExtendedId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public long? LyncId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public long? XmppId { get; set; }

        /// <summary>
        /// A null list is omitted, but an empty list is still written as an empty element, because
        /// only null counts as the default.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<CalendarEntry> CalendarEntries { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public AccessRule AccessRules { get; set; }
    }
}
