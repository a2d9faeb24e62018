/*
 * Specializes SocketConnection with a fixed CRLF line separator and overrides its factory methods
 * so it uses a StringConstructorExtended and a DynamicStringReader.
 */
using System.Text;

namespace Brivevan.Common.Base.Sockets
{
    public class SocketConnectionExtended
        : SocketConnection
    {
        /// <summary>
        /// Kept by the constructor because CreateStringConstructor receives only the encoding, yet
        /// must still pass this timeout on.
        /// </summary>
        private int _stringConstructorTimeout;

        public SocketConnectionExtended(Encoding encoding, bool monitorConnection, int stringConstructorTimeout)
            : base("\r\n", encoding, monitorConnection)
        {
            _stringConstructorTimeout = stringConstructorTimeout;
        }

        protected override StringConstructor CreateStringConstructor(Encoding enc)
        {
            return new StringConstructorExtended(4096, enc, _stringConstructorTimeout);
        }

        protected override SocketStringReader CreateSocketStringReader(StringConstructor stringconstructor, string lineseperator)
        {
            return new DynamicStringReader(stringconstructor, lineseperator);
        }

        public override string ToString()
        {
            return "SocketConnectionExtended";
        }
    }
}
