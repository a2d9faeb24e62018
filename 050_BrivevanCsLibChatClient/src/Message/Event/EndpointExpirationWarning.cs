/*
 * Warns that the endpoint will expire after the given number of milliseconds.
 */
using System.Xml.Serialization;

namespace Brivevan.Cs.Lib.ChatClient.Message.Event
{
    public class EndpointExpirationWarning : ChatEventBody
    {
        [XmlAttribute("expires_in_ms")]
        public long ExpiresInMs { get; set; }
    }
}
