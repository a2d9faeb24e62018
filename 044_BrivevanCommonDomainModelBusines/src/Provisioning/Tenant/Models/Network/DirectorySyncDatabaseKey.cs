/*
 * Fixed catalogue of 16 database key choices, each a Key plus a display Name. GetKeys builds the
 * list lazily and caches it in a static field that every call returns. Instances compare, hash and
 * print by Key alone, using ordinal, case-sensitive matching. Unlike DirectorySyncCsvField, this
 * class has no IsValid counterpart.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class DirectorySyncDatabaseKey
    {
        #region properties

        /// <summary>
        /// Sole basis of equality, hashing and ToString. Casing matters, so "OU1" and "ou1" are
        /// different keys.
        /// </summary>
        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Static cache filled on the first GetKeys call; it is not serialized, and all callers
        /// share it.
        /// </summary>
        private static List<DirectorySyncDatabaseKey> _keys;

        #endregion

        /// <summary>
        /// Two keys are equal when their Key strings match exactly, whatever their Names. Null, or
        /// any object that is not a DirectorySyncDatabaseKey, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var directorySyncDatabaseKey = obj as DirectorySyncDatabaseKey;
            if (directorySyncDatabaseKey == null)
            {
                return false;
            }
            return directorySyncDatabaseKey.Key == Key;
        }

        /// <summary>
        /// Derived from Key so it agrees with Equals, so equal keys hash alike in sets and
        /// dictionaries.
        /// </summary>
        public override int GetHashCode()
        {
            return Key.GetHashCode();
        }

        /// <summary>
        /// Prints the Key, e.g. "nt_account", not the Name "NT Account".
        /// </summary>
        public override string ToString()
        {
            return Key;
        }

        /// <summary>
        /// Returns the same cached List instance on every call and creates it only while the cache
        /// is still null. Changes a caller makes to the list persist for all later calls.
        /// </summary>
        public static List<DirectorySyncDatabaseKey> GetKeys()
        {
            if (_keys == null)
            {
                // Some keys here differ from the DirectorySyncCsvField keys for similar data. This
                // list uses "nt_account" and "Alias" where the CSV catalogue uses "ntaccount" and
                // "alias", and string comparison is case-sensitive.
                _keys = new List<DirectorySyncDatabaseKey>
                {
                    new DirectorySyncDatabaseKey
                    {
                        // List order is DN first, then OU1 to OU4, account and name fields, the
                        // email address and five phone numbers.
                        Name = "DN",
                        Key = "dn"
                    },
                    new DirectorySyncDatabaseKey
                    {
                        Name = "Ou 1",
                        Key = "OU1"
                    },
                    new DirectorySyncDatabaseKey
                    {
                        Name = "Ou 2",
                        Key = "OU2"
                    },
                    new DirectorySyncDatabaseKey
                    {
                        Name = "Ou 3",
                        Key = "OU3"
                    },
                    new DirectorySyncDatabaseKey
                    {
                        Name = "Ou 4",
                        Key = "OU4"
                    },
                    new DirectorySyncDatabaseKey
                    {
                        Name = "Alias",
                        Key = "Alias"
                    },
                    new DirectorySyncDatabaseKey
                    {
                        Name = "NT Account",
                        Key = "nt_account"
                    },
                    new DirectorySyncDatabaseKey
                    {
                        Name = "Name",
                        Key = "name"
                    },
                    new DirectorySyncDatabaseKey
                    {
                        Name = "Initials",
                        Key = "initials"
                    },
                    new DirectorySyncDatabaseKey
                    {
                        Name = "Surname",
                        Key = "surname"
                    },
                    new DirectorySyncDatabaseKey
                    {
                        Name = "Email address",
                        Key = "smtp_address"
                    },
                    new DirectorySyncDatabaseKey
                    {
                        Name = "Fax Number",
                        Key = "fax_phonenumber"
                    },
                    new DirectorySyncDatabaseKey
                    {
                        Name = "Home Number",
                        Key = "home_phonenumber"
                    },
                    new DirectorySyncDatabaseKey
                    {
                        Name = "Mobile Number",
                        Key = "mobile_phonenumber"
                    },
                    new DirectorySyncDatabaseKey
                    {
                        Name = "Office Number",
                        Key = "office_phonenumber"
                    },
                    new DirectorySyncDatabaseKey
                    {
                        Name = "Pager Number",
                        Key = "pager_phonenumber"
                    }
                };
            }
            return _keys;
        }
    }
}
