/*
 * Exception that carries the service's ChatError code alongside the message, so callers can branch
 * on the error.
 */
using System;
using Brivevan.Cs.Lib.ChatClient.Message;

namespace Brivevan.Cs.Lib.ChatClient.Exceptions
{
    public class ChatException : Exception
    {
        public readonly ChatError Error;

        public ChatException(string message, ChatError error)
            : base(message)
        {
            Error = error;
        }
    }
}
