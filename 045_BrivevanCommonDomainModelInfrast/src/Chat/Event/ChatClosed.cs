using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Event
{
    /// <summary>
    /// The chat-instance has been closed / terminated.
    /// </summary>
    public class ChatClosed : ChatInstanceEvent
    {
        /// <summary>
        /// An optional message why the instance was closed.
        /// </summary>
        [XmlAttribute("message")]
        public string Message { get; set; }
    }
}
