using System;

namespace Brivevan.Common.Domain.Model.Infrastructure.UnifiedCommunicationProvider.Datatypes
{
    /// <summary>
    /// The <see cref="LogEventArgs"/> class provides information about a log event.
    /// </summary>
    public class LogEventArgs : EventArgs
    {
        /// <summary>
        /// Denotes the various levels of severity that a <see cref="LogEventArgs"/> can have.
        /// </summary>
        public enum LogSeverity
        {
            /// <summary>
            /// Fatal exception. Cannot continue.
            /// </summary>
            Fatal = 0,
            /// <summary>
            /// Some kind of error occurred. Probably not critical but should be looked into.
            /// </summary>
            Error = 1,
            /// <summary>
            /// Something happened that was unexpected but could be ok.
            /// </summary>
            Warning = 2,
            /// <summary>
            /// Something useful the the developer might be interested in seeing, good value in some cases.
            /// </summary>
            Info = 3,
            /// <summary>
            /// Only to be used for local debugging.
            /// </summary>
            Trace = 4
        }

        /// <summary>
        /// The severity level of the log event.
        /// </summary>
        public LogSeverity Severity { get; private set; }

        /// <summary>
        /// A text message describing what happened.
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// Optional source location of the event; it may be left unset.
        /// </summary>
        public string Filename { get; set; }

        public string Function { get; set; }

        public int? LineNumber { get; set; }

        /// <summary>
        /// Instantiates a new <see cref="LogEventArgs"/>.
        /// </summary>
        /// <param name="severity">The severity level of the log event.</param>
        /// <param name="message">A text message describing what happened.</param>
        /// <exception cref="ArgumentNullException">Thrown when <paramref name="message"/> is null.</exception>
        public LogEventArgs(LogSeverity severity, string message)
        {
            // Only the message is checked; severity is taken as given.
            Severity = severity;
            Message = message ?? throw new ArgumentNullException("message");
        }
    }
}
