/*
 * A StringConstructor whose RequireIndexOf gives up when a Wait returns false, throwing
 * TimeoutException. The base version loops whatever Wait returns.
 */
using System;
using System.Text;
using Brivevan.Common.Utilities.Threading;

namespace Brivevan.Common.Base.Sockets {
	public class StringConstructorExtended : StringConstructor {
		public StringConstructorExtended() : this(4096, new UTF8Encoding(false)) {}
		public StringConstructorExtended(Encoding encoding) : this(4096, encoding) {}
		public StringConstructorExtended(int initialSize) : this(initialSize, new UTF8Encoding(false)) {}
		/// <summary>
		/// Runs the base parameterless constructor first, then replaces buffer, encoder, lock and
		/// wait time with its own values.
		/// </summary>
		public StringConstructorExtended(int initialSize, Encoding encoding) {
			this.buffer = new byte[initialSize];
			this.encoder = encoding;
			this.bufferLock = new object();
			this.dataOffset = 0;
			this.dataLength = 0;
			this.millisecWait = -1;
		}
		public StringConstructorExtended(int initialSize, Encoding encoding, int millisecWait) {
			this.buffer = new byte[initialSize];
			this.encoder = encoding;
			this.bufferLock = new object();
			this.dataOffset = 0;
			this.dataLength = 0;
			this.millisecWait = millisecWait;
		}
		/// <summary>
		/// Returns the position relative to the start of live data, as the base version does.
		/// </summary>
		public override int RequireIndexOf(string s) {
			RequireNonDisposed();
			int pos = -1;
			ZyMonitor.Enter(bufferLock);
			try {
				for (pos = IndexOf(s); pos == -1; pos = IndexOf(s)) {
					if (!Wait(bufferLock)) {
						throw new TimeoutException();
					}
				}
			}
			finally {
				ZyMonitor.Exit(bufferLock);
			}
			return pos;
		}
	}
}
