/*
 * Wraps a deserialized chat event body so handlers receive it with its concrete type.
 */
using System;
using Brivevan.Cs.Lib.ChatClient.Message.Event;

namespace Brivevan.Cs.Lib.ChatClient.EventArguments
{
    public class ChatEventArgs<T> : EventArgs where T : ChatEventBody
    {
        public readonly T Body;

        public ChatEventArgs(T body)
        {
            Body = body;
        }
    }
}
