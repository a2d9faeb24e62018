/*
 * Serves reads from a fixed in-memory string and consumes it from the front. Lengths and positions
 * here count characters, and the default separator is \r\n.
 */
using System;
using Brivevan.Common;
using Brivevan.Common.Utilities.Threading;

namespace Brivevan.Common.Base.Sockets {
	public class StaticStringReader : SocketStringReader {
		private string content;
		public StaticStringReader(string content) : base("\r\n") {
			this.content = content;
		}
		public StaticStringReader(string content, string lineSeperator) : base(lineSeperator) {
			this.content = content;
		}
		/// <summary>
		/// Clamps to what remains: content "hello" with Read(10) returns "hello" and leaves "".
		/// </summary>
		public override string Read(int length) {
			if (content.Length > 0) {
				length = Math.Min(length, content.Length);
				string ret = content.Substring(0, length);
				content = content.Substring(length);
				return ret;
			}
			return "";
		}
		protected override string Read(string endpoint) {
			return ReadNoWait(endpoint);
		}
		/// <summary>
		/// When the endpoint is missing, returns "" and leaves the content unchanged. Read(string)
		/// uses this method too, so it never waits.
		/// </summary>
		protected override string ReadNoWait(string endpoint) {
			int pos = content.IndexOf(endpoint);
			string ret = "";
			if (pos > -1) {
				ret = content.Substring(0, pos);
				content = content.Substring(pos + endpoint.Length);
			}
			return ret;
		}
	}
}
