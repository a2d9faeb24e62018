/*
 * Base for events about one chat instance, adding the target and type attributes. Each XmlInclude
 * names a subtype the serializer may meet through this base.
 */
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Event
{
    [XmlInclude(typeof(ChatInviteAcceptedElsewhere))]
    [XmlInclude(typeof(ChatInvite))]
    [XmlInclude(typeof(MessageReceived))]
    [XmlInclude(typeof(ParticipantChanged))]
    [XmlInclude(typeof(ChatInstanceEvent))]
    [XmlInclude(typeof(ChatClosed))]
    [XmlInclude(typeof(OwnChatStateChanged))]
    public abstract class ChatInstanceEvent : ChatEventBody
    {
        [XmlAttribute("target")]
        public string Target { get; set; }

        [XmlAttribute("type")]
        public ChatType Type { get; set; }
    }
}
