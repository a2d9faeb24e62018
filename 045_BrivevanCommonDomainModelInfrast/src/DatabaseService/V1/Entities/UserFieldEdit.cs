/*
 * Holds a field name with two nullable flags, IsSelf and IsEditable, and translates database
 * column names into the matching User property names through DbToModel. The translation
 * lower-cases its input first, so column names match in any case. Any name it does not know
 * returns an empty string.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Entities
{
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract()]
    public class UserFieldEdit
    {
        /// <summary>
        /// As in User, each member here is left out of the serialized form while it is null.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsSelf { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string FieldName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsEditable { get; set; }

        /// <summary>
        /// Example: "Office_PhoneNumber" is lower-cased to office_phonenumber and returns
        /// "OfficeNumber". A null field throws NullReferenceException at ToLower before any case is
        /// tried.
        /// </summary>
        public static string DbToModel(string field)
        {
            switch (field.ToLower())
            {
                case "alias": return "Alias";
                case "city": return "City";
                case "company": return "Company";
                case "country": return "Country";
                case "department": return "Department";
                // Some results accept more than one spelling; both display_name and displayname
                // give DisplayName.
                case "display_name":
                case "displayname": return "DisplayName";
                case "dn": return "DN";
                case "fax_phonenumber": return "FaxNumber";
                case "home_phonenumber": return "HomeNumber";
                case "initials": return "Initials";
                case "is_hidden": return "IsHidden";
                case "is_private": return "IsPrivate";
                case "last_modified": return "LastModified";
                case "lync_phonenumber": return "LyncNumber";
                case "mobile_phonenumber": return "MobileNumber";
                case "name": return "Name";
                case "nt_account": return "NtAccount";
                case "nt_domain": return "NtDomain";
                case "office": return "Office";
                case "office_phonenumber": return "OfficeNumber";
                case "orig_system_name": return "OrigSystemName";
                case "pager_phonenumber": return "PagerNumber";
                case "pbx_id": return "PbxId";
                case "phonetype": return "PhoneType";
                case "postal_code": return "PostalCode";
                case "primary_phonetype": return "PrimaryPhoneType";
                case "queuename": return "QueueName";
                case "routingpriority": return "RoutingPriority";
                case "service_id": return "ServiceId";
                case "short_phonenumber": return "ShortNumber";
                case "smtp_address": return "SmtpAddress";
                // Both state_province and state give StateProvince.
                case "state_province":
                case "state": return "StateProvince";
                case "street_address":
                case "streetaddress": return "StreetAddress";
                case "surname": return "Surname";
                case "system_name": return "SystemName";
                case "title": return "Title";
                // Names with the usr prefix map to identity members: usr_id gives Id and
                // usr_type_id gives Type, not a property named after the column.
                case "usr_id": return "Id";
                case "usr_type_id": return "Type";
                case "usr_type_name": return "UserTypeName";
                case "usrextendedid": return "ExtendedId";
                case "usrlyncid": return "LyncId";
                case "usrxmppid": return "XmppId";
                case "keywords": return "KeyWords";
                case "note": return "Note";
                // The alternativecontact column maps to AlternateUserDN, whose name shares no part
                // with the column.
                case "alternativecontact": return "AlternateUserDN";
                // Any unlisted name ends here; for example, custom01 returns string.Empty even
                // though User has a Custom01 member.
                default: return string.Empty;
            };
        }
    }
}
