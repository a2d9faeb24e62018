/*
 * Uses the same UTF-8 encoding and CRLF separator as the default options, but the factory pairs an
 * XMLStringConstructor with an XMLStringReader over that same buffer, and the reader is not given
 * the separator.
 */
using Brivevan.Cs.Lib.Data;
using System.Text;

namespace Brivevan.Cs.Lib.Net.Sockets
{
  public class XmlSocketOptions : ISocketOptions
  {
    public Encoding Encoding
    {
      get
      {
        return Encoding.UTF8;
      }
    }

    public string SocketLineSeperator
    {
      get
      {
        return "\r\n";
      }
    }

    public KeepAliveSettings KeepAliveSettings { get; set; }

    public void CreateMessagingBuffer(out StringConstructor messageBuffer, out SocketStringReader socketReader)
    {
      messageBuffer = new XMLStringConstructor(this.Encoding);
      socketReader = new XMLStringReader((XMLStringConstructor) messageBuffer);
    }
  }
}
