/*
 * Accepts a chat invite. ValidateBody requires a non-empty Target and a Type other than None.
 * Function then calls AcceptChatInvite on the manager with the requesting user, target and type.
 */
using System;
using Brivevan.Common.Base.Sockets;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Request;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Response;

namespace Brivevan.Common.Chat.Interface.ChatMethod.Request
{
    public class AcceptChatInviteMethod : BaseChatRequestMethod
    {
        private readonly AcceptChatInvite _body;

        public override string Name => "accept chat invite";

        public AcceptChatInviteMethod(ClientSocketConnection clientSocketConnection, string user, AcceptChatInvite body) : base(clientSocketConnection, user, body)
        {
            _body = body;
        }

        public override Func<BaseChatManager, ChatResponseBody> Function => x =>
        {
            x.AcceptChatInvite(User, _body.Target, _body.Type);
            // The accept call has no result, so no response body is returned.
            return null;
        };

        public override void ValidateBody()
        {
            ValidateChatInstanceRequest(_body);
        }
    }
}
