/*
 * Supplies fixed options: UTF-8 text, a CRLF line separator, a settable KeepAliveSettings, and a
 * factory that builds a message buffer with a line reader over it.
 */
using Brivevan.Cs.Lib.Data;
using System.Text;

namespace Brivevan.Cs.Lib.Net.Sockets
{
  public class DefaultSocketOptions : ISocketOptions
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
      messageBuffer = new StringConstructorUncontroled(this.Encoding);
      // The reader wraps the same instance just stored in messageBuffer, so this cast always
      // succeeds.
      socketReader = new UncontroledStringReader((StringConstructorUncontroled) messageBuffer, this.SocketLineSeperator);
    }
  }
}
