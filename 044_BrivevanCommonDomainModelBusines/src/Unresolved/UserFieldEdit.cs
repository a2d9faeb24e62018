/*
 * Carries an edit permission entry for one user field, with nullable IsSelf and IsEditable flags.
 * It also provides a static DbToModel that turns a database field name into the matching model
 * property name, or String.Empty when there is no match.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    [DataContract]
    public class UserFieldEdit
    {
        /// <summary>
        /// Both flags are nullable, so an unset value is omitted and stays distinct from false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public Boolean? IsSelf { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public String FieldName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public Boolean? IsEditable { get; set; }

        /// <summary>
        /// Lowercases the input and matches it against a fixed table; for example, "Display_Name"
        /// becomes "display_name" and returns "DisplayName". A null field throws
        /// NullReferenceException from ToLower, so callers must pass a non-null name.
        /// </summary>
        public static String DbToModel(String field)
        {
            // Lowercasing first makes the match case-insensitive, so "SURNAME" and "surname" both
            // return "Surname".
            switch (field.ToLower())
            {
                case "alias":
                    return "Alias";
                case "city":
                    return "City";
                case "company":
                    return "Company";
                case "country":
                    return "Country";
                case "department":
                    return "Department";
                // Both spellings, with and without the underscore, map to DisplayName; street
                // address follows the same pattern below.
                case "display_name":
                case "displayname":
                    return "DisplayName";
                case "dn":
                    return "DN";
                // Phone columns replace the "_phonenumber" suffix with "Number", so
                // "fax_phonenumber" gives "FaxNumber".
                case "fax_phonenumber":
                    return "FaxNumber";
                case "home_phonenumber":
                    return "HomeNumber";
                case "initials":
                    return "Initials";
                case "is_hidden":
                    return "IsHidden";
                case "is_private":
                    return "IsPrivate";
                case "last_modified":
                    return "LastModified";
                case "lync_phonenumber":
                    return "LyncNumber";
                case "mobile_phonenumber":
                    return "MobileNumber";
                case "name":
                    return "Name";
                case "nt_account":
                    return "NtAccount";
                case "nt_domain":
                    return "NtDomain";
                case "office":
                    return "Office";
                case "office_phonenumber":
                    return "OfficeNumber";
                case "orig_system_name":
                    return "OrigSystemName";
                case "pager_phonenumber":
                    return "PagerNumber";
                case "pbx_id":
                    return "PbxId";
                case "phonetype":
                    return "PhoneType";
                case "postal_code":
                    return "PostalCode";
                case "primary_phonetype":
                    return "PrimaryPhoneType";
                case "queuename":
                    return "QueueName";
                case "routingpriority":
                    return "RoutingPriority";
                case "service_id":
                    return "ServiceId";
                case "short_phonenumber":
                    return "ShortNumber";
                case "smtp_address":
                    return "SmtpAddress";
                // Both "state_province" and the shorter "state" resolve to StateProvince.
                case "state_province":
                case "state":
                    return "StateProvince";
                case "street_address":
                case "streetaddress":
                    return "StreetAddress";
                case "surname":
                    return "Surname";
                case "system_name":
                    return "SystemName";
                case "title":
                    return "Title";
                // The usr prefix is dropped and some names change outright: "usr_id" gives "Id"
                // and "usr_type_id" gives "Type".
                case "usr_id":
                    return "Id";
                case "usr_type_id":
                    return "Type";
                case "usr_type_name":
                    return "UserTypeName";
                case "usrextendedid":
                    return "ExtendedId";
                case "usrlyncid":
                    return "LyncId";
                case "usrxmppid":
                    return "XmppId";
                case "keywords":
                    return "KeyWords";
                case "note":
                    return "Note";
                // Here the column and property names differ entirely, so this pairing cannot be
                // derived from the column name.
                case "alternativecontact":
                    return "AlternateUserDN";
                // Any unmapped name, including an empty string, returns String.Empty instead of
                // throwing, so callers must check for an empty result.
                default:
                    return String.Empty;
            }
        }

    }
}
