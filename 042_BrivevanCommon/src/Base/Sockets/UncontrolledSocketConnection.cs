/*
 * Overrides SocketConnection's two factory methods to pair a StringConstructorUncontroled buffer
 * with an UncontroledStringReader over it. The cast in CreateSocketStringReader expects the object
 * built by CreateStringConstructor.
 */
using System.Text;

namespace Brivevan.Common.Base.Sockets {
	public class UncontrolledSocketConnection : SocketConnection {
		public UncontrolledSocketConnection(Encoding encoding, bool monitorConnection) : base("", encoding, monitorConnection) {}
		
		protected override StringConstructor CreateStringConstructor(Encoding enc) {
			return new StringConstructorUncontroled(enc);
		}

		protected override SocketStringReader CreateSocketStringReader(StringConstructor stringconstructor, string lineseperator) {
			return new UncontroledStringReader((StringConstructorUncontroled)stringconstructor, lineseperator);
		}

		public override string ToString() {
			return ("UncontrolledSocketConnection");
		}
	}
}
