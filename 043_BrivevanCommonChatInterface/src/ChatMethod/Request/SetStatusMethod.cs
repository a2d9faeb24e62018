/*
 * Sets the user's presence. ValidateBody rejects Availability.None. Function passes the
 * availability as its enum name string together with the optional status message to the manager.
 */
using System;
using Brivevan.Common.Base.Sockets;
using Brivevan.Common.Domain.Model.Infrastructure.Chat;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Request;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Response;

namespace Brivevan.Common.Chat.Interface.ChatMethod.Request
{
    public class SetStatusMethod : BaseChatRequestMethod
    {
        private readonly SetStatus _body;

        public override string Name => "set status";

        public SetStatusMethod(ClientSocketConnection clientSocketConnection, string user, SetStatus body) : base(clientSocketConnection, user, body)
        {
            _body = body;
        }

        public override Func<BaseChatManager, ChatResponseBody> Function => x =>
        {
            // ToString gives the enum member's name, for example a value named Away becomes
            // "Away".
            x.SetStatus(User, _body.Availability.ToString(), _body.Message);
            return null;
        };

        public override void ValidateBody()
        {
            ValidateValueOrThrowException(() => _body.Availability, x => x != Availability.None);
        }
    }
}
