/*
 * Keeps values in a three-level map keyed by config, section and key columns, and creates the
 * intermediate levels on first write. Lookups need an exact match on all three columns. When
 * wildcards are requested, they also consult entries stored under the wildcard config column,
 * matched through the GetValues extension.
 */
using System.Collections.Generic;
using System.Linq;
using Brivevan.Common.Multitenancy.Utils;

namespace Brivevan.Common.Multitenancy.Config
{
    internal class ConfigDictionary<TValue>
    {
        private readonly Dictionary<ConfigColumn, Dictionary<ConfigColumn, Dictionary<ConfigColumn, TValue>>> _dictionary
            = new Dictionary<ConfigColumn, Dictionary<ConfigColumn, Dictionary<ConfigColumn, TValue>>>();

        /// <summary>
        /// Exposes only the top-level config columns, not sections or keys.
        /// </summary>
        public Dictionary<ConfigColumn, Dictionary<ConfigColumn, Dictionary<ConfigColumn, TValue>>>.KeyCollection Keys => _dictionary.Keys;

        /// <summary>
        /// AddIfAbsent hands back each level's inner dictionary, and the indexer then overwrites
        /// any earlier value: adding 1 and then 2 under the same columns leaves 2.
        /// </summary>
        public void Add(ConfigColumn config, ConfigColumn section, ConfigColumn key, TValue value) =>
            _dictionary.AddIfAbsent(config, () => new Dictionary<ConfigColumn, Dictionary<ConfigColumn, TValue>>())
                .AddIfAbsent(section, () => new Dictionary<ConfigColumn, TValue>())[key] = value;

        /// <summary>
        /// Exact match only, without wildcards; if any level is missing, value is set to default
        /// and false is returned.
        /// </summary>
        public bool TryGetValue(ConfigColumn config, ConfigColumn section, ConfigColumn key, out TValue value)
        {
            if (_dictionary.TryGetValue(config, out var sections) && sections.TryGetValue(section, out var entries))
            {
                return entries.TryGetValue(key, out value);
            }
            value = default(TValue);
            return false;
        }

        public bool ContainsKey(ConfigColumn config, ConfigColumn section, ConfigColumn key, bool includeWildcards)
        {
            if (_dictionary.TryGetValue(config, out var sections) && sections.TryGetValue(section, out var entries) &&
                entries.TryGetValue(key, out var _))
            {
                return true;
            }
            // Reached only when there is no exact hit; the wildcard path runs only when it is
            // requested and a wildcard config level exists.
            return includeWildcards && 
                _dictionary.TryGetValue(ConfigColumn.WildcardConfigColumn, out var sectionWithWildcardConfig) &&
                sectionWithWildcardConfig.GetValues(ConfigColumn.WildcardConfigColumn, section)
                    .Any(wildcardKeyEntries => wildcardKeyEntries.GetValues(ConfigColumn.WildcardConfigColumn, key).Any());
        }

        public List<TValue> GetValues(ConfigColumn config, ConfigColumn section, ConfigColumn key, bool includeWildcards)
        {
            var values = new List<TValue>();
            if (_dictionary.TryGetValue(config, out var sections) && sections.TryGetValue(section, out var entries) &&
                entries.TryGetValue(key, out var value))
            {
                values.Add(value);
            }
            // Wildcard values are appended after the exact value, so index 0 holds the exact match
            // when there is one. With no match at all, the list is empty rather than null.
            if (includeWildcards && _dictionary.TryGetValue(ConfigColumn.WildcardConfigColumn, out var sectionWithWildcardConfig))
            {
                foreach (var wildcardKeyEntries in sectionWithWildcardConfig.GetValues(ConfigColumn.WildcardConfigColumn, section))
                {
                    values.AddRange(wildcardKeyEntries.GetValues(ConfigColumn.WildcardConfigColumn, key));    
                }
            }
            return values;
        }

        /// <summary>
        /// Emptied section and config dictionaries stay in place, so their columns still appear in
        /// Keys.
        /// </summary>
        public bool Remove(ConfigColumn config, ConfigColumn section, ConfigColumn key) =>
            _dictionary.TryGetValue(config, out var sections) && sections.TryGetValue(section, out var entries) &&
            entries.Remove(key);
    }
}
