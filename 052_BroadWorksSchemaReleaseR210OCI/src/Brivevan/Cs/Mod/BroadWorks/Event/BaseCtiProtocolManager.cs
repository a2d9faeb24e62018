/*
 * Base for parsers that turn socket text into BWCTI messages, with a helper that picks the
 * encoding named on an XML reader's current node.
 */
using System.Text;
using System.Xml;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Lib.Xml;

namespace Brivevan.Cs.Mod.BroadWorks.Event
{
    public abstract class BaseCtiProtocolManager
    {
        public abstract BaseBwctiMessage ParseMessage(SocketStringReader reader, string channelDisplayName);

        protected Encoding GetXmlDeclarationEncoding(XmlReader xr, Encoding defaultEncoding)
        {
            string encodingAttribute = xr.GetAttribute("encoding");
            // Missing, empty or unknown names fall back to defaultEncoding; the exception
            // GetEncoding throws for an unknown name is caught here.
            if (!string.IsNullOrEmpty(encodingAttribute))
            {
                try
                {
                    return Encoding.GetEncoding(encodingAttribute);
                }
                catch
                {
                }
            }
            return defaultEncoding;
        }
    }
}
