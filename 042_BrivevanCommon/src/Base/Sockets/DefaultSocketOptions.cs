/*
 * Supplies UTF-8, CRLF-delimited socket options; CreateMessagingBuffer builds a fresh buffer and a
 * reader bound to that same buffer.
 */
using System.Text;

namespace Brivevan.Common.Base.Sockets
{
	public class DefaultSocketOptions
		: ISocketOptions
	{
		#region implementation of ISocketOptions

		public Encoding Encoding => Encoding.UTF8;

		public string SocketLineSeperator => "\r\n";

		public KeepAliveSettings KeepAliveSettings { get; set; } = new KeepAliveSettings();

		public void CreateMessagingBuffer(out StringConstructor messageBuffer, out SocketStringReader socketReader)
		{
			messageBuffer = new StringConstructorUncontroled(Encoding);
			// The cast cannot fail, since messageBuffer was assigned a
			// StringConstructorUncontroled just above.
			socketReader = new UncontroledStringReader((StringConstructorUncontroled)messageBuffer, SocketLineSeperator);
		}

		#endregion
	}
}
