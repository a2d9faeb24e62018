/*
 * Builds the SQL text for the single misc key/value table and turns SQLite readers into typed
 * values for MiscData. Keys are written as the MiscKey member name. Values are written as ToString
 * text and read back with the matching TryParse or EnumMap lookup.
 */
namespace Brivevan.Cs.App.Zydesk.Misc {
    internal class MiscParser {
        /// <summary>
        /// misc_key is the primary key, so there is at most one row per key, which MiscData's
        /// exactly-one-row checks depend on.
        /// </summary>
        public Brivevan.Cs.Lib.Data.Sql.Statement CreateMiscTable() {
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("CREATE TABLE IF NOT EXISTS [misc] (");
            sb.AppendLine("    [misc_key] [varchar](256) NOT NULL,");
            sb.AppendLine("\t   [misc_value] [varchar](256) NOT NULL,");
            sb.AppendLine("    CONSTRAINT PK_misc_key PRIMARY KEY (");
            sb.AppendLine("        [misc_key] ASC");
            sb.AppendLine("    )");
            sb.AppendLine(");");
            return new Brivevan.Cs.Lib.Data.Sql.Statement(sb.ToString());
        }

        public Brivevan.Cs.Lib.Data.Sql.Statement SelectFromMisc(Misc.MiscKey key) {
            var sb = new System.Text.StringBuilder();
            sb.Append("SELECT misc_value FROM misc WHERE misc_key = '" + key.ToString() + "';");
            return new Brivevan.Cs.Lib.Data.Sql.Statement(sb.ToString());
        }

        /// <summary>
        /// Replaces a row as a delete followed by an insert in one statement text. Single quotes
        /// are doubled, so it's is stored intact. A null value concatenates as nothing, giving ''.
        /// </summary>
        public Brivevan.Cs.Lib.Data.Sql.Statement Update<T>(Misc.MiscKey key, T value) {
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("DELETE FROM misc WHERE misc_key = '" + key.ToString() + "';");
            sb.AppendLine(
                "INSERT INTO misc (misc_key, misc_value) VALUES ('" + key.ToString() + "', '" +
                (value != null ? value.ToString().Replace("'", "''") : null) + "');");
            return new Brivevan.Cs.Lib.Data.Sql.Statement(sb.ToString());
        }

        /// <summary>
        /// Counts rows for a key. With the primary key the result is 0 or 1.
        /// </summary>
        public Brivevan.Cs.Lib.Data.Sql.Statement RowCount(Misc.MiscKey key) {
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("SELECT COUNT(*) FROM misc WHERE misc_key = '" + key.ToString() + "';");
            return new Brivevan.Cs.Lib.Data.Sql.Statement(sb.ToString());
        }

        /// <summary>
        /// Reads column 0 as text, or "" when there are no rows.
        /// </summary>
        public string ParseString(System.Data.SQLite.SQLiteDataReader reader) {
            if (reader.HasRows) {
                return reader.GetString(0);
            } else {
                return "";
            }
        }

        /// <summary>
        /// int.TryParse sets val to 0 when it fails, so the int.MinValue start never survives and
        /// unparsable text reads as 0.
        /// </summary>
        public int ParseInt(System.Data.SQLite.SQLiteDataReader reader) {
            int val = int.MinValue;
            int.TryParse(this.ParseString(reader), out val);
            return val;
        }

        /// <summary>
        /// Same as ParseInt: unparsable text gives 0, not long.MinValue.
        /// </summary>
        public long ParseLong(System.Data.SQLite.SQLiteDataReader reader) {
            long val = long.MinValue;
            long.TryParse(this.ParseString(reader), out val);
            return val;
        }

        /// <summary>
        /// Text that bool.TryParse accepts, such as True or false in any case, reads as its value.
        /// Anything else reads as false.
        /// </summary>
        public bool ParseBool(System.Data.SQLite.SQLiteDataReader reader) {
            bool val = false;
            bool.TryParse(this.ParseString(reader), out val);
            return val;
        }

        /// <summary>
        /// Unknown names give default(T) rather than an error.
        /// </summary>
        public T ParseEnum<T>(System.Data.SQLite.SQLiteDataReader reader) {
            T val = default(T);
            var s = this.ParseString(reader);
            if (Brivevan.Cs.Lib.Data.EnumMap<T>.IsDefined(s)) {
                val = Brivevan.Cs.Lib.Data.EnumMap<T>.Get(s);
            }

            return val;
        }

        /// <summary>
        /// Returns the raw first column with no conversion.
        /// </summary>
        public object ParseObject(System.Data.SQLite.SQLiteDataReader reader) {
            return reader[0];
        }
    }
}
