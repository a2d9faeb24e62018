/*
 * Abstract base for event payloads, whose XmlInclude list tells XmlSerializer which derived types
 * Body may hold.
 */
using System.Xml.Serialization;

namespace Brivevan.Cs.Lib.ChatClient.Message.Event
{
    [XmlInclude(typeof (ChatInstanceEvent))]
    [XmlInclude(typeof (EndpointExpirationWarning))]
    [XmlInclude(typeof (EndpointExpired))]
    [XmlInclude(typeof (LoggedOut))]
    [XmlInclude(typeof (SendMessageFailed))]
    public abstract class ChatEventBody
    {
    }
}
