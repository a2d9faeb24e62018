/*
 * Turns a parsed search into one parameterised SQL query over the union of usr_workset and
 * zydesk_usr and reports each dn returned. Search builds one condition for each non-empty AND
 * group through AnyOf, which builds one for each term through Condition. Condition adds its values
 * as numbered parameters to the shared SqlCommand, so parameter names follow the order the
 * conditions are built. MatchedValue picks the value to show for each row, judged against the last
 * AND group only.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Brivevan.Cs.App.Zydesk.Features.Search;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.App.Zydesk.Features.User
{
    /// <summary>
    /// Searches the directory (usr_workset and the custom users of zydesk_usr) for the search
    /// handler. The term groups separated by ',' must all match and the terms of a group any. A
    /// term matches when a field contains it, or equals it when marked exact; when the search
    /// splits phrases at whitespace, every word of the term must be found. A term naming no field
    /// is looked for in the fields chosen in the search options. A group starting with the marker
    /// "ac&lt;n&gt;" or "ad&lt;n&gt;" matches everyone in the company or department of those the
    /// rest of the group matches. Each colleague found is reported with the value that matched.
    /// </summary>
    public class UserSearch : ISearchable<SearchIdentifiers, string>
    {
        private const string logId = "UserSearch";

        /// <summary>
        /// Both selects list their columns in the same order, and the union takes its column names
        /// from the first. The zydesk_usr rows carry NULL for usrExtendedID, so the keyword-import
        /// and managed-by subqueries on that column cannot match them.
        /// </summary>
        private const string Source =
            "(SELECT usr_id, dn, display_name, smtp_address, name, surname, title, company, department, office, city, country, state_province, street_address, alias, " +
            "office_phonenumber, mobile_phonenumber, home_phonenumber, pager_phonenumber, fax_phonenumber, short_phonenumber, lync_phonenumber, usrExtendedID FROM usr_workset " +
            "UNION ALL SELECT id, dn, displayname, smtpaddress, name, surname, title, company, department, office, city, country, stateprovince, streetaddress, alias, " +
            "officephonenumber, mobilephonenumber, homephonenumber, pagerphonenumber, faxphonenumber, short_phonenumber, lync_phonenumber, NULL FROM zydesk_usr)";

        /// <summary>
        /// ReadRow reads by position in this order: row[0] is the dn and row[1] the display name.
        /// MatchedValue finds a column's place with Array.IndexOf on this list.
        /// </summary>
        private static readonly string[] columns =
        {
            "dn", "display_name", "smtp_address", "name", "surname", "title", "company", "department", "office", "city", "country", "state_province", "street_address", "alias",
            "office_phonenumber", "mobile_phonenumber", "home_phonenumber", "pager_phonenumber", "fax_phonenumber", "short_phonenumber", "lync_phonenumber"
        };

        /// <summary>
        /// One Usr_Phonenumber condition tests all seven columns against the same parameter.
        /// </summary>
        private static readonly string[] phoneColumns =
        {
            "office_phonenumber", "mobile_phonenumber", "home_phonenumber", "pager_phonenumber", "fax_phonenumber", "short_phonenumber", "lync_phonenumber"
        };

        /// <summary>
        /// Identifiers that map to a single column; Condition's switch handles the rest, and
        /// MatchedValue can only report these.
        /// </summary>
        private static readonly Dictionary<SearchIdentifiers, string> columnOf = new Dictionary<SearchIdentifiers, string>
        {
            { SearchIdentifiers.Usr_DisplayName, "display_name" },
            { SearchIdentifiers.Usr_Name, "name" },
            { SearchIdentifiers.Usr_Surname, "surname" },
            { SearchIdentifiers.Usr_OfficePhonenumber, "office_phonenumber" },
            { SearchIdentifiers.Usr_MobilePhonenumber, "mobile_phonenumber" },
            { SearchIdentifiers.Usr_Department, "department" },
            { SearchIdentifiers.Usr_Country, "country" },
            { SearchIdentifiers.Usr_City, "city" },
            { SearchIdentifiers.Usr_Alias, "alias" },
            { SearchIdentifiers.Usr_Smtp, "smtp_address" },
            { SearchIdentifiers.Usr_Dn, "dn" },
            { SearchIdentifiers.Usr_Office, "office" },
            { SearchIdentifiers.Usr_Company, "company" },
            { SearchIdentifiers.Usr_Title, "title" },
            { SearchIdentifiers.Usr_StateProvince, "state_province" },
            { SearchIdentifiers.Usr_Address, "street_address" },
            { SearchIdentifiers.Usr_OfficeShortPhonenumber, "short_phonenumber" },
            { SearchIdentifiers.Usr_PagerPhonenumber, "pager_phonenumber" },
            { SearchIdentifiers.Usr_FaxPhonenumber, "fax_phonenumber" },
            { SearchIdentifiers.Usr_HomePhonenumber, "home_phonenumber" },
            { SearchIdentifiers.Usr_LyncPhonenumber, "lync_phonenumber" },
        };

        /// <summary>
        /// Searched for a term naming no field when no fields are chosen in the search options.
        /// </summary>
        private static readonly SearchIdentifiers[] defaultIdentifiers =
        {
            SearchIdentifiers.Usr_DisplayName, SearchIdentifiers.Usr_Department, SearchIdentifiers.Usr_Company, SearchIdentifiers.Usr_Office,
            SearchIdentifiers.Usr_Title, SearchIdentifiers.Usr_Smtp, SearchIdentifiers.Usr_Phonenumber, SearchIdentifiers.Usr_Keywords
        };

        /// <summary>
        /// Matches a whole token such as "ac1", which expands by company, or "ad12", which expands
        /// by department.
        /// </summary>
        private static readonly Regex autoExpand = new Regex(@"^a([cd])(\d+)$");

        private readonly MsSqlHandler sqlHandler;
        private readonly Calendar.Calendar calendar;

        public UserSearch(MsSqlHandler sqlHandler, SearchHandler searchHandler, Brivevan.Cs.Lib.Data.StringFormatter phoneFormatter, Calendar.Calendar calendar, bool useAndOr)
        {
            this.sqlHandler = sqlHandler;
            this.calendar = calendar;
            UseAndOr = useAndOr;
        }

        /// <summary>
        /// With AND/OR on, terms are single words already, so they are not split again.
        /// </summary>
        public bool UseAndOr { get; set; }

        public void Search(int guid, SearchObject<SearchIdentifiers, string> search, SearchItemHandler<string, SearchIdentifiers> result)
        {
            // A closed connection still calls the result handler, with no items.
            if (!sqlHandler.IsOpen)
            {
                result(guid, new SearchItem<string, SearchIdentifiers>[0]);
                return;
            }
            SqlCommand cmd = new SqlCommand { CommandType = CommandType.Text };
            // All and Undefined are removed; if nothing is left, the defaults are used.
            SearchIdentifiers[] configured = search.ConfigIdentifiers != null && search.ConfigIdentifiers.Length > 0
                ? search.ConfigIdentifiers.Where(i => i != SearchIdentifiers.All && i != SearchIdentifiers.Undefined).ToArray()
                : defaultIdentifiers;
            if (configured.Length == 0)
                configured = defaultIdentifiers;
            // With splitting on, "john smith" needs both words to be found; with AND/OR on, the
            // token stays whole.
            bool split = search.UseWhitespaceAsWordDelimiter && !UseAndOr;

            List<string> groups = new List<string>();
            foreach (SearchTree<SearchIdentifiers>.And and in search.Ands)
            {
                if (and.IsEmpty)
                    continue;
                // The marker counts only as the first term of a group that has further terms;
                // "ac1" on its own is searched as ordinary text.
                Match marker = autoExpand.Match(and.Ors[0].Token);
                if (marker.Success && and.Ors.Length > 1)
                {
                    string column = marker.Groups[1].Value == "c" ? "company" : "department";
                    string rest = AnyOf(cmd, and.Ors.Skip(1), configured, split, "s");
                    // For the terms "ac1" and "smith", this matches everyone whose company equals
                    // the non-empty company of any row matching "smith". The <> '' test keeps
                    // people without a company from being joined to one another.
                    groups.Add(string.Format("(u.{0} <> '' AND u.{0} IN (SELECT s.{0} FROM {1} s WHERE {2}))", column, Source, rest));
                }
                else
                {
                    groups.Add(AnyOf(cmd, and.Ors, configured, split, "u"));
                }
            }
            // With no non-empty group, no query runs and an empty result is reported.
            if (groups.Count == 0)
            {
                result(guid, new SearchItem<string, SearchIdentifiers>[0]);
                return;
            }
            // The groups are combined with AND, e.g. "SELECT u.dn, ... FROM (...) u WHERE (a) AND
            // (b)".
            cmd.CommandText = "SELECT " + string.Join(", ", columns.Select(c => "u." + c)) + " FROM " + Source + " u WHERE " + string.Join(" AND ", groups);

            // Only the last group feeds MatchedValue.
            SearchTree<SearchIdentifiers>.Or[] last = search.Ands[search.Ands.Length - 1].Ors;
            List<SearchItem<string, SearchIdentifiers>> items = new List<SearchItem<string, SearchIdentifiers>>();
            foreach (string[] row in sqlHandler.Request<string[]>(cmd, ReadRow))
            {
                string dn = row[0];
                // Rows without a dn are dropped, and so are dns outside the owner list when the
                // list is not empty.
                if (string.IsNullOrEmpty(dn) || (search.Owners.Length > 0 && !search.ContainsOwner(dn)))
                    continue;
                SearchIdentifiers identifier;
                string value = MatchedValue(row, last, configured, out identifier);
                items.Add(new SearchItem<string, SearchIdentifiers>(dn, value, identifier));
            }
            Log.LogOkLowLevel(logId, string.Format("\"{0}\": {1} found", search.OriginalSearch, items.Count));
            result(guid, items);
        }

        /// <summary>
        /// "(term or term ...)" over the source alias.
        /// </summary>
        private string AnyOf(SqlCommand cmd, IEnumerable<SearchTree<SearchIdentifiers>.Or> ors, SearchIdentifiers[] configured, bool split, string alias)
        {
            List<string> terms = new List<string>();
            foreach (SearchTree<SearchIdentifiers>.Or or in ors)
            {
                if (or.IsEmpty)
                    continue;
                // An exact term is never split and is compared with "=" against the whole
                // lowercased value.
                bool exact = (or.Flags & SearchFlags.Excact) != 0;
                string[] words = split && !exact ? or.Token.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) : new[] { or.Token };
                // A term naming no field is looked for in every configured field.
                SearchIdentifiers[] identifiers = or.Identifier == SearchIdentifiers.All ? configured : new[] { or.Identifier };
                List<string> allWords = new List<string>();
                foreach (string word in words)
                {
                    List<string> fields = new List<string>();
                    foreach (SearchIdentifiers identifier in identifiers)
                        fields.Add(Condition(cmd, identifier, word, exact, alias));
                    // A word matches when any one of the term's fields matches it.
                    allWords.Add("(" + string.Join(" OR ", fields) + ")");
                }
                // A term matches when every one of its words matches.
                terms.Add("(" + string.Join(" AND ", allWords) + ")");
            }
            // A group with no non-empty term gives "1 = 1", which matches every row. With
            // configured display name and department, the split term "john smith" becomes
            // "(((LOWER(u.display_name) LIKE @p0 OR LOWER(u.department) LIKE @p1) AND (... @p2 OR
            // ... @p3)))".
            return terms.Count == 0 ? "1 = 1" : "(" + string.Join(" OR ", terms) + ")";
        }

        private string Condition(SqlCommand cmd, SearchIdentifiers identifier, string word, bool exact, string alias)
        {
            // Each call adds exactly one parameter, named after the current count: the first is
            // @p0, the next @p1. A non-exact "Smi" is stored as "%smi%", and lowercasing both
            // sides makes the comparison ignore case.
            string p = "@p" + cmd.Parameters.Count;
            cmd.Parameters.AddWithValue(p, exact ? word.ToLowerInvariant() : "%" + word.ToLowerInvariant() + "%");
            string op = exact ? " = " : " LIKE ";
            string column;
            if (columnOf.TryGetValue(identifier, out column))
                return "LOWER(" + alias + "." + column + ")" + op + p;
            switch (identifier)
            {
                case SearchIdentifiers.Usr_Phonenumber:
                    return "(" + string.Join(" OR ", phoneColumns.Select(c => "LOWER(" + alias + "." + c + ")" + op + p)) + ")";
                case SearchIdentifiers.Usr_Groups:
                    // Group names are matched both for directory groups, via member_workset, and
                    // for zydesk groups.
                    return "(" + alias + ".dn IN (SELECT m.dn FROM usr_workset m INNER JOIN member_workset mw ON mw.usr_id = m.usr_id INNER JOIN usr_workset g ON g.usr_id = mw.group_id WHERE LOWER(g.display_name)" + op + p + ")" +
                        " OR " + alias + ".dn IN (SELECT zgm.member_dn FROM zydesk_group_members zgm INNER JOIN zydesk_group zg ON zg.group_dn = zgm.group_dn WHERE LOWER(zg.group_name)" + op + p + "))";
                case SearchIdentifiers.Usr_Keywords:
                    // Matches keywords set in the program or imported into usr_extended.
                    return "(" + alias + ".dn IN (SELECT usr_dn FROM zydesk_usr_alternative WHERE LOWER(akeywords)" + op + p + ")" +
                        " OR " + alias + ".usrExtendedID IN (SELECT usr_id FROM usr_extended WHERE LOWER(keywordImport)" + op + p + "))";
                case SearchIdentifiers.Usr_ManagedBy:
                    // Matches colleagues whose manager's display name matches.
                    return alias + ".usrExtendedID IN (SELECT ue.usr_id FROM usr_extended ue INNER JOIN usr_workset mgr ON mgr.dn = ue.manager WHERE LOWER(mgr.display_name)" + op + p + ")";
                case SearchIdentifiers.Entry_Subject:
                    // Without a calendar selection the subject search matches nothing. Otherwise
                    // the range runs from the start of the earliest selected day to the start of
                    // the day after the latest, in UTC, and an entry span matches when it overlaps
                    // that range. If p is @p4, the bounds become @p5 and @p6.
                    DateTime[] dates = calendar.Selection.ToArray();
                    if (dates.Length == 0)
                        return "1 = 0";
                    string begin = "@p" + cmd.Parameters.Count;
                    cmd.Parameters.AddWithValue(begin, dates.Min().Date.ToUniversalTime());
                    string end = "@p" + cmd.Parameters.Count;
                    cmd.Parameters.AddWithValue(end, dates.Max().Date.AddDays(1).ToUniversalTime());
                    return alias + ".usr_id IN (SELECT e.usr_id FROM entry e INNER JOIN entry_span es ON es.entry_id = e.entry_id WHERE LOWER(e.subject)" + op + p +
                        " AND es.startdatetime < " + end + " AND es.enddatetime >= " + begin + ")";
            }
            // Phonetic fields are not kept in the database.
            return "1 = 0";
        }

        /// <summary>
        /// Positional, matching the columns list; a NULL becomes an empty string so MatchedValue
        /// can call string methods on every cell.
        /// </summary>
        private static string[] ReadRow(DbDataReader reader)
        {
            string[] row = new string[columns.Length];
            for (int i = 0; i < row.Length; i++)
                row[i] = reader.IsDBNull(i) ? string.Empty : Convert.ToString(reader.GetValue(i));
            return row;
        }

        /// <summary>
        /// The value of the first field that holds a term of the last group, for completing the
        /// search text; the display name when none does.
        /// </summary>
        private string MatchedValue(string[] row, SearchTree<SearchIdentifiers>.Or[] ors, SearchIdentifiers[] configured, out SearchIdentifiers identifier)
        {
            // Marker terms are skipped, and only the first word of a term is compared. For the
            // term "smi" with display name configured and a display name of "Smith", the result is
            // "Smith" with Usr_DisplayName.
            foreach (SearchTree<SearchIdentifiers>.Or or in ors)
            {
                if (or.IsEmpty || autoExpand.IsMatch(or.Token))
                    continue;
                string word = or.Token.Split(' ')[0];
                IEnumerable<SearchIdentifiers> identifiers = or.Identifier == SearchIdentifiers.All ? configured : new[] { or.Identifier };
                foreach (SearchIdentifiers candidate in identifiers)
                {
                    string column;
                    if (!columnOf.TryGetValue(candidate, out column))
                        continue;
                    string value = row[Array.IndexOf(columns, column)];
                    if (value.ToLowerInvariant().Contains(word))
                    {
                        identifier = candidate;
                        return value;
                    }
                }
            }
            // When no term matches a mapped column, the display name is reported.
            identifier = SearchIdentifiers.Usr_DisplayName;
            return row[1];
        }
    }
}
