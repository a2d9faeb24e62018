/*
 * Reads named configurations from a SQL Server stored procedure into a nested, case-insensitive
 * cache and hands them out as ConfSection and ConfSectionGroup objects. Read and GetSectionValues
 * split a section name at its first dot to find the configuration and the section, while ReadGroup
 * takes a configuration name as it is. Every database read goes through GetConfig: with
 * useprepared it returns the cached configuration, otherwise it queries and replaces the cache
 * entry, so Prepare only helps later calls that pass useprepared. ConfSection copies its values
 * and looks keys up by key.ToString(), returning raw strings, Convert.ChangeType results, or Typed
 * parser results for bool, int and enums.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.Lib.Configuration
{
    /// <summary>
    /// Reads the central configuration (stored procedure sel_configuration: rows of section, key
    /// and value for one configuration name). A section name "a.b" is section "b" of
    /// configuration "a"; a plain name "a" is section "a" of configuration "a". Names and keys
    /// match without regard to case.
    /// </summary>
    public partial class ConfReader
    {
        private const string logId = "ConfReader";

        private readonly MsSqlHandler sqlhandler;
        /// <summary>
        /// Configuration name to its sections, section name to its keys, key to value; GetConfig
        /// builds the inner levels case-insensitive as well.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, Dictionary<string, string>>> configs =
            new Dictionary<string, Dictionary<string, Dictionary<string, string>>>(StringComparer.OrdinalIgnoreCase);

        public ConfReader(MsSqlHandler sqlhandler)
        {
            this.sqlhandler = sqlhandler;
        }

        /// <summary>Reads the configurations of these sections now, for later prepared reads.</summary>
        public void Prepare(IEnumerable<string> sectionNames)
        {
            foreach (string name in sectionNames)
                GetConfig(ConfigName(name), true);
        }

        /// <summary>
        /// With useprepared the configuration read earlier is used; otherwise it is read again.
        /// </summary>
        public ConfSection<T> Read<T>(string sectionName, bool useprepared = true)
        {
            string config = ConfigName(sectionName);
            // With "a.b.c" the configuration is "a" and the section "b.c", since only the first
            // dot splits; with "a" both are "a".
            int dot = sectionName.IndexOf('.');
            string section = dot < 0 ? sectionName : sectionName.Substring(dot + 1);
            Dictionary<string, string> values;
            // A section the configuration does not hold gives an empty ConfSection rather than
            // null, so every key then reads as missing.
            if (!GetConfig(config, useprepared).TryGetValue(section, out values))
                values = new Dictionary<string, string>();
            return new ConfSection<T>(sectionName, values);
        }

        /// <summary>Every section of one configuration.</summary>
        public ConfSectionGroup<T> ReadGroup<T>(string groupName, bool useprepared = true)
        {
            List<ConfSection<T>> sections = new List<ConfSection<T>>();
            // groupName is used without splitting at a dot, so "a.b" asks for a configuration
            // literally named "a.b".
            foreach (KeyValuePair<string, Dictionary<string, string>> kv in GetConfig(groupName, useprepared))
                sections.Add(new ConfSection<T>(kv.Key, kv.Value));
            return new ConfSectionGroup<T>(groupName, sections);
        }

        private static string ConfigName(string sectionName)
        {
            int dot = sectionName.IndexOf('.');
            return dot < 0 ? sectionName : sectionName.Substring(0, dot);
        }

        private Dictionary<string, Dictionary<string, string>> GetConfig(string config, bool useprepared)
        {
            // The database read happens inside the lock, so concurrent callers for any
            // configuration wait for it and never fill the same entry twice at once.
            lock (configs)
            {
                Dictionary<string, Dictionary<string, string>> sections;
                // Without useprepared the cached entry is ignored and replaced below, so later
                // prepared reads see the newer values.
                if (useprepared && configs.TryGetValue(config, out sections))
                    return sections;

                sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
                SqlCommand command = new SqlCommand("sel_configuration");
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.AddWithValue("@config_name", config);
                foreach (string[] row in sqlhandler.Request(command, ParseRow))
                {
                    Dictionary<string, string> section;
                    // A section's dictionary is created on its first row; a key repeated within a
                    // section keeps the last row's value.
                    if (!sections.TryGetValue(row[0], out section))
                        sections[row[0]] = section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    section[row[1]] = row[2];
                }
                Log.LogOkLowLevel(logId, string.Format("Read configuration {0}: {1} section(s)", config, sections.Count));
                configs[config] = sections;
                return sections;
            }
        }

        private static string[] ParseRow(DbDataReader reader)
        {
            // Columns 2, 3 and 4 are section, key and value; only a NULL value is allowed for, and
            // it becomes null.
            return new string[] { reader.GetString(2), reader.GetString(3), reader.IsDBNull(4) ? null : reader.GetString(4) };
        }
    }

    /// <summary>
    /// The values of one section, keyed by the names of T's members. A missing key reads as "",
    /// and the typed views give their default (or the one passed to Read).
    /// </summary>
    public class ConfSection<T>
    {
        public delegate bool Parser<X>(string s, out X value);

        /// <summary>A typed view of the section's values.</summary>
        public class Typed<X> : IConfSectionType<T, X>
        {
            private readonly ConfSection<T> section;
            private readonly Parser<X> parser;

            public Typed(ConfSection<T> section, Parser<X> parser)
            {
                this.section = section;
                this.parser = parser;
            }

            public X Read(T key, X defaultValue)
            {
                string s;
                X value;
                // A missing key, a null value or a string the parser rejects all give
                // defaultValue; for bool and int, null fails because int.TryParse and
                // bool.TryParse reject it.
                return section.TryGet(key, out s) && parser(s, out value) ? value : defaultValue;
            }

            public X this[T key]
            {
                get { return Read(key, default(X)); }
            }
        }

        private readonly Dictionary<string, string> values;

        public ConfSection(string name, Dictionary<string, string> values)
        {
            Name = name;
            // The section works on its own copy, and its keys ignore case whatever comparer the
            // passed dictionary had.
            this.values = new Dictionary<string, string>(values, StringComparer.OrdinalIgnoreCase);
            AsBool = new Typed<bool>(this, ParseBool);
            AsInt = new Typed<int>(this, int.TryParse);
        }

        public string Name { get; private set; }

        public Typed<bool> AsBool { get; private set; }

        public Typed<int> AsInt { get; private set; }

        public Typed<E> AsEnum<E>()
        {
            return new Typed<E>(this, ParseEnum);
        }

        public string this[T key]
        {
            // Read<string> returns "" for a missing key or a null value, and otherwise the stored
            // string unchanged.
            get { return Read(key, ""); }
        }

        public bool IsDefined(T key)
        {
            string s;
            return TryGet(key, out s);
        }

        public X Read<X>(T key, X noexistvalue)
        {
            string s;
            // A null stored value counts as missing here, although IsDefined reports the key as
            // present.
            if (!TryGet(key, out s) || s == null)
                return noexistvalue;
            try
            {
                // For X int, "12" becomes 12; text that cannot be converted, such as "abc", throws
                // and yields noexistvalue.
                return (X)Convert.ChangeType(s, typeof(X));
            }
            catch (Exception)
            {
                return noexistvalue;
            }
        }

        private bool TryGet(T key, out string value)
        {
            // An enum member as key looks up its own name.
            return values.TryGetValue(key.ToString(), out value);
        }

        private static bool ParseBool(string s, out bool value)
        {
            int i;
            // Numbers come first: "0" reads false and any other integer, such as "2" or "-1",
            // true; otherwise bool.TryParse accepts "true" or "false" in any case, and anything
            // else fails.
            if (int.TryParse(s, out i))
            {
                value = i != 0;
                return true;
            }
            return bool.TryParse(s, out value);
        }

        private static bool ParseEnum<E>(string s, out E value)
        {
            int i;
            // Text known to EnumMap wins; otherwise any integer is cast, even one no member of E
            // has, so "7" yields (E)7.
            if (EnumMap<E>.IsDefined(s))
                value = EnumMap<E>.Get(s);
            else if (int.TryParse(s, out i))
                value = (E)Enum.ToObject(typeof(E), i);
            else
            {
                value = default(E);
                return false;
            }
            return true;
        }
    }

    /// <summary>The sections of one configuration.</summary>
    public class ConfSectionGroup<T> : IEnumerable<ConfSection<T>>
    {
        private readonly List<ConfSection<T>> sections;

        public ConfSectionGroup(string name, List<ConfSection<T>> sections)
        {
            Name = name;
            // The group keeps the list it is given, not a copy, and enumerates it in the order
            // ReadGroup added the sections.
            this.sections = sections;
        }

        public string Name { get; private set; }

        public IEnumerator<ConfSection<T>> GetEnumerator()
        {
            return sections.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
