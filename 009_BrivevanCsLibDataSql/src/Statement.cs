/*
 * Wraps SQL statement text as a value type and supplies quote escaping for string literals.
 */
using System;
using System.Text;

namespace Brivevan.Cs.Lib.Data.Sql {
    public struct Statement {

        private string value;

        public static string Escape(string s) {
            if (string.IsNullOrEmpty(s)) {
                return "";
            }
            // Collapses already doubled quotes first, so escaping twice gives the same result:
            // both "it's" and "it''s" become "it''s".
            return s.Replace("''", "'").Replace("'", "''");
        }

        public static Statement Empty { get => empty; }

        /// <summary>
        /// Also true for default(Statement), whose text is null.
        /// </summary>
        public bool IsEmpty { get => string.IsNullOrEmpty(value); }

        public string Value { get => value; }

        public Statement(string value) {
            this.value = value;
        }

        public Statement(StringBuilder sb) {
            value = sb.ToString();
        }

        public override int GetHashCode() => this.value.GetHashCode();

        /// <summary>
        /// Matches either another Statement or a plain string holding the same text; any other type
        /// is unequal.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj is Statement) {
                return value.Equals(((Statement)obj).value);
            }
            else if (obj is string) {
                return value.Equals(obj);
            }
            return false;
        }

        public override string ToString() => value.ToString();

        private static Statement empty = new Statement("");

    }

}
