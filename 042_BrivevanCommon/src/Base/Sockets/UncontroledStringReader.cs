/*
 * Line reader over StringConstructorUncontroled that does not block. On incomplete data the
 * constructor rewinds and throws DataNotReadyException, so the caller retries later. After a full
 * message, the caller calls RemoveReadContent to drop what was read.
 */
using System;
using Brivevan.Common;
using Brivevan.Common.Utilities.Threading;

namespace Brivevan.Common.Base.Sockets {
	public class UncontroledStringReader : SocketStringReader {
		private StringConstructorUncontroled stringconstructor;
		public UncontroledStringReader(StringConstructorUncontroled stringconstructor, string lineSeperator) : base(lineSeperator) {
			this.stringconstructor = stringconstructor;
		}
		public override string Read(int length) {
			return stringconstructor.Read(length);
		}
		/// <summary>
		/// endpos is relative to the read cursor, so Read(endpos) yields the line and the next read
		/// steps over the separator. Nothing is removed until RemoveReadContent.
		/// </summary>
		protected override string Read(string endpoint) {
			int endpos = stringconstructor.RequireIndexOf(endpoint);
			string ret = stringconstructor.Read(endpos);
			stringconstructor.Read(endpoint.Length);
			return ret;
		}
		protected override string ReadNoWait(string endpoint) {
			int endpos = stringconstructor.IndexOf(endpoint);
			string ret = null;
			if (endpos > -1) {
				ret = stringconstructor.Read(endpos);
				stringconstructor.Read(endpoint.Length);
			}
			return ret;
		}
		public void RemoveReadContent() {
			stringconstructor.RemoveReadContent();
		}
		public bool MoreData() {
			return stringconstructor.MoreDataAvailable();
		}
	}
}
