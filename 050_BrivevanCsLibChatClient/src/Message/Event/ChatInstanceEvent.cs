/*
 * Base for events tied to one chat, adding the target attribute and the chat type, while its
 * XmlInclude list registers the per-chat event types with XmlSerializer.
 */
using System.Xml.Serialization;

namespace Brivevan.Cs.Lib.ChatClient.Message.Event
{
    [XmlInclude(typeof (ChatClosed))]
    [XmlInclude(typeof (ChatInstanceEvent))]
    [XmlInclude(typeof (ChatInvite))]
    [XmlInclude(typeof (ChatInviteAcceptedElsewhere))]
    [XmlInclude(typeof (MessageReceived))]
    [XmlInclude(typeof (OwnChatStateChanged))]
    [XmlInclude(typeof (ParticipantChanged))]
    public abstract class ChatInstanceEvent : ChatEventBody
    {
        [XmlAttribute("target")]
        public string Target { get; set; }
        [XmlAttribute("type")]
        public ChatType Type { get; set; }
    }
}
