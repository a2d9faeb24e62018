/*
 * Keeps alias symbols and search fields, each registered by number, plus the bindings between
 * them. Bindings come from AddBinding, which works on the display texts, or from Deserialize,
 * which works on the stored numbers; both raise PairsChanged. SearchPairs turns the bindings into
 * the replacement table the search reads, and Serialize writes them back in the stored form.
 * AddAlias and AddField have to run first, because AddBinding and Deserialize skip any binding
 * whose alias or field is not registered.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Brivevan.Cs.App.Zydesk.Features.Search
{
    /// <summary>
    /// Search aliases: a symbol typed in the search box ("#", "%" ...) stands for a search field.
    /// The search then reads it as the field's group header ":&lt;field number&gt;", with "e" added
    /// for an exact search. Bindings are stored as "alias number=field number[e]" separated by ';'.
    /// </summary>
    public class SearchAliasManager
    {
        /// <summary>
        /// Keyed by alias number. Being sorted, Aliases yields texts in ascending number order and
        /// FindAlias returns the lowest number that has a given text. AddAlias with an existing
        /// number replaces its text.
        /// </summary>
        private readonly SortedDictionary<int, string> aliases = new SortedDictionary<int, string>();
        /// <summary>
        /// Kept in the order added. Nothing stops duplicate numbers or labels, and both lookups
        /// take the first match.
        /// </summary>
        private readonly List<KeyValuePair<int, string>> fields = new List<KeyValuePair<int, string>>();
        /// <summary>
        /// Bindings in the order they were made; Serialize and SearchPairs keep this order.
        /// </summary>
        private readonly List<SearchPair> pairs = new List<SearchPair>();

        public event EventHandler PairsChanged;

        public class SearchPair
        {
            public readonly string Alias;
            public readonly string Field;
            public readonly bool SearchExact;
            /// <summary>
            /// The numbers are what Serialize and SearchPairs write; Alias and Field are only the
            /// display texts.
            /// </summary>
            internal readonly int AliasNumber;
            internal readonly int FieldNumber;

            internal SearchPair(int aliasNumber, string alias, int fieldNumber, string field, bool searchExact)
            {
                AliasNumber = aliasNumber;
                Alias = alias;
                FieldNumber = fieldNumber;
                Field = field;
                SearchExact = searchExact;
            }

            public override string ToString()
            {
                // For example, "#" bound exactly to "Name" shows as "# = Name (=)".
                return Alias + " = " + Field + (SearchExact ? " (=)" : "");
            }
        }

        public void AddAlias(int number, string alias)
        {
            aliases[number] = alias;
        }

        public void AddField(int number, string label)
        {
            fields.Add(new KeyValuePair<int, string>(number, label));
        }

        public IEnumerable<string> Aliases { get { return aliases.Values; } }

        public IEnumerable<string> Fields
        {
            get { foreach (KeyValuePair<int, string> f in fields) yield return f.Value; }
        }

        /// <summary>
        /// Returns a copy, so callers can enumerate it while bindings change.
        /// </summary>
        public IEnumerable<SearchPair> Pairs { get { return pairs.ToArray(); } }

        /// <summary>Each alias with the group header it is replaced by.</summary>
        public Dictionary<string, string> SearchPairs
        {
            get
            {
                Dictionary<string, string> d = new Dictionary<string, string>();
                foreach (SearchPair p in pairs)
                    d[p.Alias] = ":" + p.FieldNumber + (p.SearchExact ? "e" : "");
                return d;
            }
        }

        /// <summary>An alias is bound to one field; binding it again replaces the old field.</summary>
        public void AddBinding(string alias, string field, bool searchExact)
        {
            // Both lookups compare display texts. Field labels are searched in the order they were
            // added.
            int a = FindAlias(alias);
            int f = fields.FindIndex(kv => kv.Value == field);
            if (a < 0 || f < 0)
                return;
            // Drops any earlier binding of this alias, so each alias keeps one field.
            pairs.RemoveAll(p => p.Alias == alias);
            pairs.Add(new SearchPair(a, alias, fields[f].Key, field, searchExact));
            OnPairsChanged();
        }

        public void RemoveBinding(string alias)
        {
            // The event is raised only when a binding was actually removed.
            if (pairs.RemoveAll(p => p.Alias == alias) > 0)
                OnPairsChanged();
        }

        public string Serialize()
        {
            StringBuilder sb = new StringBuilder();
            foreach (SearchPair p in pairs)
            {
                if (sb.Length > 0) sb.Append(';');
                // For example, alias 1 bound exactly to field 12 and alias 3 bound to field 5 give
                // "1=12e;3=5".
                sb.Append(p.AliasNumber).Append('=').Append(p.FieldNumber).Append(p.SearchExact ? "e" : "");
            }
            return sb.ToString();
        }

        /// <summary>Replaces the bindings with the stored ones; unknown numbers are skipped.</summary>
        public void Deserialize(string value)
        {
            // Clearing comes first, so a null or empty value leaves no bindings. PairsChanged is
            // still raised.
            pairs.Clear();
            foreach (string entry in (value ?? "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = entry.Split('=');
                if (kv.Length != 2)
                    continue;
                // TrimEnd strips every trailing "e", so "12e" and "12ee" both give field 12 with
                // an exact search.
                bool exact = kv[1].EndsWith("e");
                int a, f;
                string alias;
                // The entry is skipped when either side is not an integer or the alias number is
                // not registered.
                if (!int.TryParse(kv[0], out a) || !int.TryParse(exact ? kv[1].TrimEnd('e') : kv[1], out f) || !aliases.TryGetValue(a, out alias))
                    continue;
                // The field is found by number, taking the first registered match.
                int fi = fields.FindIndex(x => x.Key == f);
                if (fi >= 0)
                    pairs.Add(new SearchPair(a, alias, f, fields[fi].Value, exact));
            }
            OnPairsChanged();
        }

        private int FindAlias(string alias)
        {
            foreach (KeyValuePair<int, string> kv in aliases)
                if (kv.Value == alias)
                    return kv.Key;
            return -1;
        }

        private void OnPairsChanged()
        {
            if (PairsChanged != null)
                PairsChanged(this, EventArgs.Empty);
        }
    }
}
