/*
 * Sends a chat message and returns whatever response body the manager's SendMessage produces,
 * unlike most requests, which return null. The message Text is listed as hidden, so LogString
 * shows "[hidden]" instead of the content.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Brivevan.Common.Base.Sockets;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Request;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Response;
using Brivevan.Common.Utilities.Reflection;

namespace Brivevan.Common.Chat.Interface.ChatMethod.Request
{
    public class SendMessageMethod : BaseChatRequestMethod
    {
        private readonly SendMessage _body;

        /// <summary>
        /// Static list shared by all instances; it holds the SendMessage.Text PropertyInfo matched
        /// by LogString.
        /// </summary>
        private static readonly List<PropertyInfo> HiddenPropertiesPrivate = new List<PropertyInfo>
        {
            PropertyUtilities<SendMessage>.GetProperty(x => x.Text)
        };

        protected override List<PropertyInfo> HiddenProperties => HiddenPropertiesPrivate;

        public override string Name => "send message";

        public SendMessageMethod(ClientSocketConnection clientSocketConnection, string user, SendMessage body) : base(clientSocketConnection, user, body)
        {
            _body = body;
        }

        public override Func<BaseChatManager, ChatResponseBody> Function => x =>
        {
            return x.SendMessage(User, _body.Target, _body.Type, _body.Text);
        };

        /// <summary>
        /// Target is checked before Text, and Type is not checked here, so ChatType.None reaches
        /// the manager unchanged.
        /// </summary>
        public override void ValidateBody()
        {
            ValidateValueOrThrowException(() => _body.Target);
            ValidateValueOrThrowException(() => _body.Text);
        }
    }
}
