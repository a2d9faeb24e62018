using System.Text;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Net.Sockets
{
    /// <summary>
    /// A SocketConnection with a CRLF line separator whose buffer is a StringConstructorExtended
    /// built with the configured timeout.
    /// </summary>
    public class SocketConnectionExtended : SocketConnection
    {
        private int _stringConstructorTimeout;
        /// <summary>
        /// Initialize an instance of SocketConnectionExtended.
        /// </summary>
        public SocketConnectionExtended(Encoding encoding, bool monitorConnection, int stringConstructorTimeout)
            : base("\r\n", encoding, monitorConnection)
        {
            // The base constructor never calls CreateStringConstructor; ConnectToHost does. So
            // this field is set before it is needed.
            _stringConstructorTimeout = stringConstructorTimeout;
        }
        /// <summary>
        /// Create an instance of the string constructor implementation to be used by this class. This method
        /// overrides the base class implementation and creates an instance of StringConstructorExtended.
        /// </summary>
        protected override StringConstructor CreateStringConstructor(Encoding enc)
        {
            return new StringConstructorExtended(4096, enc, _stringConstructorTimeout);
        }
        /// <summary>
        /// Create an instance of the socket string reader implementation to be used by this 
        /// class. This method creates an instance of DynamicStringReader.
        /// </summary>
        protected override SocketStringReader CreateSocketStringReader(StringConstructor stringconstructor, string lineseperator)
        {
            // Uses the same reader type as the base class.
            return new DynamicStringReader(stringconstructor, lineseperator);
        }

        public override string ToString()
        {
            return "SocketConnectionExtended";
        }
    }
}
