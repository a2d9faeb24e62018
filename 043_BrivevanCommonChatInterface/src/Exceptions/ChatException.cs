/*
 * An exception that carries a ChatError code alongside its message text; the code is fixed at
 * construction and read through the public Error field.
 */
using System;
using Brivevan.Common.Domain.Model.Infrastructure.Chat;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Event;

namespace Brivevan.Common.Chat.Interface.Exceptions
{
    public class ChatException : Exception
    {
        public readonly ChatError Error;

        public ChatException(string message, ChatError error) : base(message)
        {
            Error = error;
        }
    }
}
