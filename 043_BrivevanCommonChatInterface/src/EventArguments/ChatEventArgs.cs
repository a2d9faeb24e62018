/*
 * Event arguments that carry one typed chat event body to subscribers.
 */
using System;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Event;

namespace Brivevan.Common.Chat.Interface.EventArguments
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
