using System.Text;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Net.Sockets
{
    /// <summary>
    /// Supplies encoding, line separator and a matched buffer and reader pair for each client
    /// connection.
    /// </summary>
    public interface ISocketOptions
    {
        Encoding Encoding { get; }
        string SocketLineSeperator { get; }
        KeepAliveSettings KeepAliveSettings { get; }
        /// <summary>
        /// Creates a streamreader. 
        /// </summary>
        /// <returns>The message buffer.</returns>
        /// <param name="messageBuffer">Message buffer.</param>
        /// <param name="socketReader">Socket reader.</param>
        void CreateMessagingBuffer(out StringConstructor messageBuffer,out SocketStringReader socketReader);
    }
}
