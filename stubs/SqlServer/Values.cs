// Stand-in for Microsoft SQL Server: maps T-SQL data types to the values kept in SQLite and to
// the column types sent back over TDS.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace SqlServerStandIn {
    public enum SqlType { Int, BigInt, SmallInt, TinyInt, Bit, Float, Decimal, DateTime, NVarChar, VarBinary }

    public static class Values {
        static readonly Regex DatePattern = new Regex(@"^\d{4}-\d{2}-\d{2}([ T]\d{2}:\d{2}(:\d{2}(\.\d+)?)?)?$");

        public static string FormatDate(DateTime d) {
            return d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        public static bool LooksLikeDate(string s) {
            return DatePattern.IsMatch(s);
        }

        /// <summary>The type named by a T-SQL or SQLite type name (e.g. "NVARCHAR(256)", "INT"); null when unknown.</summary>
        public static SqlType? TypeOf(string typename, out int scale) {
            scale = 0;
            if (string.IsNullOrEmpty(typename))
                return null;
            string t = typename.Trim().ToUpperInvariant();
            int paren = t.IndexOf('(');
            string args = paren >= 0 ? t.Substring(paren + 1).TrimEnd(')') : "";
            if (paren >= 0) t = t.Substring(0, paren).Trim();
            t = t.Split(' ')[0];
            switch (t) {
                case "INT": case "INTEGER": return SqlType.Int;
                case "BIGINT": return SqlType.BigInt;
                case "SMALLINT": return SqlType.SmallInt;
                case "TINYINT": return SqlType.TinyInt;
                case "BIT": case "BOOLEAN": return SqlType.Bit;
                case "FLOAT": case "REAL": case "DOUBLE": return SqlType.Float;
                case "MONEY": case "SMALLMONEY": scale = 4; return SqlType.Decimal;
                case "DECIMAL": case "NUMERIC":
                    string[] ps = args.Split(',');
                    if (ps.Length > 1) int.TryParse(ps[1].Trim(), out scale);
                    return SqlType.Decimal;
                case "DATETIME": case "DATETIME2": case "SMALLDATETIME": case "DATE": case "DATETIMEOFFSET": return SqlType.DateTime;
                case "CHAR": case "VARCHAR": case "NCHAR": case "NVARCHAR": case "TEXT": case "NTEXT": case "SYSNAME":
                case "XML": case "UNIQUEIDENTIFIER": case "TIME": case "CLOB": return SqlType.NVarChar;
                case "BINARY": case "VARBINARY": case "IMAGE": case "BLOB": case "TIMESTAMP": case "ROWVERSION": return SqlType.VarBinary;
            }
            return null;
        }

        /// <summary>Converts a value to what a variable or parameter of the given T-SQL type holds in SQLite terms.</summary>
        public static object Coerce(object v, string typename) {
            int scale;
            SqlType? t = TypeOf(typename, out scale);
            if (v == null || v is DBNull || t == null)
                return v is DBNull ? null : v;
            // The scale from TypeOf is dropped here, so a DECIMAL(10,2) value is not rounded to
            // two places, and the length in NVARCHAR(3) does not cut a longer string to three
            // characters, unlike SQL Server, which does both on assignment.
            return Coerce(v, t.Value);
        }

        public static object Coerce(object v, SqlType t) {
            if (v == null || v is DBNull) return null;
            try {
                switch (t) {
                    // All four integer types become a long with no range check, so 300 held as
                    // TINYINT stays 300 in this stub, while SQL Server raises an arithmetic
                    // overflow error.
                    case SqlType.Int: case SqlType.BigInt: case SqlType.SmallInt: case SqlType.TinyInt:
                        if (v is string) {
                            string s = ((string)v).Trim();
                            long l;
                            if (s.Length == 0) return 0L;
                            if (long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return l;
                            // A string such as "1.5" is parsed as a decimal and truncated to 1 in
                            // this stub, unlike SQL Server, which fails to convert that string to
                            // an integer type.
                            return (long)decimal.Parse(s, CultureInfo.InvariantCulture);
                        }
                        if (v is bool) return (bool)v ? 1L : 0L;
                        return Convert.ToInt64(v is double || v is decimal ? Math.Truncate(Convert.ToDecimal(v)) : v);
                    case SqlType.Bit:
                        if (v is string) {
                            string s = ((string)v).Trim();
                            if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
                            if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
                            return decimal.Parse(s, CultureInfo.InvariantCulture) != 0 ? 1L : 0L;
                        }
                        if (v is bool) return (bool)v ? 1L : 0L;
                        return Convert.ToDecimal(v) != 0 ? 1L : 0L;
                    case SqlType.Float:
                        return v is string ? double.Parse((string)v, CultureInfo.InvariantCulture) : Convert.ToDouble(v);
                    case SqlType.Decimal:
                        return v is string ? decimal.Parse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture) : Convert.ToDecimal(v);
                    case SqlType.DateTime:
                        return FormatDate(ToDate(v));
                    case SqlType.NVarChar:
                        if (v is DateTime) return FormatDate((DateTime)v);
                        if (v is bool) return (bool)v ? "1" : "0";
                        if (v is byte[]) return System.Text.Encoding.Unicode.GetString((byte[])v);
                        if (v is IFormattable) return ((IFormattable)v).ToString(null, CultureInfo.InvariantCulture);
                        return v.ToString();
                    case SqlType.VarBinary:
                        if (v is string) return System.Text.Encoding.Unicode.GetBytes((string)v);
                        return v;
                }
            }
            catch (FormatException) {
                throw new SqliteException(string.Format("Conversion failed when converting the value '{0}' to data type {1}.", v, t.ToString().ToLowerInvariant()));
            }
            return v;
        }

        public static DateTime ToDate(object v) {
            if (v is DateTime) return (DateTime)v;
            if (v is string) {
                DateTime d;
                string s = ((string)v).Trim();
                if (s.Length == 0) return new DateTime(1900, 1, 1);
                if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
                if (DateTime.TryParseExact(s, new[] { "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm:ss.fff" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
                throw new FormatException(s);
            }
            // SQL Server counts numbers as days from 1900-01-01.
            return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v));
        }
    }
}
