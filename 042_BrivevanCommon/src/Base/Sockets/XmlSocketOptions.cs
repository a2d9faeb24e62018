/*
 * Supplies UTF-8 socket options with an XML-aware messaging buffer: CreateMessagingBuffer builds
 * an XMLStringConstructor and an XMLStringReader over that same instance.
 */
namespace Brivevan.Common.Base.Sockets
{
    public class XmlSocketOptions
        : ISocketOptions
    {
        #region implementation of ISocketOptions

        public System.Text.Encoding Encoding => System.Text.Encoding.UTF8;

        public string SocketLineSeperator => "\r\n";

        public KeepAliveSettings KeepAliveSettings { get; set; } = new KeepAliveSettings();

        public void CreateMessagingBuffer(out StringConstructor messageBuffer, out SocketStringReader socketReader)
        {
            messageBuffer = new XMLStringConstructor(Encoding);
            // The reader takes no separator, so SocketLineSeperator is not used in building this
            // pair.
            socketReader = new XMLStringReader((XMLStringConstructor)messageBuffer);
        }

        #endregion
    }
}
