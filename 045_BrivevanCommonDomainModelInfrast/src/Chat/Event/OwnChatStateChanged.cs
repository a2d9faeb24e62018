using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Event
{
    /// <summary>
    /// Reports a change of this user's own state in the chat instance, for example joining or
    /// leaving.
    /// </summary>
    public class OwnChatStateChanged : ChatInstanceEvent
    {
        /// <summary>
        /// The new user-chat-state for the user
        /// </summary>
        [XmlAttribute("user_chat_state")]
        public UserChatState UserChatState { get; set; }
    }
}
