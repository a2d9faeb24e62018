/*
 * Event payload pairing a log message with its LogSeverity, both fixed at construction and
 * read-only.
 */
using System;

namespace Brivevan.Jaldera.TunnelLib {
	public class LogEventArgs : EventArgs {

		private String msg;
		private LogSeverity severity;

		public LogEventArgs ( String s, LogSeverity severity )
			: base ( ) {
			msg = s;
			this.severity = severity;
		}
		public String Message { get { return msg; } }
		public LogSeverity Severity { get { return severity; } }
	}
}
