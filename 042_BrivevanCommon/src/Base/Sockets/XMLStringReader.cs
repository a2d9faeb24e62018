/*
 * Gives XMLStringConstructor the reader interface. Every read method ignores its argument and
 * returns the next whole XML element, blocking until one is complete.
 */
using Brivevan.Common;
using Brivevan.Common.Utilities.Threading;

namespace Brivevan.Common.Base.Sockets {
	public class XMLStringReader : SocketStringReader {
		private XMLStringConstructor stringconstructor;
		public XMLStringReader(XMLStringConstructor stringconstructor) : base("") {
			this.stringconstructor = stringconstructor;
		}
		public string Read() {
			return stringconstructor.Read();
		}
		public override string Read(int length) {
			return Read();
		}
		protected override string Read(string endpoint) {
			return Read();
		}
		protected override string ReadNoWait(string endpoint) {
			return Read();
		}
	}
}
