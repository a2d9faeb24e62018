/*
 * Removes a contact by passing the user and a required non-empty Target to the manager's
 * RemoveContact. It returns no response body.
 */
using System;
using Brivevan.Common.Base.Sockets;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Request;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Response;

namespace Brivevan.Common.Chat.Interface.ChatMethod.Request
{
    public class RemoveContactMethod : BaseChatRequestMethod
    {
        private readonly RemoveContact _body;

        public override string Name => "remove contact";

        public RemoveContactMethod(ClientSocketConnection clientSocketConnection, string user, RemoveContact body) : base(clientSocketConnection, user, body)
        {
            _body = body;
        }

        public override Func<BaseChatManager, ChatResponseBody> Function => x =>
        {
            x.RemoveContact(User, _body.Target);
            return null;
        };

        public override void ValidateBody()
        {
            ValidateValueOrThrowException(() => _body.Target);
        }
    }
}
