/*
 * A chat message that records an owner, can copy itself, and marks only plain chat messages for
 * database logging.
 */
using System;
using Brivevan.Common.Domain.Model.Infrastructure.Chat;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Response;

namespace Brivevan.Common.Chat.Interface.Entities
{
    public class ChatMessage : Message
    {
        public string Owner { get; set; }
        public bool ShouldLogToDatabase => Type == ChatType.ChatMessage;

        /// <summary>
        /// Builds a new instance with the owner and each message property set below.
        /// </summary>
        public ChatMessage Clone()
        {
            return new ChatMessage
            {
                Owner = Owner,
                Target = Target,
                Sender = Sender,
                SenderDisplayName = SenderDisplayName,
                Text = Text,
                Timestamp = Timestamp,
                Type = Type
            };
        }
    }
}
