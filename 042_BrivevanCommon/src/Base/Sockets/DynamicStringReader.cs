/*
 * Reads lines and fixed-size chunks from a shared StringConstructor, blocking until the requested
 * data or the separator arrives.
 */
using System;
using Brivevan.Common;
using Brivevan.Common.Utilities.Threading;

namespace Brivevan.Common.Base.Sockets {
	public class DynamicStringReader : SocketStringReader {
		private StringConstructor stringconstructor;
		public DynamicStringReader(StringConstructor stringconstructor, string lineSeparator) : base(lineSeparator) {
			this.stringconstructor = stringconstructor;
		}
		public override string Read(int length) {
			return stringconstructor.Read(length);
		}
		/// <summary>
		/// Example: data "abc\r\nx" with "\r\n" gives endpos 3, so this returns "abc" and then
		/// reads 2 more bytes to drop the separator.
		/// </summary>
		protected override string Read(string endpoint) {
			if (string.IsNullOrEmpty(endpoint)) {
				return ("");
			}
			int endpos = stringconstructor.RequireIndexOf(endpoint);
			string ret = stringconstructor.Read(endpos);
			stringconstructor.Read(endpoint.Length);
			return ret;
		}
		/// <summary>
		/// Returns null instead of waiting when the separator is absent.
		/// </summary>
		protected override string ReadNoWait(string endpoint) {
			int endpos = stringconstructor.IndexOf(endpoint);
			string ret = null;
			if (endpos > -1) {
				ret = stringconstructor.Read(endpos);
				stringconstructor.Read(endpoint.Length);
			}
			return ret;
		}
	}
}
