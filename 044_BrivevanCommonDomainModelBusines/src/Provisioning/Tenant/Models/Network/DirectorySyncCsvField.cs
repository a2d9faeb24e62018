/*
 * Defines the fixed catalogue of column keys that a directory synchronization CSV may map, each
 * paired with a display Name, and lets callers check a column key against it. GetFields builds the
 * 42-entry list on its first call and caches it in a static field. Every later call, and every
 * IsValid check, reads that same list instance. Instances compare, hash and print by Key alone, so
 * lists of mappings can be searched or de-duplicated by key whatever their Name. Key matching is
 * ordinal and case-sensitive throughout.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    ///     Csv Field for Directory synchronization
    /// </summary>
    [DataContract]
    public class DirectorySyncCsvField
    {
        #region properties

        /// <summary>
        /// Machine key matched against CSV column keys. It alone drives Equals, GetHashCode and
        /// ToString, so two instances with the same Key are interchangeable in lists and in
        /// dictionary lookups.
        /// </summary>
        [DataMember]
        public string Key { get; set; }

        /// <summary>
        /// Human-readable label only; it plays no part in equality, hashing or validation.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Lazy cache for GetFields, null until the first call. Because it is static it is not a
        /// serialized member, and every caller shares it.
        /// </summary>
        private static List<DirectorySyncCsvField> _fields;

        #endregion

        /// <summary>
        /// Equality is by Key only, so { Key = "city", Name = "City" } equals { Key = "city", Name
        /// = "Town" }. Any object that is not a DirectorySyncCsvField, including null, yields
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var directorySyncCsvField = obj as DirectorySyncCsvField;
            if (directorySyncCsvField == null)
            {
                return false;
            }
            // String == is ordinal and case-sensitive, so "sipUri" and "sipuri" are different
            // keys.
            return directorySyncCsvField.Key == Key;
        }

        /// <summary>
        /// Hashes the Key so that instances equal under Equals land in the same bucket, as HashSet
        /// and Dictionary require.
        /// </summary>
        public override int GetHashCode()
        {
            return Key.GetHashCode();
        }

        /// <summary>
        /// Returns the Key, not the Name, so formatting or concatenating a field yields
        /// "smtp_address" rather than "Email-address".
        /// </summary>
        public override string ToString()
        {
            return Key;
        }

        /// <summary>
        /// Returns true when exactly one catalogue entry has the given key. Every Key in the list
        /// is distinct, so this is true for any listed key and false otherwise. For example,
        /// IsValid("display_name") is true, while IsValid("Displayname") is false because that is a
        /// Name, not a Key. IsValid(null) is false because no entry has a null Key.
        /// </summary>
        public static bool IsValid(string field)
        {
            // Goes through GetFields, so the catalogue is built on demand even if GetFields was
            // never called directly.
            return GetFields().SingleOrDefault(f => f.Key == field) != null;
        }

        /// <summary>
        /// Returns the cached catalogue and creates it on first use. The same List instance is
        /// handed out each time, so any Add or Remove a caller makes on it changes what later
        /// callers and IsValid see.
        /// </summary>
        public static List<DirectorySyncCsvField> GetFields()
        {
            // The list is built only when the cache is still null; otherwise control goes straight
            // to the return.
            if (_fields == null)
            {
                // Entry order here is the order callers receive. dn comes first, then person,
                // address, phone, account, group, queue and type fields, with custom01 to custom10
                // last. Keys must stay unique for IsValid's single-match lookup.
                _fields = new List<DirectorySyncCsvField>
                {
                    new DirectorySyncCsvField
                    {
                        // The "(Mandatory)" mark exists only in the display Name; neither IsValid
                        // nor Equals treats dn differently from any other key.
                        Name = "DN (Mandatory)",
                        Key = "dn"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Name",
                        Key = "name"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Surname",
                        Key = "surname"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Displayname",
                        Key = "display_name"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Email-address",
                        Key = "smtp_address"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Info",
                        Key = "info"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Description",
                        Key = "description"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Initials",
                        Key = "initials"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Title",
                        Key = "title"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Office",
                        Key = "office"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Department",
                        Key = "department"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Company",
                        Key = "company"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Street Address",
                        Key = "street_address"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "City",
                        Key = "city"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "State & Province",
                        Key = "state_province"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Postal Code",
                        Key = "postal_code"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Country",
                        Key = "country"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Home number",
                        Key = "home_phonenumber"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Office number",
                        Key = "office_phonenumber"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Pager number",
                        Key = "pager_phonenumber"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Mobile number",
                        Key = "mobile_phonenumber"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Fax number",
                        Key = "fax_phonenumber"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Sam account name",
                        Key = "ntaccount"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Alias",
                        Key = "alias"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Manager",
                        Key = "manager"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Lync URI",
                        Key = "sipUri"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Lync Number",
                        Key = "ip_phonenumber"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Group Membership List",
                        Key = "memberof"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Short Number",
                        Key = "short_phonenumber"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Queue Name",
                        Key = "queueName"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "Routing Priority",
                        Key = "routingPriority"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "User Type",
                        Key = "type"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "custom01",
                        Key = "custom01"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "custom02",
                        Key = "custom02"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "custom03",
                        Key = "custom03"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "custom04",
                        Key = "custom04"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "custom05",
                        Key = "custom05"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "custom06",
                        Key = "custom06"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "custom07",
                        Key = "custom07"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "custom08",
                        Key = "custom08"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "custom09",
                        Key = "custom09"
                    },
                    new DirectorySyncCsvField
                    {
                        Name = "custom10",
                        Key = "custom10"
                    }
                };
            }
            // Returns the cached instance itself, not a copy.
            return _fields;
        }
    }
}
