/*
 * Socket settings: encoding, line separator, keep-alive settings, and a factory that yields a
 * paired message buffer and reader.
 */
using System.Text;

namespace Brivevan.Common.Base.Sockets {
	public interface ISocketOptions {
		Encoding Encoding { get; }
		string SocketLineSeperator { get; }
		KeepAliveSettings KeepAliveSettings { get; }
		void CreateMessagingBuffer(out StringConstructor messageBuffer, out SocketStringReader socketReader);
	}
}
