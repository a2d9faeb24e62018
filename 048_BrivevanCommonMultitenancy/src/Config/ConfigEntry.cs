/*
 * A configuration setting is identified by three columns (config, section and key), with
 * lowercased copies cached for case-insensitive equality, hashing and dictionary keys. The string
 * constructors wrap names in ConfigColumn objects and chain to the internal constructor, which
 * checks them for null. Equals and GetHashCode use the same three parts, so entries work as
 * dictionary and set keys.
 */
namespace Brivevan.Common.Multitenancy.Config
{
    public class ConfigEntry
    {
        internal readonly ConfigColumn ConfigColumn;
        internal readonly ConfigColumn SectionColumn;
        internal readonly ConfigColumn KeyColumn;
        public readonly bool LogValue;
        public readonly bool Mandatory;

        /// <summary>
        /// Cached lowercase forms are filled on first read; an empty or null cache is refilled on
        /// every read.
        /// </summary>
        private string _configLower;

        public string Config
        {
            get { return ConfigColumn.Name; }
        }

        public string Section
        {
            get { return SectionColumn.Name; }
        }

        private string _sectionLower;

        public string Key
        {
            get { return KeyColumn.Name; }
        }

        private string _keyLower;

        public string ConfigLower
        {
            get
            {
                if (string.IsNullOrEmpty(_configLower))
                {
                    _configLower = Config.ToLower();
                }
                return _configLower;
            }
        }

        public string SectionLower
        {
            get
            {
                // A null or empty section leaves the cache null, so SectionLower returns null
                // instead of calling ToLower on it.
                if (string.IsNullOrEmpty(_sectionLower) && !string.IsNullOrEmpty(Section))
                {
                    _sectionLower = Section.ToLower();
                }
                return _sectionLower;
            }
        }

        public string KeyLower
        {
            get
            {
                if (string.IsNullOrEmpty(_keyLower))
                {
                    _keyLower = Key.ToLower();
                }
                return _keyLower;
            }
        }

        /// <summary>
        /// Mandatory is not set here and stays false unless a public constructor passes it.
        /// </summary>
        internal ConfigEntry(ConfigColumn config, ConfigColumn section, ConfigColumn key, bool logValue = true)
        {
            if (config == null)
            {
                throw new System.ArgumentNullException(nameof(config));
            }
            if (section == null)
            {
                throw new System.ArgumentNullException(nameof(section));
            }
            if (key == null)
            {
                throw new System.ArgumentNullException(nameof(key));
            }
            ConfigColumn = config;
            SectionColumn = section;
            KeyColumn = key;

            LogValue = logValue;
        }

        /// <summary>
        /// The entry list names the key column as columnName and marks entries a service cannot
        /// run without as mandatory.
        /// </summary>
        public ConfigEntry(string config, ConfigColumn section, string columnName, bool logValue = true, bool mandatory = false)
            : this(new ConfigColumn(config), section, new ConfigColumn(columnName), logValue)
        {
            // The chained constructor has already run its null checks and set the columns before
            // this line.
            Mandatory = mandatory;
        }

        public ConfigEntry(string config, string section, string columnName, bool logValue = true, bool mandatory = false)
            : this(config, new ConfigColumn(section), columnName, logValue, mandatory)
        { }

        /// <summary>
        /// Parts are joined with underscores: config "Db", section "Main", key "Port" gives
        /// "db_main_port"; an empty section gives "db__port".
        /// </summary>
        public static string CreateDictionaryKey(ConfigEntry configEntry)
        {
            return $"{configEntry.ConfigLower}_{configEntry.SectionLower}_{configEntry.KeyLower}";
        }

        protected bool Equals(ConfigEntry other)
        {
            // Config and key match case-insensitively through their lowercase forms, while the
            // section is compared through ConfigColumn's own Equals rather than SectionLower.
            return string.Equals(ConfigLower, other.ConfigLower) && Equals(SectionColumn, other.SectionColumn) && string.Equals(KeyLower, other.KeyLower);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // An exact runtime type match is required, so a base entry never equals a subclass
            // entry with the same columns.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((ConfigEntry)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = ConfigLower.GetHashCode();
                // Multiplying by 397 before each XOR makes the result depend on part order;
                // unchecked lets overflow wrap instead of throwing.
                hashCode = (hashCode * 397) ^ SectionColumn.GetHashCode();
                hashCode = (hashCode * 397) ^ KeyLower.GetHashCode();
                return hashCode;
            }
        }

        public override string ToString()
        {
            return CreateToString(ConfigColumn, SectionColumn, KeyColumn);
        }

        /// <summary>
        /// Each column is formatted with its own ToString, not the lowercased forms.
        /// </summary>
        internal static string CreateToString(ConfigColumn config, ConfigColumn section, ConfigColumn key)
        {
            return $"Config: {config}, Section: {section}, Key: {key}";
        }
    }
}
