using System.Text;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Net.Sockets
{
    /// <summary>
    /// UncontrolledSocket is a socket where the messages are sat together from the data stream.
    /// Meaning that when the socket sends messages 1,2,3,4 on the socket when receiving can
    /// be anything f.ex 1, 2,  3, 4 or 12, 3, 4 or 123, 4 or 1 23 4, and so on.
    /// Either the client or the server is in lock-step and does not continue to the next
    /// message before it has completly read the complet message. So a sendMessage 1, 2, 3 
    /// will result in a cycle, where the client/server sends message 1 and then waits for
    /// an entire message to be received. Then sends 2, and at last 3.
    /// </summary>
    public class UncontrolledSocketConnection : SocketConnection
    {
        /// <summary>
        /// Passes an empty line separator to the base; reading relies on the uncontrolled
        /// constructor and reader below.
        /// </summary>
        public UncontrolledSocketConnection(Encoding encoding, bool monitorConnection)
            : base("", encoding, monitorConnection)
        {
        }
        protected override StringConstructor CreateStringConstructor(Encoding enc)
        {
            return new StringConstructorUncontroled(enc);
        }
        protected override SocketStringReader CreateSocketStringReader(StringConstructor stringconstructor,
                                                                    string lineseperator)
        {
            // The cast holds only for the constructor made by CreateStringConstructor above.
            return new UncontroledStringReader((StringConstructorUncontroled)stringconstructor, lineseperator);
        }
        public override string ToString()
        {
            return "UncontrolledSocketConnection";
        }
    }
}
