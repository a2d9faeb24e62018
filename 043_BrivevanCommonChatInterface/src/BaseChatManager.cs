using System;
using System.Collections.Generic;
using Brivevan.Common.Base.Sockets;
using Brivevan.Common.Chat.Interface.ChatMethod.Event;
using Brivevan.Common.Chat.Interface.Entities;
using Brivevan.Common.Domain.Model.Infrastructure.Chat;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Event;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Response;
using NLog;

namespace Brivevan.Common.Chat.Interface
{
    /// <summary>
    /// The chat back end of one tenant, handed to ConnectionHandler by the chat service. The
    /// Dispatcher calls one method per request; a ChatSocketException sends its error back to the
    /// client. The service registers each logged-in socket of a user and sends chat events to all
    /// of them through SendEvent.
    /// </summary>
    public abstract class BaseChatManager
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        private readonly Dictionary<string, UserSocketsInfo> _userSockets = new Dictionary<string, UserSocketsInfo>(StringComparer.OrdinalIgnoreCase);

        public abstract void Login(ClientSocketConnection clientSocketConnection, string user, string password, string resource);

        public abstract void Logout(ClientSocketConnection clientSocketConnection, string user);

        /// <summary>
        /// Returns the message as sent, which the client shows as its own.
        /// </summary>
        public abstract Message SendMessage(string user, string target, ChatType type, string text);

        public abstract void AcceptChatInvite(string user, string target, ChatType type);

        public abstract void AddContact(string user, string target, string targetDisplayName, string group);

        public abstract void CloseChat(string user, string target, ChatType type);

        public abstract void LeaveChat(string user, string target, ChatType type);

        public abstract IEnumerable<ChatMessage> ReadMessages(string user, DateTime lastUpdate);

        public abstract void RemoveContact(string user, string target);

        public abstract void SendChatInvite(string user, string target, ChatType type, string inviteUser);

        public abstract void SetStatus(string user, string availability, string message);

        protected void AddUserSocket(string user, IClientSocketConnection socket)
        {
            lock (_userSockets)
            {
                if (!_userSockets.TryGetValue(user, out var info))
                {
                    _userSockets.Add(user, info = new UserSocketsInfo());
                }
                info.AddSocket(socket);
            }
        }

        /// <summary>
        /// Returns true when this was the user's last socket.
        /// </summary>
        protected bool RemoveUserSocket(string user, IClientSocketConnection socket)
        {
            lock (_userSockets)
            {
                return _userSockets.TryGetValue(user, out var info) && info.RemoveSocket(socket) && _userSockets.Remove(user);
            }
        }

        /// <summary>
        /// Sends the event as a chat_event to every socket of its user; returns false when the user
        /// has none.
        /// </summary>
        protected bool SendEvent(BaseChatEventMethod chatEvent)
        {
            List<IClientSocketConnection> sockets;
            lock (_userSockets)
            {
                if (!_userSockets.TryGetValue(chatEvent.User, out var info))
                {
                    return false;
                }
                sockets = info.GetSockets();
            }

            var xml = Util.ToXml(new ChatEvent { User = chatEvent.User, Body = chatEvent.Body });
            foreach (var socket in sockets)
            {
                _logger.Info(socket.RemoteEndpoint + ": Sending " + chatEvent.Name + " to " + chatEvent.User + ": " + chatEvent.LogString);
                socket.SendSafeWithHeaders(null, xml);
            }
            return sockets.Count > 0;
        }
    }
}
