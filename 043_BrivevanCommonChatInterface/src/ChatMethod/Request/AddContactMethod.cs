/*
 * Adds a contact for the requesting user through the manager's AddContact. The call passes the
 * target, its display name and group, and returns no response body.
 */
using System;
using Brivevan.Common.Base.Sockets;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Request;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Response;

namespace Brivevan.Common.Chat.Interface.ChatMethod.Request
{
    public class AddContactMethod : BaseChatRequestMethod
    {
        private readonly AddContact _body;

        public override string Name => "add contact";

        public AddContactMethod(ClientSocketConnection clientSocketConnection, string user, AddContact body) : base(clientSocketConnection, user, body)
        {
            _body = body;
        }

        public override Func<BaseChatManager, ChatResponseBody> Function => x =>
        {
            x.AddContact(User, _body.Target, _body.TargetDisplayName, _body.Group);
            return null;
        };

        /// <summary>
        /// Only Target is required; TargetDisplayName and Group are passed through even when null
        /// or empty.
        /// </summary>
        public override void ValidateBody()
        {
            ValidateValueOrThrowException(() => _body.Target);
        }
    }
}
