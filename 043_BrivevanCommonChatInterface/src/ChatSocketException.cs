using System;
using Brivevan.Common.Domain.Model.Infrastructure.Chat;

namespace Brivevan.Common.Chat.Interface
{
    /// <summary>
    /// A failed chat request; Error goes back to the client in the chat_response.
    /// </summary>
    public class ChatSocketException : Exception
    {
        public readonly ChatError Error;

        public ChatSocketException(string message, ChatError error) : base(message)
        {
            Error = error;
        }

        public ChatSocketException(string message, ChatError error, Exception innerException) : base(message, innerException)
        {
            Error = error;
        }
    }
}
