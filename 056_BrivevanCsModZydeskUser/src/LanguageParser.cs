/*
 * Builds SQL Server statements for storing languages, their per-identifier text entries and the
 * set of known identifiers, either as inline T-SQL text wrapped in Statement or as
 * stored-procedure SqlCommand objects. It also turns rows from SQL Server or SQLite readers back
 * into Language and LanguageEntry objects, and converts a language to and from a plain text form:
 * a header line followed by "identifier = value" lines. Identifiers are values of the enum
 * TIdentifier, listed once by the constructor and used by both the text writer and the parsers.
 * The commands are created without a connection, so callers must attach and execute them. Where a
 * sequence is yielded with deletes first, the commands must run in the order yielded.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Brivevan.Cs.Lib.Data;
using System.Data;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;
using Brivevan.Cs.Lib.Data.Sql;
using System.Data.Common;
using System.Text;
using System.Data.SQLite;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    /// <summary>
    /// TIdentifier is not constrained in the signature, but the constructor passes it to
    /// Enum.GetValues, so it must be an enum type. Its default value (zero) is treated everywhere
    /// as "no identifier" and skipped.
    /// </summary>
    public class LanguageParser<TIdentifier>
    {
        /// <summary>
        /// Filled once in the constructor and never reassigned. IdentifierList returns this same
        /// array, so a caller that writes into it changes what ToStringBuilder iterates.
        /// </summary>
        TIdentifier[] identifierlist;

        public TIdentifier[] IdentifierList { get { return identifierlist; } }

        /// <summary>
        /// Enum.GetValues throws ArgumentException when TIdentifier is not an enum. The values come
        /// back in the order of their underlying numbers, and that order is the line order used by
        /// ToStringBuilder.
        /// </summary>
        public LanguageParser()
        {
            var idlist = new List<TIdentifier>();
            foreach (TIdentifier value in Enum.GetValues(typeof(TIdentifier)))
            {
                idlist.Add(value);
            }
            identifierlist = idlist.ToArray();
        }                                                                  
        #region Identifier SQL
        
        /// <summary>
        /// Lazy: each SqlCommand is built only as the caller enumerates. There is one command per
        /// identifier, with the identifier's enum name as the single parameter.
        /// </summary>
        public IEnumerable<SqlCommand> DeleteIdentifiersStorProd(IEnumerable<TIdentifier> identifiers)
        {
            foreach (var identifier in identifiers)
            {
                var cmd = new SqlCommand("zydesk_language_del_identifier");
                cmd.Parameters.Add("@identifierId", SqlDbType.VarChar, 256);
                cmd.Parameters["@identifierId"].Value = identifier.ToString();
                yield return cmd;
            }
        }

        /// <summary>
        /// Produces one T-SQL batch that makes zydesk_language_identifiers hold exactly the given
        /// identifiers. The names are first collected into a table variable, then stored rows that
        /// are absent from it are deleted and absent names are inserted. Default identifiers are
        /// left out, so they are also removed from the stored table.
        /// </summary>
        public Statement UpdateIdentifierCollection(List<TIdentifier> identifiers)
        {
            var sb = new StringBuilder();
            // The collation is set explicitly and is case-insensitive (CI), so the NOT IN
            // comparisons below match names regardless of letter case.
            sb.AppendLine("DECLARE @identifiers TABLE ( identifier VARCHAR(256) COLLATE Danish_Norwegian_CI_AS )");
            int batch = 0;
            foreach (var identifier in identifiers)
            {
                if (!identifier.Equals(default(TIdentifier)))
                {
                    // This rolls over into a new INSERT after 401 rows. Batch 0 opens "INSERT
                    // INTO", batches 1 to 400 each add "UNION ALL", and when batch reaches 401 the
                    // statement is closed with ";" and the counter resets. For example, 900
                    // identifiers give INSERT statements of 401, 401 and 98 rows.
                    if (batch == 0 || batch > 400)
                    {
                        if (batch > 400)
                        {
                            sb.AppendLine(";");
                            batch = 0;
                        }
                        sb.AppendLine("INSERT INTO @identifiers");
                    }
                    else if (batch > 0)
                    {
                        sb.AppendLine("  UNION ALL");
                    }
                    sb.AppendFormat("    SELECT '{0}'", identifier);
                    batch++;
                }
            }
            // If no non-default identifier was given, the table variable stays empty. The DELETE
            // below then removes every stored identifier.
            sb.AppendLine(";");
            sb.AppendLine("DELETE FROM zydesk_language_identifiers WHERE language_identifier NOT IN (SELECT identifier FROM @identifiers)");
            sb.AppendLine("INSERT INTO zydesk_language_identifiers SELECT * FROM @identifiers WHERE identifier NOT IN ( SELECT language_identifier FROM zydesk_language_identifiers)");
            return new Statement(sb.ToString());
        }

        public IEnumerable<SqlCommand> InsertIdentifiersStorProd(IEnumerable<TIdentifier> identifiers)
        {
            foreach(var identifier in identifiers)
            {
                var cmd = new SqlCommand("zydesk_language_ins_identifier");
                cmd.Parameters.Add("@identifierId", SqlDbType.VarChar, 256);
                cmd.Parameters["@identifierId"].Value = identifier.ToString();
                yield return cmd;
            }
        }

        /// <summary>
        /// Returns a single INSERT for the language row. Null ids or names become empty strings,
        /// and the name uses an N'' literal so Unicode text survives. The modified time is stored
        /// as DateTime ticks (a long).
        /// </summary>
        public Statement InsertLanguageSQL(Language<TIdentifier> language)
        {
            var sb = new StringBuilder();
            // Touch is called on the passed object before Modified is read, so the ticks written
            // are the value after Touch, and the caller's object is changed by this call.
            language.Touch();

            sb.Append("INSERT INTO zydesk_language ");
            sb.Append("(language_id, language_name, deleted, modified) VALUES ");
            sb.AppendLine("('" + Statement.Escape(language.LanguageId?.ToString() ?? string.Empty) + "', N'" + Statement.Escape(language.LanguageName?.ToString() ?? string.Empty) + "', " + language.Deleted.ToSQLString() + "," + language.Modified.Ticks.ToString() + ");");

            return new Statement(sb.ToString());
        }

        /// <summary>
        /// Same columns as InsertLanguageSQL, sent as typed parameters. This variant does not call
        /// Touch, so Modified is sent as it currently stands.
        /// </summary>
        public SqlCommand InsertLanguageStorProd(Language<TIdentifier> language)
        {
            var cmd = new SqlCommand("zydesk_language_ins_language")
            {
                Parameters =
                {
                    {"@languageId", SqlDbType.VarChar,256},
                    {"@languageName", SqlDbType.NVarChar,256},
                    {"@deleted", SqlDbType.Bit},
                    {"@modified", SqlDbType.BigInt }
                }
            };
            cmd.Parameters["@languageId"].Value = language.LanguageId.ToString();
            cmd.Parameters["@languageName"].Value = language.LanguageName.ToString();
            // The Bit parameter needs a bool, so the SQL form of Deleted is compared with "1": "1"
            // gives true and anything else gives false.
            cmd.Parameters["@deleted"].Value = language.Deleted.ToSQLString() == "1";
            cmd.Parameters["@modified"].Value = language.Modified.Ticks;
            return cmd;
        }

        /// <summary>
        /// Updates name, deleted flag and modified ticks of the row matched by language_id, after
        /// calling Touch just as InsertLanguageSQL does.
        /// </summary>
        public Statement UpdateLanguageSQL(Language<TIdentifier> language)
        {
            var sb = new StringBuilder();
            language.Touch();

            // The ticks are written inside quotes, so SQL Server converts that string literal to
            // the column type when it runs.
            sb.AppendLine(
                "UPDATE zydesk_language SET language_name = N'" + Statement.Escape(language.LanguageName?.ToString() ?? string.Empty) + "', "
                + "deleted = " + language.Deleted.ToSQLString() + ", "
                + "modified = '" + language.Modified.Ticks.ToString() + "' "
                + "WHERE language_id = '" + Statement.Escape(language.LanguageId?.ToString() ?? string.Empty) + "';");

            return new Statement(sb.ToString());
        }

        public SqlCommand UpdateLanguageStorProd(Language<TIdentifier> language)
        {
            var cmd = new SqlCommand("zydesk_language_upd_language")
            {
                Parameters =
                {
                    {"@languageId", SqlDbType.VarChar,256},
                    {"@languageName", SqlDbType.NVarChar,256},
                    {"@deleted", SqlDbType.Bit},
                    {"@modified", SqlDbType.BigInt }
                }
            };
            cmd.Parameters["@languageId"].Value = language.LanguageId.ToString();
            cmd.Parameters["@languageName"].Value = language.LanguageName.ToString();
            cmd.Parameters["@deleted"].Value = language.Deleted.ToSQLString() == "1";
            cmd.Parameters["@modified"].Value = language.Modified.Ticks;
            return cmd;
        }

        public Statement DeleteLanguageSQL(Language<TIdentifier> language)
        {
            var sb = new StringBuilder();

            // Item rows are removed before the language row, so no zydesk_language_items row
            // remains for an id whose language row is gone.
            sb.AppendLine("DELETE FROM zydesk_language_items WHERE language_id = '" + Statement.Escape(language.LanguageId?.ToString() ?? string.Empty) + "';");
            sb.AppendLine("DELETE FROM zydesk_language WHERE language_id = '" + Statement.Escape(language.LanguageId?.ToString() ?? string.Empty) + "';");

            return new Statement(sb.ToString());
        }

        /// <summary>
        /// Removes only the language's items and keeps its zydesk_language row.
        /// UpdateLanguageEntriesSQL uses this as its first half.
        /// </summary>
        public Statement DeleteLanguageEntriesSQL(Language<TIdentifier> language)
        {
            var sb = new StringBuilder();

            sb.AppendLine("DELETE FROM zydesk_language_items WHERE language_id = '" + Statement.Escape(language.LanguageId?.ToString() ?? string.Empty) + "';");

            return new Statement(sb.ToString());
        }
        public SqlCommand DeleteLanguageEntriesStorProd(Language<TIdentifier> language)
        {
            var cmd = new SqlCommand("zydesk_language_del_items")
            {
                Parameters =
                {
                    {"@languageId", SqlDbType.VarChar, 256 }
                }
            };
            cmd.Parameters["@languageId"].Value = language.LanguageId.ToString();
            return cmd;
        }

        /// <summary>
        /// Builds multi-row INSERT ... SELECT ... UNION ALL statements for the language's entries.
        /// Entries with the default identifier are skipped, and ids, identifiers and values are
        /// passed through Statement.Escape.
        /// </summary>
        public Statement InsertLanguageEntriesSQL(Language<TIdentifier> language)
        {
            var sb = new StringBuilder();
            int batch = 0;
            foreach (var entry in language.Entries)
            {
                if (!entry.Identifier.Equals(default(TIdentifier)))
                {
                    // The reset check runs before the header check, so each INSERT holds up to 401
                    // rows, as in UpdateIdentifierCollection. With 3 entries the output is one
                    // INSERT line followed by three SELECTs joined by "UNION ALL".
                    if (batch > 400)
                    {
                        batch = 0;
                        sb.AppendLine(";");
                    }
                    if (batch == 0)
                    {
                        sb.AppendLine("INSERT INTO zydesk_language_items (language_id, language_identifier, language_value)");
                    }
                    else
                    {
                        sb.AppendLine("UNION ALL");
                    }
                    sb.Append("SELECT '" + Statement.Escape(entry.LanguageId?.ToString() ?? string.Empty) + "', '" + Statement.Escape(entry.Identifier?.ToString() ?? string.Empty) + "', N'" + Statement.Escape(entry.Value.Value) + "'");
                    batch++;
                }
            }
            // With no usable entries the result is just ";".
            return new Statement(sb.ToString() + ";");
        }

        /// <summary>
        /// Lazy, one command per entry. Unlike InsertLanguageEntriesSQL, entries with the default
        /// identifier are not filtered out here.
        /// </summary>
        public IEnumerable<SqlCommand> InsertLanguageEntriesStorProd(Language<TIdentifier> language)
        {
            foreach (var entry in language.Entries)
            {
                var cmd = new SqlCommand("zydesk_language_ins_item");
                cmd.Parameters.Add("@languageId", SqlDbType.VarChar, 32);
                cmd.Parameters.Add("@identifier", SqlDbType.VarChar, 256);
                cmd.Parameters.Add("@languageValue", SqlDbType.NVarChar, 256);

                cmd.Parameters["@languageId"].Value = entry.LanguageId.ToString();
                cmd.Parameters["@identifier"].Value = entry.Identifier.ToString();
                cmd.Parameters["@languageValue"].Value = entry.Value.ToString();
                yield return cmd;
            }
        }

        public Statement UpdateLanguageEntriesSQL(Language<TIdentifier> language)
        {
            // The delete text comes first, so the inserts run against an empty item set for this
            // language and replace its entries as a whole.
            return new Statement(DeleteLanguageEntriesSQL(language).Value + InsertLanguageEntriesSQL(language).ToString());
        }

        /// <summary>
        /// The delete command is yielded before any insert. Running them in yielded order gives the
        /// same replace-all effect as UpdateLanguageEntriesSQL.
        /// </summary>
        public IEnumerable<SqlCommand> UpdateLanguageEntriesStorProd(Language<TIdentifier> language)
        {
            yield return DeleteLanguageEntriesStorProd(language);
            foreach (var command in InsertLanguageEntriesStorProd(language))
            {
                yield return command;
            }
        }

        /// <summary>
        /// Produces one batch that empties both tables and then reinserts every given language with
        /// its entries. It calls InsertLanguageSQL, which calls Touch on each language.
        /// </summary>
        public Statement InsertAllSQL(IEnumerable<Language<TIdentifier>> languages)
        {
            var sb = new StringBuilder();

            sb.AppendLine("DELETE FROM zydesk_language;");
            sb.AppendLine("DELETE FROM zydesk_language_items;");

            foreach (var language in languages)
            {
                sb.Append(InsertLanguageSQL(language));
                sb.Append(InsertLanguageEntriesSQL(language));
            }
            return new Statement(sb.ToString());
        }

        public SqlCommand SelectFromIdentifiersStorProd()
        {
            return new SqlCommand("zydesk_language_sel_identifiers");
        }

        public Statement SelectFromLanguageSQL()
        {
            var sb = new StringBuilder();

            sb.Append("SELECT ");
            sb.Append("language_id, ");
            sb.Append("language_name, ");
            sb.Append("modified, ");
            sb.Append("deleted ");
            // The column order (id, name, modified, deleted) matches the ordinals read by
            // ParseLanguage. WITH(NOLOCK) reads without shared locks, so it can return rows that
            // are not yet committed.
            sb.Append("FROM zydesk_language WITH(NOLOCK) ");
            sb.AppendLine("ORDER BY language_name;");

            return new Statement(sb.ToString());
        }

        public Statement SelectFromLanguageSQL(string langid)
        {
            var sb = new StringBuilder();

            sb.Append("SELECT ");
            sb.Append("language_id, ");
            sb.Append("language_name, ");
            sb.Append("modified, ");
            sb.Append("deleted ");
            sb.Append("FROM zydesk_language WITH(NOLOCK) ");
            // A null langid becomes an empty string, so the query still runs and matches only a
            // row whose id is empty.
            sb.AppendLine("WHERE language_id = '" + Statement.Escape(langid ?? string.Empty) + "';");

            return new Statement(sb.ToString());
        }

        public SqlCommand SelectFromLanguageStorProd()
        {
            return new SqlCommand("zydesk_language_sel_languages");
        }

        public Statement SelectFromLanguageItemsSQL(Language<TIdentifier> language)
        {
            var sb = new StringBuilder();

            sb.Append("SELECT ");
            sb.Append("language_id, ");
            sb.Append("language_identifier, ");
            sb.Append("language_value ");
            sb.Append("FROM zydesk_language_items WITH(NOLOCK) ");
            // The column order (id, identifier, value) matches the ordinals read by
            // ParseLanguageEntry.
            sb.AppendLine("WHERE language_id = '" + Statement.Escape(language.LanguageId?.ToString() ?? string.Empty) + "'");
            sb.AppendLine("ORDER BY language_identifier;");

            return new Statement(sb.ToString());
        }

        public SqlCommand SelectFromLanguageItemsStorProd(Language<TIdentifier> language)
        {
            var cmd = new SqlCommand("zydesk_language_sel_items")
            {
                Parameters =
                {
                    {"@languageId", SqlDbType.VarChar,32},
                }
            };
            cmd.Parameters["@languageId"].Value = language.LanguageId.ToString();

            return cmd;
        }

        /// <summary>
        /// Reads columns 0 to 3 by position, so it relies on the SELECT order produced by
        /// SelectFromLanguageSQL. The modified value is passed on as raw ticks.
        /// </summary>
        public Language<TIdentifier> ParseLanguage(DbDataReader reader)
        {
            string languageId = reader.GetString(0);
            string languageName = reader.GetString(1);
            long modified = reader.GetInt64(2);
            bool deleted = reader.GetBoolean(3);

            return new Language<TIdentifier>(
                new LanguageId(languageId),
                new LanguageName(languageName),
                new Deleted(deleted),
                modified);
        }

        /// <summary>
        /// An identifier string that is not a defined enum name becomes default(TIdentifier)
        /// through ParseFromString instead of failing.
        /// </summary>
        public LanguageEntry<TIdentifier> ParseLanguageEntry(DbDataReader reader)
        {
            string languageId = reader.GetString(0);
            string identifier = reader.GetString(1);
            string value = reader.GetString(2);
            return new LanguageEntry<TIdentifier>(
                new LanguageId(languageId),
                ParseFromString(identifier),
                new LanguageValue(value));
        }

        public TIdentifier ParseLanguageIdentifier(DbDataReader reader)
        {
            string identifier = reader.GetString(0);
            return ParseFromString(identifier);
        }

        /// <summary>
        /// SQLiteDataReader derives from DbDataReader, so a call with a SQLite reader binds to this
        /// more specific overload. The column layout it expects is the same.
        /// </summary>
        public TIdentifier ParseLanguageIdentifier(SQLiteDataReader reader)
        {
            string identifier = reader.GetString(0);
            return ParseFromString(identifier);
        }

        public Language<TIdentifier> ParseLanguage(SQLiteDataReader reader)
        {
            string languageId = reader.GetString(0);
            string languageName = reader.GetString(1);
            long modified = reader.GetInt64(2);
            bool deleted = reader.GetBoolean(3);

            return new Language<TIdentifier>(
                new LanguageId(languageId),
                new LanguageName(languageName),
                new Deleted(deleted),
                modified);
        }

        public LanguageEntry<TIdentifier> ParseLanguageEntry(SQLiteDataReader reader)
        {
            string languageId = reader.GetString(0);
            string identifier = reader.GetString(1);
            string value = reader.GetString(2);
            return new LanguageEntry<TIdentifier>(
                new LanguageId(languageId),
                ParseFromString(identifier),
                new LanguageValue(value));
        }
        #endregion

        #region StringBuilding
        /// <summary>
        /// Writes the text form read back by ParseLanguage(string[]). For a language named English
        /// with id en and an enum {None, Hello, Bye} where only Hello has an entry "hi", the output
        /// is "name=English, id=en", then "Hello = hi", then "Bye = NULL". None is skipped because
        /// it is the default value.
        /// </summary>
        public StringBuilder ToStringBuilder(Language<TIdentifier> language)
        {
            var sb = new StringBuilder();
            sb.Append("name=");
            sb.Append(language.LanguageName.ToString());
            if (!language.LanguageId.Equals(LanguageId.Empty))
            {
                sb.Append(", id=");
                sb.Append(language.LanguageId.ToString());
            }
            sb.AppendLine();
            
            // The entries are copied and sorted by identifier name. Output order still follows
            // IdentifierList in the loop below, not this sort.
            List<LanguageEntry<TIdentifier>> lentries = new List<LanguageEntry<TIdentifier>>(language.Entries);
            lentries.Sort(new Comparison<LanguageEntry<TIdentifier>>((e1, e2) =>
                {
                    return e1.Identifier.ToString().CompareTo(e2.Identifier.ToString());
                }));
            var entries = BuildEntryMap(lentries);
            foreach (var identifier in IdentifierList)
            {
                if (!identifier.Equals(default(TIdentifier)))
                {
                    LanguageEntry<TIdentifier> value;
                    if (entries.ContainsKey(identifier))
                    {
                        value = entries[identifier];
                    }
                    else
                    {
                        // An identifier with no entry is written with the literal text NULL.
                        // Parsing that text back creates an entry whose value is the four letters
                        // NULL.
                        value = new LanguageEntry<TIdentifier>(language.LanguageId, identifier, new LanguageValue("NULL"));
                    }
                    ToStringBuilder(sb, value);
                }
            }
            return sb;
        }

        /// <summary>
        /// When several entries share an identifier, the first one met is kept and later ones are
        /// ignored.
        /// </summary>
        private Dictionary<TIdentifier, LanguageEntry<TIdentifier>> BuildEntryMap(IEnumerable<LanguageEntry<TIdentifier>> language)
        {
            var map = new Dictionary<TIdentifier, LanguageEntry<TIdentifier>>();
            foreach (var entry in language)
            {
                if (!map.ContainsKey(entry.Identifier))
                {
                    map.Add(entry.Identifier, entry);
                }
            }
            return map;
        }

        /// <summary>
        /// The inverse of ToStringBuilder. It returns false, with the out values left Empty and an
        /// empty dictionary, when the header line is missing or blank, or when the id or name fails
        /// IsValid. Body lines that cannot be parsed are skipped, and the call still returns true.
        /// </summary>
        public bool ParseLanguage(string[] sarr, out LanguageId languageId, out LanguageName languageName, out Dictionary<TIdentifier, LanguageEntry<TIdentifier>> entries)
        {
            languageId = LanguageId.Empty;
            languageName = LanguageName.Empty;
            entries = new Dictionary<TIdentifier, LanguageEntry<TIdentifier>>();

            if (sarr.Length < 1 || sarr[0].Trim().Length == 0)
            {
                return false;
            }

            Dictionary<string, string> nameValue = new Dictionary<string, string>();
            // The header is split on ',' and then each part on '='. A part must split into exactly
            // two pieces, so "name=A=B" is ignored. Keys are lowercased and trimmed, and the first
            // occurrence of a key wins. "name=English, id=en" yields name → English and id → en.
            var header = sarr[0].Split(new[] { ',' });
            for (int i = 0; i < header.Length; i++)
            {
                var items = header[i].Split(new[] { '=' });
                if (items.Length == 2)
                {
                    var name = items[0].Trim().ToLower();
                    var value = items[1].Trim();
                    if (!nameValue.ContainsKey(name))
                    {
                        nameValue.Add(name, value);
                    }
                }
            }

            if (nameValue.ContainsKey("id"))
            {
                languageId = new LanguageId(nameValue["id"]);
            }

            if (nameValue.ContainsKey("name"))
            {
                languageName = new LanguageName(nameValue["name"]);
            }

            if (!languageId.IsValid || !languageName.IsValid)
            {
                return false;
            }

            for (int i = 1; i < sarr.Length; i++)
            {

                if (FromString(sarr[i], out TIdentifier identifier, out LanguageValue value))
                {
                    // Lines whose identifier is unknown or default are dropped. Only the first
                    // line for an identifier is kept.
                    if (!identifier.Equals(default(TIdentifier)) && !entries.ContainsKey(identifier))
                    {
                        entries.Add(identifier, new LanguageEntry<TIdentifier>(languageId, identifier, value));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Splits one "identifier = value" line on '='. A value that itself contains '=' gives more
        /// than two pieces, and the line is rejected.
        /// </summary>
        private bool FromString(string s, out TIdentifier identifier, out LanguageValue value)
        {
            var sarr = s.Split(new[] { '=' });
            // A blank line or a wrong piece count returns false with the default identifier and an
            // empty value.
            if (s.Trim().Length == 0 || sarr.Length != 2)
            {
                identifier = default(TIdentifier);
                value = LanguageValue.Empty;
                return false;
            }

            identifier = ParseFromString(sarr[0].Trim());
            // The single space written after the separator is removed; the rest of the value is
            // taken as it stands.
            value = new LanguageValue(sarr[1].StartsWith(" ") ? sarr[1].Substring(1) : sarr[1]);
            return true;
        }

        /// <summary>
        /// The " = " separator is what FromString splits on, and its trailing space is the one
        /// FromString strips from the value.
        /// </summary>
        private void ToStringBuilder(StringBuilder sb, LanguageEntry<TIdentifier> entry)
        {
            sb.Append(entry.Identifier.ToString());
            sb.Append(" = ");
            sb.AppendLine(entry.Value.ToString());
        }

        /// <summary>
        /// Names that EnumMap does not report as defined map to default(TIdentifier). All callers
        /// treat that value as "no identifier" and skip it.
        /// </summary>
        private TIdentifier ParseFromString(string s)
        {
            if (EnumMap<TIdentifier>.IsDefined(s))
            {
                return EnumMap<TIdentifier>.Get(s);
            }
            return default(TIdentifier);
        }
        #endregion
    }
}
