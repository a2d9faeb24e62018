using System;

namespace Brivevan.Cs.Lib.Data {
    /// <summary>
    /// Settings the search parser reads.
    /// </summary>
    public interface ISearchConfig {
        bool UseAndOr { get; }
        bool ShowAllWhenEmpty { get; }
        bool HideFavoritesWhenSearch { get; }
        bool UseWhitespaceAsWordDelimiter { get; }
        bool UseSoundex { get; }
    }

    /// <summary>
    /// Non-generic base of SearchTree&lt;TIdentifier&gt;.
    /// </summary>
    public abstract class SearchTree {
        /// <summary>
        /// Tag that, written as ":" + tag at the start of a query, turns on AND/OR parsing.
        /// </summary>
        public const string ANDOR_ENABLE = "andor";

        /// <summary>
        /// Reserved characters (space, '+', ',', ':', '=', '_') may stand in a token as %XX escapes;
        /// such a token decodes to its plain text.
        /// </summary>
        public static bool Decode(string token, out string decoded) {
            decoded = null;
            if (token == null || token.IndexOf('%') < 0)
                return false;
            try {
                decoded = Uri.UnescapeDataString(token);
            } catch (UriFormatException) {
                return false;
            }
            return decoded != token;
        }
    }
}
