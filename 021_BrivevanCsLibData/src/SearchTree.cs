/*
 * Parses a free-text search query into a two-level tree: a list of And groups, each holding Or
 * tokens tagged with an enum identifier and search flags. FromString normalises spaces, rewrites
 * '+' wildcards, optionally turns on and/or parsing from a leading tag, and feeds the characters
 * as one queue to ParseFromQueue. ParseFromQueue reads an optional ':<number>[e]' prefix for each
 * group and hands the same queue to one of two TreeParser delegates, which consume characters
 * until the group ends. Parsing is lazy, but the SearchTree and And constructors copy their
 * sequences into arrays, so the whole query is consumed during construction. Equality and hashing
 * rest only on the stored query string.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Data {
    /// <summary>
    /// freely accesable structure of the parsed query.
    /// </summary>
    public class SearchTree<TIdentifier>:SearchTree {


        #region static
        /// <summary>
        /// Copies s, dropping each space, '+', ',', ':', '=' and '_' unless that character is
        /// listed in exceptions; for example "a:b c" with exceptions ' ' gives "ab c".
        /// </summary>
        public static string RemoveAllReservedChars(string s,params char[] exceptions) {
            System.Text.StringBuilder raw = new System.Text.StringBuilder();
            for (int i = 0; i < s.Length; i++) {
                switch (s[i]) {
                    case ' ':
                    case '+':
                    case ',':
                    case ':':
                    case '=':
                    case '_':
                        // A reserved character is kept only if it matches an exception; the break
                        // keeps it from being appended twice when exceptions lists it more than
                        // once.
                        for (int o = 0; o < exceptions.Length; o++) {
                            if (s[i].Equals(exceptions[o])) {
                                raw.Append(s[i]);
                                break;
                            }
                        }
                        break;
                    default:
                        raw.Append(s[i]);
                        break;
                }
            }
            return  raw.ToString();
        }

        /// <summary>
        /// Maps Excact to the letter 'e' that the parser reads after an identifier; no other flag
        /// adds a letter, so a set without Excact gives an empty string.
        /// </summary>
        public static string ConvertFlags(SearchFlags flags) {
            System.Text.StringBuilder and = new System.Text.StringBuilder();
            if ((flags & SearchFlags.Excact) != 0) {
                and.Append('e');
            }
            return and.ToString();
        }

        /// <summary>
        /// Keeps a '+' only when it starts a word (at index 0 or after a space or comma) and that
        /// word, up to the next space or comma, consists of digits and '+'; every other '+' becomes
        /// '_'. For example "+12 a+b" becomes "+12 a_b", and "x +" becomes "x _".
        /// </summary>
        public static string PrepareWildCardSearchString(string searchString) {
            int index = 0;
            int plusIndex = 0;

            plusIndex = searchString.IndexOf('+', index);
            //replace all wildcards that are not between only integers ([0-9]+)
            if (plusIndex >= 0) {

                // Replacements go into this copy while every test reads the unchanged
                // searchString, so earlier replacements never affect later decisions.
                char[] chars = searchString.ToCharArray();
                while (plusIndex >= 0) {
                    if (plusIndex == 0 || searchString[plusIndex - 1] == ' ' || searchString[plusIndex - 1] == ',') {
                        // end stays at the last index when no space or comma follows the '+'.
                        int end = searchString.Length - 1;
                        // get earliest ending index 
                        int prior = searchString.IndexOf(' ', plusIndex);
                        int later = searchString.IndexOf(',', plusIndex);
                        // IndexOf returns -1 for a missing separator, so the nearer separator is
                        // used when it lies after the '+', otherwise the other one; for "+1 2,3"
                        // (space at 2, comma at 4) end is 2.
                        int maxValue = System.Math.Max(prior, later);
                        int minValue = System.Math.Min(prior, later);

                        if (minValue > plusIndex) {
                            end = minValue;
                        } else if (maxValue > plusIndex) {
                            end = maxValue;
                        }

                        if (end > plusIndex) {
                            // The slice runs from after the '+' through end, so it includes the
                            // separator, which TrimEnd strips before the digit test; in "+12 x"
                            // end is 3, the slice is "12 " and the test sees "12".
                            if (!System.Text.RegularExpressions.Regex.IsMatch(searchString.Substring(plusIndex + 1, end - plusIndex).TrimEnd(' ', ','), "^[0-9+]+$")) {
                                chars[plusIndex] = '_';
                            }
                        } else if (end >= 0 && searchString[end] == '+') {
                            chars[end] = '_';
                        }
                    } else {
                        // A '+' inside a word, as in "a+b", is never kept.
                        chars[plusIndex] = '_';
                    }
                    //update index in order to avoid infinite loop
                    index = plusIndex + 1;
                    plusIndex = searchString.IndexOf('+', index);
                }

                searchString = new string(chars);
            }

            return searchString;
        }

        /// <summary>
        /// Parses the string to a hierachical and tokenized serach query without knowing the available tokens.
        /// </summary> 
        /// <param name="s">The string to parse.</param>
        /// <param name="config">Basic configuration for the search parser</param>
        /// <returns>The hierarchical search query.</returns>
        public static SearchTree<TIdentifier> FromString(string s, ISearchConfig config) {
            // Replace works in one pass over non-overlapping pairs, so a run of three spaces
            // becomes two, not one.
            string search_string = s.Replace("  ", " ").Trim();
            search_string = PrepareWildCardSearchString(search_string);
            if (search_string.Length > 0) {
                bool useAndOr = config.UseAndOr;
                // The and/or switch is ':' followed by SearchTree.ANDOR_ENABLE at the very start;
                // it forces and/or parsing even when config.UseAndOr is false and is stripped
                // before parsing.
                string AndOrTag = $"{':'}{SearchTree.ANDOR_ENABLE}";
                if (search_string.StartsWith(AndOrTag)) {
                    search_string = search_string.Substring(AndOrTag.Length).TrimStart();
                    useAndOr = true;
                }
                
                // Both parsing stages consume characters from this one queue, so each stage
                // resumes exactly where the previous one stopped.
                System.Collections.Generic.Queue<char> queue = new System.Collections.Generic.Queue<char>(search_string.ToCharArray());

                TreeParser parser;
                if (useAndOr) {
                    parser = AndOrEnabled;
                } else {
                    parser = AndOrDisabled;
                }

                // The tree keeps the caller's s (trimmed by the constructor), not the
                // wildcard-rewritten text, so SearchString, Equals and GetHashCode see the raw
                // query.
                return new SearchTree<TIdentifier>(s, ParseFromQueue(queue, parser));
            } else {
                // Blank or whitespace-only input gives a tree with no And groups, so IsEmpty is
                // true.
                return new SearchTree<TIdentifier>(string.Empty,new And[] { });
            }
        }

        /// <summary>
        /// Yields one And per comma-separated group. Each pass restarts with identifier 0 and no
        /// flags, reads an optional ':&lt;digits&gt;' identifier followed by any number of 'e'
        /// flags ended by a space or '=', then lets queueparser read the Or tokens. With and/or on,
        /// ":3e=foo bar, baz" gives And(3, Excact, [foo, bar]) and And(0, None, [baz]).
        /// </summary>
        private static System.Collections.Generic.IEnumerable<And> ParseFromQueue(System.Collections.Generic.Queue<char> queue,TreeParser queueparser) {

            int outercount = -1;
            // The loop stops once a whole pass consumes nothing, so input that neither parser
            // accepts cannot spin forever.
            while (outercount != queue.Count && queue.Count > 0) {
                outercount = queue.Count;
                TIdentifier identifier = ToEnum<TIdentifier>(0);
                SearchFlags flags = SearchFlags.None;
    


                if (queue.Peek().Equals(':')) {
                    queue.Dequeue();
                    if (queue.Count > 0) {
                        identifier = ReadIdentifer(queue);
                    }

                    bool exit = false;
                    while (!exit && queue.Count > 0) {
                        switch (queue.Peek()) {
                            case ' ':
                            case '=':
                                queue.Dequeue();
                                exit = true;
                                break;
                            default:
                                // Any character other than 'e', space or '=' ends the flag list
                                // without being consumed, so it becomes part of the first token.
                                if (queue.Peek().Equals('e')) {
                                    flags = flags | SearchFlags.Excact;
                                    queue.Dequeue();
                                } else {
                                    exit = true;
                                }
                                break;
                        }

                    }
                }
                // The And constructor copies the parser's lazy sequence into an array before this
                // yield returns, so the group's characters are already consumed when the separator
                // skipping below runs.
                yield return new And(identifier, flags, queueparser.Invoke(queue, identifier, flags));

                int innercount = -1;
                // Skips spaces and commas between groups; the first other character leaves the
                // count unchanged and ends the loop.
                while (innercount != queue.Count && queue.Count > 0) {
                    innercount = queue.Count;
                    switch (queue.Peek()) {
                        case ' ':
                        case ',':
                            queue.Dequeue();
                            break;
                    }
                }

                
                
            }
        }

        /// <summary>
        /// Reads the Or tokens of one group from the shared queue, starting from the group's
        /// identifier and flags.
        /// </summary>
        private delegate System.Collections.Generic.IEnumerable<Or> TreeParser(System.Collections.Generic.Queue<char> queue, TIdentifier identifier, SearchFlags searchflag);

        /// <summary>
        /// Splits a group into one Or per space-separated word and stops at a comma, which stays in
        /// the queue for ParseFromQueue to skip. A ':' inside the group flushes the pending word,
        /// then sets the identifier and one optional 'e' flag for the next word. After each emitted
        /// word the identifier falls back to 0 while the flag keeps its last value, so under ':3e'
        /// in "foo bar" foo gets 3 and bar gets 0, both Excact.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Or> AndOrEnabled(System.Collections.Generic.Queue<char> queue, TIdentifier identifier, SearchFlags searchflag) {
            TIdentifier lastidentifier = identifier;
            SearchFlags lastflag = searchflag;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            int count = -1;
            while (queue.Count != count && queue.Count > 0) {
                count = queue.Count;
                // append marks characters that end a word (space, comma, ':'); a plain character
                // clears it so the word keeps growing.
                bool append = true;
                bool exit = false;
                switch (queue.Peek()) {
                    case ' ':
                        queue.Dequeue();
                        break;
                    case ',':
                        exit = true;
                        break;
                    default:
                        if (queue.Peek().Equals(':')) {
                            string pending = sb.ToString().Trim();
                            if (!string.IsNullOrEmpty(pending)) {
                                yield return new Or(pending, lastidentifier, lastflag);
                                sb.Length = 0;
                                lastidentifier = ToEnum<TIdentifier>(0);
                            }
                            queue.Dequeue();
                            // If ':' is the last character, no identifier or flag is read.
                            if (queue.Count > 0) {
                                lastidentifier = ReadIdentifer(queue);
                                if (queue.Count > 0) {
                                    // Unlike the group prefix, only one 'e' is read here, and a
                                    // missing 'e' resets the flag to None.
                                    lastflag = ReadIdentifierExact(queue);
                                }
                            }
                        } else {
                            sb.Append(queue.Dequeue());
                            append = false;
                        }
                        break;
                }
                // The last word is flushed when the queue runs out, since no separator follows it.
                if (append || queue.Count == 0) {
                    string token = sb.ToString().Trim();
                    if (!string.IsNullOrEmpty(token)) {
                        yield return new Or(token, lastidentifier, lastflag);
                        sb.Length = 0;
                        lastidentifier = ToEnum<TIdentifier>(0);
                    }
                }
                if (exit) {
                    yield break;
                }
            }
        }

        /// <summary>
        /// Takes everything left in the queue, spaces and commas included, as a single Or; the
        /// queue is then empty, so a query parsed this way has exactly one And holding one Or.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Or> AndOrDisabled(System.Collections.Generic.Queue<char> queue, TIdentifier identifier, SearchFlags searchflag) {
            TIdentifier lastidentifier = identifier;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            while (queue.Count > 0) {
                sb.Append(queue.Dequeue());
            }
            yield return new Or(sb.ToString(), lastidentifier, searchflag);
        }

        /// <summary>
        /// Reads leading digits and stops before a digit that would overflow int, leaving the
        /// remaining digits in the queue; a non-digit first character gives 0. For example "12e"
        /// gives 12 and leaves "e".
        /// </summary>
        private static TIdentifier ReadIdentifer(System.Collections.Generic.Queue<char> queue) {

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int i = 0;
            while (queue.Count > 0 && Char.IsDigit(queue.Peek()) && int.TryParse($"{sb.ToString()}{queue.Peek()}",out i)) {
                sb.Append(queue.Dequeue());
            }

            if (int.TryParse(sb.ToString(),out i)) {
                return ToEnum<TIdentifier>(i);
            }
            return ToEnum<TIdentifier>(0);
        }

        private static TEnum ToEnum<TEnum>(int value) {
            // Enum.ToObject throws ArgumentException unless TEnum is an enum type, so TIdentifier
            // must be one; numeric values the enum does not define are accepted unchanged.
            return (TEnum)Enum.ToObject(typeof(TEnum), value);
        }

        /// <summary>
        /// Consumes at most one 'e'.
        /// </summary>
        private static SearchFlags ReadIdentifierExact(System.Collections.Generic.Queue<char> queue) {
            SearchFlags flags = SearchFlags.None;
            if (queue.Count > 0 && queue.Peek().Equals('e')) {
                flags = SearchFlags.Excact;
                queue.Dequeue();
            }
            return flags;
        }
        #endregion

        #region private
        /// <summary>
        /// the query that was used t create this tree.
        /// </summary>
        private string search_string;
        #endregion

        #region public

        /// <summary>
        /// The parsed groups in query order; empty when the input was blank.
        /// </summary>
        public readonly And[] Ands;

        public string SearchString {
            get {
                return search_string;
            }
        }

        public bool IsEmpty {
            get {
                return Ands.Length == 0;
            }
        }

        /// <summary>
        /// Combines each And's GUID, one per line, into a hash, so it reflects only the Or tokens
        /// and not identifiers or flags; string.GetHashCode values are not guaranteed to match
        /// between processes.
        /// </summary>
        public int GUID {
            get {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (And and in Ands) {
                    sb.AppendLine(and.GUID.ToString());
                }
                return sb.ToString().GetHashCode();
            }
        }

        /// <summary>
        /// Copying ands into an array enumerates the lazy parser, so the whole character queue is
        /// consumed here.
        /// </summary>
        internal SearchTree(string search_string,IEnumerable<And> ands) {
            this.search_string = search_string.Trim();
            Ands =  new List<And>(ands).ToArray();
        }

        /// <summary>
        /// returns true if the other object is a searchtree with the same serachstring.
        /// </summary>
        public override bool Equals(object obj) {
            // Ordinal, case-sensitive comparison of the trimmed query strings; the parsed Ands are
            // not compared.
            return (obj is SearchTree<TIdentifier>) && this.search_string.Equals((obj as SearchTree<TIdentifier>).search_string);
        }

        /// <summary>
        /// Equal to <see cref="SearchTree{TIdentifier}.search_string.GetHashCode"/>/>
        /// </summary>
        public override int GetHashCode() {
            return this.search_string.GetHashCode();
        }

        /// <summary>
        /// Equal to <see cref="SearchTree{TIdentifier}.search_string.ToString"/>/>
        /// </summary>
        public override string ToString() {
            return this.search_string;
        }
        #endregion

        /// <summary>
        /// One comma-separated group of the query: the prefix identifier and flags plus the Or
        /// tokens read for it.
        /// </summary>
        public class And {
            public readonly TIdentifier Identifier;
            public readonly SearchFlags Flags;
            public readonly Or[] Ors;
            public bool IsEmpty {
                get {
                    return Ors.Length == 0;
                }
            }
            /// <summary>
            /// Hashes the tokens only, one per line; two Ands with the same tokens but different
            /// identifiers or flags give the same value.
            /// </summary>
            public int GUID {
                get {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    foreach (Or or in Ors) {
                        sb.AppendLine($"{or.Token}");
                    }
                    return sb.ToString().GetHashCode();
                }
            }

            internal And(TIdentifier identifier, SearchFlags flags, IEnumerable<Or> ors) {
                this.Identifier = identifier;
                this.Flags = flags;
                this.Ors = new List<Or>(ors).ToArray();
            }

        }

        /// <summary>
        /// A single search word with the identifier and flags in force when it was read.
        /// </summary>
        public class Or {
            public readonly string Token;
            public readonly TIdentifier Identifier;
            public readonly SearchFlags Flags;
            public bool IsEmpty {
                get {
                    return String.IsNullOrEmpty(Token);
                }
            }

            internal Or(string token, TIdentifier identifier, SearchFlags searchflag) {

                // When Decode reports failure, the raw token is stored lowercased using the
                // current culture.
                if (!Decode(token, out this.Token)) {
                    this.Token = token.ToLower();
                }
                this.Flags = searchflag;
                this.Identifier = identifier;
            }
        }
    }
}
