/*
 * Event body for a closed chat, carrying the text of its message attribute.
 */
using System.Xml.Serialization;

namespace Brivevan.Cs.Lib.ChatClient.Message.Event
{
    public class ChatClosed : ChatInstanceEvent
    {
        [XmlAttribute("message")]
        public string Message { get; set; }
    }
}
