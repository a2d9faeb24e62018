/*
 * Returns the requesting user's messages since the body's LastUpdate. Function wraps the result of
 * the manager's ReadMessages in a Messages response.
 */
using System;
using System.Linq;
using Brivevan.Common.Base.Sockets;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Request;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Response;

namespace Brivevan.Common.Chat.Interface.ChatMethod.Request
{
    public class ReadMessagesMethod : BaseChatRequestMethod
    {
        private readonly ReadMessages _body;

        public override string Name => "read messages";

        public ReadMessagesMethod(ClientSocketConnection clientSocketConnection, string user, ReadMessages body) : base(clientSocketConnection, user, body)
        {
            _body = body;
        }

        public override Func<BaseChatManager, ChatResponseBody> Function => x =>
        {
            return new Messages
            {
                MessageList = x.ReadMessages(User, _body.LastUpdate).OfType<Message>().ToList()
            };
        };

        public override void ValidateBody()
        {
        }
    }
}
