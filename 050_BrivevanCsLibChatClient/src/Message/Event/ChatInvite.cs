/*
 * Invitation to a chat with toast text, though ToString shows only target and type and leaves the
 * toast text out.
 */
using System.Xml.Serialization;

namespace Brivevan.Cs.Lib.ChatClient.Message.Event
{
    public class ChatInvite : ChatInstanceEvent
    {
        [XmlAttribute("toast_message")]
        public string ToastMessage { get; set; }

        public override string ToString()
        {
            return string.Format("Target: {0}, Type: {1}", Target, Type);
        }
    }
}
