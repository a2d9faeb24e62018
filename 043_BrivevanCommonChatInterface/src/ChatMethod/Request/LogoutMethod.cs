/*
 * Logs a user out by passing the client connection and user to the manager's Logout, with no
 * response body.
 */
using System;
using Brivevan.Common.Base.Sockets;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Request;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Response;

namespace Brivevan.Common.Chat.Interface.ChatMethod.Request
{
    public class LogoutMethod : BaseChatRequestMethod
    {
        public override string Name => "logout";

        /// <summary>
        /// The Logout body is given to the base for logging but not stored, because Function needs
        /// only the user and connection.
        /// </summary>
        public LogoutMethod(ClientSocketConnection clientSocketConnection, string user, Logout body) : base(clientSocketConnection, user, body)
        {
        }

        public override Func<BaseChatManager, ChatResponseBody> Function => x =>
        {
            x.Logout(ClientSocketConnection, User);
            return null;
        };

        public override void ValidateBody()
        {
        }
    }
}
