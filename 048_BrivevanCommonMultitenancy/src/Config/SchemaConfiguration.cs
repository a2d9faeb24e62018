/*
 * Models configuration sections: SectionEntries maps each config name to its section names and
 * keeps a lower-cased copy, ConfigSectionsLower, which drives equality, hashing and the text form,
 * so two instances match regardless of letter case. SectionChange groups three lists of added,
 * updated and removed names. Equal SectionEntries values give equal hashes, so they can be used as
 * keys in sets and dictionaries.
 */
using System.Collections.Generic;
using System.Linq;

namespace Brivevan.Common.Multitenancy.Config
{
    public class SectionChange
    {
        public readonly List<string> Added;
        public readonly List<string> Updated;
        public readonly List<string> Removed;

        /// <summary>
        /// The three lists are stored as passed, not copied, so later changes by the caller show
        /// through.
        /// </summary>
        public SectionChange(List<string> added, List<string> updated, List<string> removed)
        {
            Added = added;
            Updated = updated;
            Removed = removed;
        }

    }
    public class SectionEntries
    {
        public readonly Dictionary<string, List<string>> ConfigSections;
        public readonly Dictionary<string, List<string>> ConfigSectionsLower;

        public SectionEntries(Dictionary<string, List<string>> configSections)
        {
            ConfigSections = configSections;
            // Keys that differ only in case share one lower-cased key, and their lowered values
            // are appended to it. For example, "App" with ["A"] and "app" with ["b"] give one
            // "app" entry holding both "a" and "b".
            var tmp = new Dictionary<string, List<string>>();
            foreach (var e in configSections)
            {
                if (tmp.ContainsKey(e.Key.ToLower()))
                    tmp[e.Key.ToLower()].AddRange(e.Value.Select(x => x.ToLower()).ToList());
                else
                    tmp.Add(e.Key.ToLower(), e.Value.Select(x => x.ToLower()).ToList());
            }
            ConfigSectionsLower = tmp;
        }

        /// <summary>
        /// Dictionary enumeration order is not part of the hash contract, so entries are combined
        /// in a way that does not depend on insertion order.
        /// </summary>
        public override int GetHashCode()
        {
            // The per-key values are added together, so the key order does not change the total.
            // For example, a null map gives 31 and an empty map gives 1. Within one key the list
            // order does count, which matches the SequenceEqual check in Equals.
            var prime = 1;
            if (ConfigSectionsLower == null)
                prime = 31 * prime;
            else
            {
                foreach (var pair in ConfigSectionsLower)
                {
                    var entry = 31 + (pair.Key == null ? 0 : pair.Key.GetHashCode());
                    if (pair.Value == null)
                        entry = 31 * entry;
                    else
                    {
                        foreach (var s in pair.Value)
                            entry = 31 * entry + (s == null ? 0 : s.GetHashCode());
                    }
                    prime += entry;
                }
            }
            return prime;
        }

        public override bool Equals(object obj)
        {
            // This is reference equality, because the class does not overload ==.
            if (this == obj)
                return true;
            if (obj == null)
                return false;
            // Only the type names are compared, and then the object is cast, so a derived class
            // relies on its own override to check its extra fields.
            if (GetType().Name != obj.GetType().Name)
                return false;
            var other = (SectionEntries)obj;
            if (ConfigSectionsLower == null)
            {
                if (other.ConfigSectionsLower != null)
                    return false;
            }
            else
            {
                if (other.ConfigSectionsLower == null)
                    return false;
                if (ConfigSectionsLower.Count != other.ConfigSectionsLower.Count)
                    return false;

                foreach (var pair in ConfigSectionsLower)
                {
                    // Lower-cased keys are looked up in the other map. Because both maps have the
                    // same count, a match for every key means the key sets are equal.
                    if (!other.ConfigSectionsLower.TryGetValue(pair.Key, out var otherValue))
                        return false;
                    if (pair.Value == null && otherValue != null)
                        return false;
                    else if (otherValue == null && pair.Value != null)
                        return false;
                    else if (pair.Value != null && otherValue != null && !pair.Value.SequenceEqual(otherValue))
                        return false;
                }
            }
            return true;
        }

        public override string ToString()
        {
            return CreateToString(ConfigSectionsLower);
        }

        /// <summary>
        /// Writes one tab-indented line for each config, with its sections joined by ", ". An empty
        /// map gives an empty string.
        /// </summary>
        private string CreateToString(Dictionary<string, List<string>> configSections)
        {
            var tmp = "";
            foreach (var pair in configSections)
            {
                tmp += $"\tConfig: {pair.Key}, Sections: {string.Join(", ", pair.Value)}\n";
            }

            return tmp;
        }
    }
}
