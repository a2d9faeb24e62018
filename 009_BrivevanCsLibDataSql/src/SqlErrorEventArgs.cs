/*
 * Event data for a SQL error: a numeric hash, a message and an exception. Both constructors
 * replace a null exception with an empty Exception, so Exception is non-null on every constructed
 * instance, including the shared Empty one.
 */
using System;

namespace Brivevan.Cs.Lib.Data.Sql {
    public class SqlErrorEventArgs : EventArgs {

        public static readonly SqlErrorEventArgs Empty = new SqlErrorEventArgs(0, string.Empty);

        public readonly int Hash;

        private string message;
        private Exception exception;

        public string Message { get => message; }
        public Exception Exception { get => exception; }

        /// <summary>
        /// Reference comparison, so only the shared Empty instance counts; a new instance built
        /// with hash 0 and an empty message is not empty.
        /// </summary>
        public bool IsEmpty { get => this == Empty; }

        public SqlErrorEventArgs(int hash, string message) : this(hash, message, new Exception("")) { }

        public SqlErrorEventArgs(int hash, string message, Exception exception) {
            Hash = hash;
            this.message = message;
            if (exception != null) {
                this.exception = exception;
            }
            else {
                this.exception = new Exception("");
            }
        }

        public override string ToString() {
            if (exception != null) {
                // Puts the message, then the hash in parentheses, a CRLF and the exception's
                // message, e.g. "timeout (42)" on the first line.
                return string.Format("{0} ({2})\r\n{1}", message, exception.Message, Hash);
            }
            return message;
        }

    }

}
