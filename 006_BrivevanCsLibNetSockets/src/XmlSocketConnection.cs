/*
 * Makes a SocketConnection that collects incoming text in an XMLStringConstructor and reads it
 * through an XMLStringReader, passing an empty line separator to the base.
 */
using System.Text;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Net.Sockets
{
    public class XmlSocketConnection : SocketConnection
    {
        public XmlSocketConnection(Encoding encoding, bool monitorConnection)
            : base("", encoding, monitorConnection)
        {
        }
        protected override StringConstructor CreateStringConstructor(Encoding enc)
        {
            return new XMLStringConstructor(enc);
        }
        protected override SocketStringReader CreateSocketStringReader(StringConstructor stringconstructor,
                                                                    string lineseperator)
        {
            // The cast assumes the constructor is the XMLStringConstructor that
            // CreateStringConstructor returns here. The separator argument is dropped because
            // XMLStringReader takes none.
            return new XMLStringReader((XMLStringConstructor)stringconstructor);
        }
        public override string ToString()
        {
            return "XmlSocketConnection";
        }
    }
}
