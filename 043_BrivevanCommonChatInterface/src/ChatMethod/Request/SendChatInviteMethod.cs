/*
 * Sends a chat invite. It requires a non-empty Target, a Type other than None and a non-empty
 * InviteUser, in that order, so the first missing one names the error. Function forwards all of
 * them with the user to the manager.
 */
using System;
using Brivevan.Common.Base.Sockets;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Request;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Response;

namespace Brivevan.Common.Chat.Interface.ChatMethod.Request
{
    public class SendChatInviteMethod : BaseChatRequestMethod
    {
        private readonly SendChatInvite _body;

        public override string Name => "send chat invite";

        public SendChatInviteMethod(ClientSocketConnection clientSocketConnection, string user, SendChatInvite sendInvite) : base(clientSocketConnection, user, sendInvite)
        {
            _body = sendInvite;
        }

        public override Func<BaseChatManager, ChatResponseBody> Function => x =>
        {
            x.SendChatInvite(User, _body.Target, _body.Type, _body.InviteUser);
            return null;
        };

        public override void ValidateBody()
        {
            ValidateChatInstanceRequest(_body);
            ValidateValueOrThrowException(() => _body.InviteUser);
        }
    }
}
