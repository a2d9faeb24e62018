using System;
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Event
{
    /// <summary>
    /// The chat invite is received when this user is invited to either join a group chat or a normal chat.
    /// The user either has to reply to the invite by using the accept chat command, another user joined the
    /// chat faster.
    /// </summary>
    public class ChatInvite : ChatInstanceEvent
    {
        /// <summary>
        /// The toast message text to use if toast notifications should be displayed to the user
        /// </summary>
        [XmlAttribute("toast_message")]
        public string ToastMessage { get; set; }

        /// <summary>
        /// Keeps log output short by listing only the identifying fields, not the toast text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Target: {0}, Type: {1}", Target, Type);
        }
    }
}
