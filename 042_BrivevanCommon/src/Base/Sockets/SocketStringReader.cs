/*
 * Base for the readers. ReadLine and ReadLineNoWait pass the separator given at construction to
 * the subclass's Read(string) or ReadNoWait, so each subclass implements only how to find and
 * consume one endpoint.
 */
using Brivevan.Common;
using Brivevan.Common.Utilities.Threading;

namespace Brivevan.Common.Base.Sockets {
	public abstract class SocketStringReader : ISocketStringReader {
		private string lineSeparator;
		public abstract string Read(int length);

		protected abstract string ReadNoWait(string lineSeperator);

		protected abstract string Read(string endpoint);

		protected SocketStringReader(string lineSeparator) {
			this.lineSeparator = lineSeparator;
		}
		public string ReadLine() {
			return Read(lineSeparator);
		}
		public string ReadLineNoWait() {
			return ReadNoWait(lineSeparator);
		}
	}
}
