/*
 * Describes a call to the Sel_Src_Users procedure on ZygoDb. The constructor fills the inherited
 * Procedure properties: each non-null search argument becomes a named ProcedureParameter, and,
 * when serializeFields is given, the chosen result column names are stored in SerializeColumns.
 * Sel_Src_UsersFields names the selectable columns and FieldsConverter maps each one to its column
 * string. Sel_Src_UsersFieldsMode decides whether the given fields are the ones kept or the ones
 * left out. After construction the object is plain data, with nothing in it that runs the call.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.Procedure
{
    using Business.Unresolved;
    using Base;
    
    [DataContract]
    public class Sel_Src_Users : Procedure
    {
        /// <summary>
        /// Translates a field enum value into the column name string stored in SerializeColumns.
        /// </summary>
        public static class FieldsConverter
        {
            /// <summary>
            /// Every declared Sel_Src_UsersFields member has a case here, and several strings
            /// differ from the member name, e.g. KeyWords gives "akeywords". The constructor's
            /// List.Contains checks compare these strings case-sensitively, so spellings such as
            /// "phoneType" or "usrExtendedID" must stay exactly as written.
            /// </summary>
            public static string ToString(Sel_Src_UsersFields field)
            {
                switch (field)
                {
                    case Sel_Src_UsersFields.ID:
                        return "usr_id";

                    case Sel_Src_UsersFields.Type:
                        return "usr_type_id";

                    case Sel_Src_UsersFields.Initials:
                        return "initials";

                    case Sel_Src_UsersFields.SmtpAddress:
                        return "smtp_address";

                    case Sel_Src_UsersFields.DisplayName:
                        return "display_name";

                    case Sel_Src_UsersFields.Name:
                        return "name";

                    case Sel_Src_UsersFields.Surname:
                        return "surname";

                    case Sel_Src_UsersFields.Department:
                        return "department";

                    case Sel_Src_UsersFields.SystemName:
                        return "system_name";

                    case Sel_Src_UsersFields.PbxId:
                        return "pbx_id";

                    case Sel_Src_UsersFields.OfficeNumber:
                        return "office_phonenumber";

                    case Sel_Src_UsersFields.MobileNumber:
                        return "mobile_phonenumber";

                    case Sel_Src_UsersFields.HomeNumber:
                        return "home_phonenumber";

                    case Sel_Src_UsersFields.ShortNumber:
                        return "short_phonenumber";

                    case Sel_Src_UsersFields.LyncNumber:
                        return "lync_phonenumber";

                    case Sel_Src_UsersFields.PagerNumber:
                        return "pager_phonenumber";

                    case Sel_Src_UsersFields.FaxNumber:
                        return "fax_phonenumber";

                    case Sel_Src_UsersFields.Alias:
                        return "alias";

                    case Sel_Src_UsersFields.DN:
                        return "dn";

                    case Sel_Src_UsersFields.LyncSipUri:
                        return "lync_sip_uri";

                    case Sel_Src_UsersFields.OrigSystemName:
                        return "orig_system_name";

                    case Sel_Src_UsersFields.Title:
                        return "title";

                    case Sel_Src_UsersFields.Office:
                        return "office";

                    case Sel_Src_UsersFields.Company:
                        return "company";

                    case Sel_Src_UsersFields.StreetAddress:
                        return "street_address";

                    case Sel_Src_UsersFields.City:
                        return "city";

                    case Sel_Src_UsersFields.StateProvince:
                        return "state_province";

                    case Sel_Src_UsersFields.PostalCode:
                        return "postal_code";

                    case Sel_Src_UsersFields.Country:
                        return "country";

                    case Sel_Src_UsersFields.IsHidden:
                        return "is_hidden";

                    case Sel_Src_UsersFields.PhoneType:
                        return "phoneType";

                    case Sel_Src_UsersFields.Description:
                        return "description";

                    case Sel_Src_UsersFields.Info:
                        return "info";

                    case Sel_Src_UsersFields.Manager:
                        return "manager";

                    case Sel_Src_UsersFields.KeyWordImport:
                        return "keywordImport";

                    case Sel_Src_UsersFields.KeyWords:
                        return "akeywords";

                    case Sel_Src_UsersFields.Note:
                        return "atext";

                    case Sel_Src_UsersFields.AlternateUserDN:
                        return "ausr_dn";

                    case Sel_Src_UsersFields.XmppAddress:
                        return "xmppAddress";

                    case Sel_Src_UsersFields.Custom01:
                        return "custom01";

                    case Sel_Src_UsersFields.Custom02:
                        return "custom02";

                    case Sel_Src_UsersFields.Custom03:
                        return "custom03";

                    case Sel_Src_UsersFields.Custom04:
                        return "custom04";

                    case Sel_Src_UsersFields.Custom05:
                        return "custom05";

                    case Sel_Src_UsersFields.Custom06:
                        return "custom06";

                    case Sel_Src_UsersFields.Custom07:
                        return "custom07";

                    case Sel_Src_UsersFields.Custom08:
                        return "custom08";

                    case Sel_Src_UsersFields.Custom09:
                        return "custom09";

                    case Sel_Src_UsersFields.Custom10:
                        return "custom10";

                    case Sel_Src_UsersFields.LyncIpNumber:
                        return "lync_ip_number";

                    case Sel_Src_UsersFields.IsExchangeVoiceMailEnabled:
                        return "exchange_voicemail_enabled";

                    case Sel_Src_UsersFields.IsPrivate:
                        return "is_private";

                    case Sel_Src_UsersFields.PrimaryPhoneType:
                        return "primary_phonetype";

                    case Sel_Src_UsersFields.LastModified:
                        return "last_modified";

                    case Sel_Src_UsersFields.NtAccount:
                        return "nt_account";

                    case Sel_Src_UsersFields.NtDomain:
                        return "nt_domain";

                    case Sel_Src_UsersFields.QueueName:
                        return "queueName";

                    case Sel_Src_UsersFields.RoutingPriority:
                        return "routingPriority";

                    case Sel_Src_UsersFields.ServiceId:
                        return "service_id";

                    case Sel_Src_UsersFields.UserTypeName:
                        return "usr_type_name";

                    case Sel_Src_UsersFields.ExtendedId:
                        return "usrExtendedID";

                    case Sel_Src_UsersFields.LyncId:
                        return "usrLyncID";

                    case Sel_Src_UsersFields.XmppId:
                        return "usrXmppID";

                    // Reached only for a value cast from an integer outside the enum; in Include
                    // mode such a value adds a null entry to the column list.
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Leaves every property at its default, so Name, DatabaseType, Tenant and Parameters stay
        /// null until set by the caller or a deserializer.
        /// </summary>
        public Sel_Src_Users(){}

        /// <summary>
        /// Only tenantId and callerDn have no default. Every other argument defaults to null, and
        /// null means the parameter is left out of the call rather than sent with a null value.
        /// serializeFields together with serializedFieldsMode chooses the result columns.
        /// </summary>
        public Sel_Src_Users(
            // Mandatory
            int tenantId,
            string callerDn,
            // Serialization
            Sel_Src_UsersFieldsMode serializedFieldsMode = Sel_Src_UsersFieldsMode.Include,
            Sel_Src_UsersFields[] serializeFields = null,
            // Optional
            int? userId = null,
            UserType[] userType = null,
            string groupDn = null,
            string groupDisplayName = null,
            string initials = null,
            string email = null,
            string displayName = null,
            string name = null,
            string surname = null,
            string department = null,
            string systemName = null,
            string pbxId = null,
            string officePhonenumber = null,
            string mobilePhonenumber = null,
            string homePhonenumber = null,
            string shortPhonenumber = null,
            string lyncPhonenumber = null,
            string pagerPhonenumber = null,
            string faxPhonenumber = null,
            string alias = null,
            string dn = null,
            string lyncSipUri = null,
            string origSystemName = null,
            string title = null,
            string office = null,
            string company = null,
            string streetAddress = null,
            string city = null,
            string stateProvince = null,
            string postalCode = null,
            string country = null,
            bool? isHidden = null,
            string phoneType = null,
            string description = null,
            string info = null,
            string manager = null,
            string keywordImport = null,
            string aKeywords = null,
            string aText = null,
            string aUsrDn = null,
            string xmppAddress = null,
            string custom01 = null,
            string custom02 = null,
            string custom03 = null,
            string custom04 = null,
            string custom05 = null,
            string custom06 = null,
            string custom07 = null,
            string custom08 = null,
            string custom09 = null,
            string custom10 = null,
            string lyncIpPhoneNumber = null,
            bool? exchangeVoicemailEnabled = null,
            bool? isPrivate = null,
            string primaryPhonetype = null,
            int? pageNumber = null,
            int? pageSize = null,
            string andOr = null,
            string orderBy = null,
            string allFields = null,
            bool? useSoundEx = null,
            string nullIndicator = null,
            string orOperator = null,
            bool? includeCalendar = null,
            DateTime? calendarStart = null,
            DateTime? calendarEnd = null,
            bool? includePermissions = null)
        {
            // The procedure name is taken from the class name, so renaming this class changes the
            // procedure the call names.
            Name = typeof(Sel_Src_Users).Name;
            DatabaseType = DatabaseService.Procedure.DatabaseType.ZygoDb;
            Tenant = tenantId;
            // ProtocolType is inherited from BaseProtocol and is set here to mark the object as a
            // procedure call.
            ProtocolType = Base.ProtocolType.Procedure;
            // The list comes from a lambda invoked at once, and its result is what gets assigned.
            // Parameters are appended in the order of the lines below. Value-type arguments are
            // added as their .Value, so the stored object is a boxed int, bool or DateTime, not a
            // nullable.
            Parameters = new Func<List<ProcedureParameter>>(() =>
            {
                var lst = new List<ProcedureParameter>();
                
                // A null or empty userType array adds nothing. Otherwise the members' numeric
                // values are joined with commas: members whose values are 1 and 3 yield the string
                // "1,3".
                if (userType != null && userType.Length > 0)
                    lst.AddParameter("UserType", (new Func<string>(() =>
                    {
                        var userTypeList = new List<int>();
                        foreach(var type in userType) userTypeList.Add((int)type);
                        return string.Join(",",userTypeList);
                    }))());
                
                // CallerDn is added unconditionally, so a null callerDn still produces a parameter
                // whose Value is null.
                lst.AddParameter("CallerDn", callerDn);
                if (userId != null) lst.AddParameter("UserId", userId.Value);
                if (initials != null) lst.AddParameter("Initials", initials);
                // Several parameter names differ from their argument names: email is sent as
                // Email, aKeywords as Akeywords, aText as Atext, groupDn as Group,
                // groupDisplayName as GroupName and calendarStart as CalendarBegin.
                if (email != null) lst.AddParameter("Email", email);
                if (displayName != null) lst.AddParameter("DisplayName", displayName);
                if (name != null) lst.AddParameter("Name", name);
                if (surname != null) lst.AddParameter("Surname", surname);
                if (department != null) lst.AddParameter("Department", department);
                if (systemName != null) lst.AddParameter("SystemName", systemName);
                if (pbxId != null) lst.AddParameter("PbxId", pbxId);
                if (officePhonenumber != null) lst.AddParameter("OfficePhonenumber", officePhonenumber);
                if (mobilePhonenumber != null) lst.AddParameter("MobilePhonenumber", mobilePhonenumber);
                if (homePhonenumber != null) lst.AddParameter("HomePhonenumber", homePhonenumber);
                if (shortPhonenumber != null) lst.AddParameter("ShortPhonenumber", shortPhonenumber);
                if (lyncPhonenumber != null) lst.AddParameter("LyncPhonenumber", lyncPhonenumber);
                if (pagerPhonenumber != null) lst.AddParameter("PagerPhonenumber", pagerPhonenumber);
                if (faxPhonenumber != null) lst.AddParameter("FaxPhonenumber", faxPhonenumber);
                if (alias != null) lst.AddParameter("Alias", alias);
                if (dn != null) lst.AddParameter("Dn", dn);
                if (lyncSipUri != null) lst.AddParameter("LyncSipUri", lyncSipUri);
                if (origSystemName != null) lst.AddParameter("OrigSystemName", origSystemName);
                if (title != null) lst.AddParameter("Title", title);
                if (office != null) lst.AddParameter("Office", office);
                if (company != null) lst.AddParameter("Company", company);
                if (streetAddress != null) lst.AddParameter("StreetAddress", streetAddress);
                if (city != null) lst.AddParameter("City", city);
                if (stateProvince != null) lst.AddParameter("StateProvince", stateProvince);
                if (postalCode != null) lst.AddParameter("PostalCode", postalCode);
                if (country != null) lst.AddParameter("Country", country);
                // Nullable flags are sent when set to either true or false; only null leaves the
                // parameter out.
                if (isHidden != null) lst.AddParameter("IsHidden", isHidden.Value);
                if (phoneType != null) lst.AddParameter("PhoneType", phoneType);
                if (description != null) lst.AddParameter("Description", description);
                if (info != null) lst.AddParameter("Info", info);
                if (manager != null) lst.AddParameter("Manager", manager);
                if (keywordImport != null) lst.AddParameter("KeywordImport", keywordImport);
                if (aKeywords != null) lst.AddParameter("Akeywords", aKeywords);
                if (aText != null) lst.AddParameter("Atext", aText);
                if (aUsrDn != null) lst.AddParameter("AusrDn", aUsrDn);
                if (xmppAddress != null) lst.AddParameter("XmppAddress", xmppAddress);
                if (custom01 != null) lst.AddParameter("Custom01", custom01);
                if (custom02 != null) lst.AddParameter("Custom02", custom02);
                if (custom03 != null) lst.AddParameter("Custom03", custom03);
                if (custom04 != null) lst.AddParameter("Custom04", custom04);
                if (custom05 != null) lst.AddParameter("Custom05", custom05);
                if (custom06 != null) lst.AddParameter("Custom06", custom06);
                if (custom07 != null) lst.AddParameter("Custom07", custom07);
                if (custom08 != null) lst.AddParameter("Custom08", custom08);
                if (custom09 != null) lst.AddParameter("Custom09", custom09);
                if (custom10 != null) lst.AddParameter("Custom10", custom10);
                if (lyncIpPhoneNumber != null) lst.AddParameter("LyncIpPhoneNumber", lyncIpPhoneNumber);
                if (exchangeVoicemailEnabled != null) lst.AddParameter("ExchangeVoicemailEnabled", exchangeVoicemailEnabled.Value);
                if (isPrivate != null) lst.AddParameter("IsPrivate", isPrivate.Value);
                if (primaryPhonetype != null) lst.AddParameter("PrimaryPhonetype", primaryPhonetype);
                // pageNumber and pageSize are passed through unchecked, so zero or negative values
                // reach the procedure as given.
                if (pageNumber != null) lst.AddParameter("PageNumber", pageNumber.Value);
                if (pageSize != null) lst.AddParameter("PageSize", pageSize.Value);
                // These filter and ordering strings are sent as raw text, with no check of their
                // content.
                if (andOr != null) lst.AddParameter("AndOr", andOr);
                if (orderBy != null) lst.AddParameter("OrderBy", orderBy);
                if (allFields != null) lst.AddParameter("AllFields", allFields);
                if (useSoundEx != null) lst.AddParameter("UseSoundEx", useSoundEx.Value);
                if (nullIndicator != null) lst.AddParameter("NullIndicator", nullIndicator);
                if (orOperator != null) lst.AddParameter("OrOperator", orOperator);
                if (groupDn != null) lst.AddParameter("Group", groupDn);
                if (groupDisplayName != null) lst.AddParameter("GroupName", groupDisplayName);

                // The calendar dates are sent only alongside IncludeCalendar. With includeCalendar
                // null, calendarStart and calendarEnd are dropped even if given, while
                // includeCalendar false still sends them.
                if (includeCalendar != null)
                {
                    lst.AddParameter("IncludeCalendar", includeCalendar.Value);

                    if (calendarStart != null) lst.AddParameter("CalendarBegin", calendarStart.Value);
                    if (calendarEnd != null) lst.AddParameter("CalendarEnd", calendarEnd.Value);
                }
                

                // IncludePermissions does not depend on the calendar block and, like it, is sent
                // for both true and false.
                if (includePermissions != null)
                {
                    lst.AddParameter("IncludePermissions", includePermissions.Value);
                }
                
                return lst;
            }) ();
            
            // Without serializeFields, SerializeColumns stays null and serializedFieldsMode is
            // ignored.
            if (serializeFields == null) return;
            // All selected column names go into a single list under key 0.
            SerializeColumns = new SortedDictionary<int, List<string>>();
            SerializeColumns.Add(0,new List<string>());
            // Include keeps the given fields in the given order, duplicates included: [Name, Name]
            // yields "name" twice.
            if (serializedFieldsMode == Sel_Src_UsersFieldsMode.Include)
            {
                foreach (var field in serializeFields)
                    SerializeColumns[0].Add(FieldsConverter.ToString(field));    
            }
            else
            {
                // Exclude walks every enum member in declaration order and keeps those not listed,
                // so an empty serializeFields array selects every column. A member added to the
                // enum without a FieldsConverter case would add null here.
                foreach (Sel_Src_UsersFields field in Enum.GetValues(typeof(Sel_Src_UsersFields)).Cast<Sel_Src_UsersFields>().ToList())
                {
                    if (!serializeFields.Contains(field))
                        SerializeColumns[0].Add(FieldsConverter.ToString(field));
                }
            }

            // An empty selection resets SerializeColumns to null, the same as passing no
            // serializeFields. This happens for Include with an empty array or Exclude listing
            // every field, and ID and DN are then not added.
            if (SerializeColumns.Count == 0 || SerializeColumns[0].Count == 0)
            {
                SerializeColumns = null;
                return;
            }
            // Any non-empty selection is made to carry the usr_id and dn columns, appended at the
            // end if missing. Include [Surname] gives "surname", "usr_id", "dn". Exclude [ID, DN]
            // gives every other column followed by "usr_id", "dn", so those two can't be left out.
            if (!SerializeColumns[0].Contains(FieldsConverter.ToString(Sel_Src_UsersFields.ID)))
                SerializeColumns[0].Add(FieldsConverter.ToString(Sel_Src_UsersFields.ID));
            if (!SerializeColumns[0].Contains(FieldsConverter.ToString(Sel_Src_UsersFields.DN)))
                SerializeColumns[0].Add(FieldsConverter.ToString(Sel_Src_UsersFields.DN));
        }
    }

    /// <summary>
    /// Declaration order sets the column order in Exclude mode, and each member needs a matching
    /// case in FieldsConverter.ToString. Members are serialized by name.
    /// </summary>
    [DataContract]
    public enum Sel_Src_UsersFields
    {
        [EnumMember]
        // ReSharper disable once InconsistentNaming
        ID,
        [EnumMember]
        Type,
        [EnumMember]
        Initials,
        [EnumMember]
        SmtpAddress,
        [EnumMember]
        DisplayName,
        [EnumMember]
        Name,
        [EnumMember]
        Surname,
        [EnumMember]
        Department,
        [EnumMember]
        SystemName,
        [EnumMember]
        PbxId,
        [EnumMember]
        OfficeNumber,
        [EnumMember]
        MobileNumber,
        [EnumMember]
        HomeNumber,
        [EnumMember]
        ShortNumber,
        [EnumMember]
        LyncNumber,
        [EnumMember]
        PagerNumber,
        [EnumMember]
        FaxNumber,
        [EnumMember]
        Alias,
        [EnumMember]
        // ReSharper disable once InconsistentNaming
        DN,
        [EnumMember]
        LyncSipUri,
        [EnumMember]
        OrigSystemName,
        [EnumMember]
        Title,
        [EnumMember]
        Office,
        [EnumMember]
        Company,
        [EnumMember]
        StreetAddress,
        [EnumMember]
        City,
        [EnumMember]
        StateProvince,
        [EnumMember]
        PostalCode,
        [EnumMember]
        Country,
        [EnumMember]
        IsHidden,
        [EnumMember]
        PhoneType,
        [EnumMember]
        Description,
        [EnumMember]
        Info,
        [EnumMember]
        Manager,
        [EnumMember]
        KeyWordImport,
        [EnumMember]
        KeyWords,
        [EnumMember]
        Note,
        [EnumMember]
        AlternateUserDN,
        [EnumMember]
        XmppAddress,
        [EnumMember]
        Custom01,
        [EnumMember]
        Custom02,
        [EnumMember]
        Custom03,
        [EnumMember]
        Custom04,
        [EnumMember]
        Custom05,
        [EnumMember]
        Custom06,
        [EnumMember]
        Custom07,
        [EnumMember]
        Custom08,
        [EnumMember]
        Custom09,
        [EnumMember]
        Custom10,
        [EnumMember]
        LyncIpNumber,
        [EnumMember]
        IsExchangeVoiceMailEnabled,
        [EnumMember]
        IsPrivate,
        [EnumMember]
        PrimaryPhoneType,
        [EnumMember]
        LastModified,
        [EnumMember]
        NtAccount,
        [EnumMember]
        NtDomain,
        [EnumMember]
        QueueName,
        [EnumMember]
        RoutingPriority,
        [EnumMember]
        ServiceId,
        [EnumMember]
        UserTypeName,
        [EnumMember]
        ExtendedId,
        [EnumMember]
        LyncId,
        [EnumMember]
        XmppId
    }

    /// <summary>
    /// Any value other than Include takes the Exclude branch in the constructor.
    /// </summary>
    [DataContract]
    public enum Sel_Src_UsersFieldsMode
    {
        [EnumMember]
        Include,
        [EnumMember]
        Exclude
    }
}
