/*
 * Base for client-sent chat requests, keeping the socket connection they arrived on. Each subclass
 * supplies ValidateBody for required fields and a Function that performs the action on a
 * BaseChatManager. That Function returns a response body or null.
 */
using Brivevan.Common.Base.Sockets;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Request;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Response;

namespace Brivevan.Common.Chat.Interface.ChatMethod.Request
{
    public abstract class BaseChatRequestMethod : BaseChatMethod
    {
        /// <summary>
        /// Stored for requests whose manager calls need the connection itself, as login and logout
        /// do.
        /// </summary>
        protected readonly ClientSocketConnection ClientSocketConnection;

        public abstract System.Func<BaseChatManager, ChatResponseBody> Function { get; }

        public abstract void ValidateBody();

        protected BaseChatRequestMethod(ClientSocketConnection clientSocketConnection, string user, ChatRequestBody body) : base(user, body)
        {
            ClientSocketConnection = clientSocketConnection;
        }
    }
}
