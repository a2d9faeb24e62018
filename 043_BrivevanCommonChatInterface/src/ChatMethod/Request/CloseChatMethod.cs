/*
 * Closes a chat for the requesting user. ValidateBody requires a non-empty Target and a Type other
 * than None. Function passes user, target and type to the manager's CloseChat and returns no
 * response body.
 */
using System;
using Brivevan.Common.Base.Sockets;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Request;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Response;

namespace Brivevan.Common.Chat.Interface.ChatMethod.Request
{
    public class CloseChatMethod : BaseChatRequestMethod
    {
        private readonly CloseChat _body;

        public override string Name => "close chat";

        public CloseChatMethod(ClientSocketConnection clientSocketConnection, string user, CloseChat body) : base(clientSocketConnection, user, body)
        {
            _body = body;
        }

        public override Func<BaseChatManager, ChatResponseBody> Function => x =>
        {
            x.CloseChat(User, _body.Target, _body.Type);
            return null;
        };

        public override void ValidateBody()
        {
            ValidateChatInstanceRequest(_body);
        }
    }
}
