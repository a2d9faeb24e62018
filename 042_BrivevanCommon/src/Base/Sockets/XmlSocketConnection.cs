/*
 * Overrides SocketConnection's factory methods so that incoming bytes go into an
 * XMLStringConstructor and are read through an XMLStringReader.
 */
using System.Text;

namespace Brivevan.Common.Base.Sockets {
	public class XmlSocketConnection : SocketConnection {
		private static readonly NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

		public XmlSocketConnection(Encoding encoding, bool monitorConnection) : base("", encoding, monitorConnection) {
			Name = "XmlSocketConnection";
		}
		protected override StringConstructor CreateStringConstructor(Encoding enc) {
			return new XMLStringConstructor(enc);
		}

		protected override SocketStringReader CreateSocketStringReader(StringConstructor stringconstructor, string lineseperator) {
			return new XMLStringReader((XMLStringConstructor)stringconstructor);
		}

		/// <summary>
		/// Trace-logs the first length bytes of the inherited receiveBuffer, decoded with the
		/// connection's Encoding.
		/// </summary>
		protected override void LogReceived(int length) {
			_logger.Trace(string.Format("Data Received ({0}): {1}", length, Encoding.GetString(receiveBuffer, 0, length)));
		}
	}
}
