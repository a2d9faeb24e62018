/*
 * Logs a user in. Function hands the client connection, user, password and resource to the
 * manager's Login and returns no response body. The password property is listed as hidden, so
 * LogString prints it as "[hidden]".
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
    public class LoginMethod : BaseChatRequestMethod
    {
        private readonly Login _body;

        public override string Name => "login";

        /// <summary>
        /// Static, so one list built once is shared by every LoginMethod. It matches the
        /// Login.Password PropertyInfo that LogString compares against.
        /// </summary>
        private static readonly List<PropertyInfo> HiddenPropertiesPrivate = new List<PropertyInfo>
        {
            PropertyUtilities<Login>.GetProperty(x => x.Password)
        };

        protected override List<PropertyInfo> HiddenProperties => HiddenPropertiesPrivate;

        public LoginMethod(ClientSocketConnection clientSocketConnection, string user, Login body) : base(clientSocketConnection, user, body)
        {
            _body = body;
        }

        public override Func<BaseChatManager, ChatResponseBody> Function => x =>
        {            
            x.Login(ClientSocketConnection, User, _body.Password, _body.Resource);
            return null;
        };

        /// <summary>
        /// No field is checked, so Password and Resource reach the manager as given.
        /// </summary>
        public override void ValidateBody()
        {
        }
    }
}
