/*
 * Base for chat event methods; it exposes the body typed as ChatEventBody while also passing it to
 * BaseChatMethod for logging.
 */
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Event;

namespace Brivevan.Common.Chat.Interface.ChatMethod.Event
{
    public abstract class BaseChatEventMethod : BaseChatMethod
    {
        public readonly ChatEventBody Body;

        protected BaseChatEventMethod(string user, ChatEventBody body) : base(user, body)
        {
            Body = body;
        }
    }
}
