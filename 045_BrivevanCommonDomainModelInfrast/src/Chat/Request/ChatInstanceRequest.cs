/*
 * Abstract base for requests aimed at one chat, adding target and type attributes that every
 * subclass inherits. Its XmlInclude list lets XmlSerializer recognise the five subclasses wherever
 * this base is the declared type.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Request
{
    using System;
    using System.Xml.Serialization;

    [XmlInclude(typeof(SendMessage))]
    [XmlInclude(typeof(SendChatInvite))]
    [XmlInclude(typeof(AcceptChatInvite))]
    [XmlInclude(typeof(CloseChat))]
    [XmlInclude(typeof(LeaveChat))]
    public abstract class ChatInstanceRequest : ChatRequestBody
    {
        [XmlAttribute("target")]
        public string Target
        {
            get;
            set;
        }

        [XmlAttribute("type")]
        public ChatType Type
        {
            get;
            set;
        }
    }
}
