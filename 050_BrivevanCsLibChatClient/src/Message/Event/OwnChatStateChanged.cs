/*
 * Reports this user's own state change within one chat.
 */
using System.Xml.Serialization;

namespace Brivevan.Cs.Lib.ChatClient.Message.Event
{
    public class OwnChatStateChanged : ChatInstanceEvent
    {
        [XmlAttribute("user_chat_state")]
        public UserChatState UserChatState { get; set; }
    }
}
