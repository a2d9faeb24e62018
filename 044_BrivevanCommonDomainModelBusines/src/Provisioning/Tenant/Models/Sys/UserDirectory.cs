/*
 * Data contracts hold user-directory configuration. UserDirectory groups four optional sections
 * (number plan, PBX priority, user mappings and keywords), and each is left out when null.
 * UserDirectoryExtensions.ToDbValue turns a CustomField into a fixed mapping-name string.
 * UserDirectoryCustomField uses that string for ToString and bases equality and hashing on its Key
 * alone. As a result, hash-based collections and list lookups treat two mappings with the same key
 * as one, whatever their values.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys {
    [DataContract]
    public class UserDirectory
    {
        #region Properties

        [DataMember(EmitDefaultValue = false)]
        public UserDirectoryNumberplanSettings NumberplanSettings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public UserDirectoryPbxPriority PbxPriority { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public UserDirectoryUserMappings UserMappings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public UserDirectoryKeywords Keywords { get; set; }

        #endregion Properties
    }

    [DataContract]
    public class UserDirectoryNumberplanSettings
    {
        #region Properties

        /// <summary>
        /// Nullable length with no range check here.
        /// </summary>
        [DataMember]
        public int? ShortNumberLength { get; set; }

        [DataMember]
        public string CountryCode { get; set; }

        [DataMember]
        public string CountryCodePrefix { get; set; }

        [DataMember]
        public string ExternalLinePrefix { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// Three PBX ids in priority order from primary to tertiary, each a string that may be null.
    /// </summary>
    [DataContract]
    public class UserDirectoryPbxPriority
    {
        [DataMember]
        public string PrimaryPbxId { get; set; }

        /// <summary>
        /// No Name is set on DataMember, so SecondaryPbcId is also the serialized member name, and
        /// renaming it breaks existing payloads.
        /// </summary>
        [DataMember]
        public string SecondaryPbcId { get; set; }

        [DataMember]
        public string TertiaryPbxId { get; set; }
    }

    public static class UserDirectoryExtensions {
        #region Methods

        /// <summary>
        /// Each of the ten named members maps to its own string, for example Custom03 to
        /// "Custom03Mapping". Any other value, such as an int cast to CustomField outside those
        /// ten, falls to the default branch and yields an empty string rather than an exception.
        /// </summary>
        public static string ToDbValue(this CustomField fld) {
            switch(fld) {
            case CustomField.Custom01:
                return "Custom01Mapping";

            case CustomField.Custom02:
                return "Custom02Mapping";

            case CustomField.Custom03:
                return "Custom03Mapping";

            case CustomField.Custom04:
                return "Custom04Mapping";

            case CustomField.Custom05:
                return "Custom05Mapping";

            case CustomField.Custom06:
                return "Custom06Mapping";

            case CustomField.Custom07:
                return "Custom07Mapping";

            case CustomField.Custom08:
                return "Custom08Mapping";

            case CustomField.Custom09:
                return "Custom09Mapping";

            case CustomField.Custom10:
                return "Custom10Mapping";

            default:
                return "";
            }
        }

        #endregion Methods
    }

    /// <summary>
    /// Pairs a custom field key with the database field type it maps to; identity is defined by Key
    /// only.
    /// </summary>
    [DataContract]
    public class UserDirectoryCustomField
    {
        #region Properties

        [DataMember]
        public CustomField Key { get; set; }

        [DataMember]
        public DatabaseFieldsType Value { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// A null argument or a non-matching type gives false; otherwise only Key is compared, so
        /// instances with equal Keys but different Values are equal, and derived types match
        /// because as accepts them.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as UserDirectoryCustomField;
            if (other == null)
                return false;

            return other.Key == this.Key;
        }

        /// <summary>
        /// Hashes Key alone to stay consistent with Equals; changing Key while the object sits in a
        /// HashSet or dictionary leaves it under the wrong hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Key.GetHashCode();
        }

        /// <summary>
        /// Delegates to ToDbValue, so a Key of Custom05 prints as "Custom05Mapping".
        /// </summary>
        public override string ToString()
        {
            return this.Key.ToDbValue();
        }

        #endregion Methods
    }

    [DataContract]
    public class UserDirectoryUserMappings
    {
        #region Properties

        [DataMember]
        public string CiscoPbxIdMapping { get; set; }

        [DataMember]
        public string BroadWorksPbxIdMapping { get; set; }

        [DataMember]
        public string DirectoryUserMapping { get; set; }

        [DataMember]
        public string DirectoryUserMappingPriority { get; set; }

        [DataMember]
        public string DirectoryMailMappingPriority { get; set; }

        [DataMember]
        public string MobileDbColumn { get; set; }

        [DataMember]
        public string DefaultAgentPhone { get; set; }

        /// <summary>
        /// A List does not reject duplicates, so two entries with the same Key can be stored;
        /// Contains and Remove use the Key-only Equals, so a new instance with that Key finds the
        /// first one.
        /// </summary>
        [DataMember]
        public List<UserDirectoryCustomField> CustomFieldMappings { get; set; }

        #endregion Properties
    }

    [DataContract]
    public class UserDirectoryKeywords
    {
        #region Properties

        [DataMember]
        public bool? AdKeywordFromDescription { get; set; }

        [DataMember]
        public bool? AdKeywordFromInfo { get; set; }

        /// <summary>
        /// Separator string for splitting the description into lines; any string, including null,
        /// is accepted.
        /// </summary>
        [DataMember]
        public string AdDescriptionLineSeperator { get; set; }

        #endregion Properties
    }
}
