/*
 * Each request method wraps its arguments in a request body and passes it, with UserName, to
 * ChatConnectionHandler.Request. That call blocks until the matching response arrives, and any
 * failure surfaces as a ChatException. The connection's reader thread calls OnChatEvent for every
 * chat_event addressed to this user; the body's type selects which public event is raised.
 */
using System;
using Brivevan.Common.Chat.Interface.EventArguments;
using Brivevan.Common.Chat.Interface.Exceptions;
using Brivevan.Common.Domain.Model.Infrastructure.Chat;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Event;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Request;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Response;

namespace Brivevan.Common.Chat.Interface
{
    /// <summary>
    /// One user's session on a ChatConnectionHandler: the requests of that user and the chat
    /// events sent to that user. Events are raised on the connection's reader thread.
    /// </summary>
    public class ChatUserHandler
    {
        private readonly ChatConnectionHandler _connection;
        private readonly string _password;
        private readonly string _resource;

        public event EventHandler LoggedOut;
        public event EventHandler<ChatEventArgs<MessageReceived>> MessageReceived;
        public event EventHandler<ChatEventArgs<ChatInvite>> ChatInvite;
        public event EventHandler<ChatEventArgs<ParticipantChanged>> ParticipantChanged;
        public event EventHandler<ChatEventArgs<ChatClosed>> ChatClosed;
        public event EventHandler<ChatEventArgs<OwnChatStateChanged>> OwnChatStateChanged;

        public string UserName { get; }

        /// <summary>
        /// Internal, so instances come from ChatConnectionHandler.CreateChatUserHandler, which also
        /// registers them so that events reach them.
        /// </summary>
        internal ChatUserHandler(ChatConnectionHandler connection, string userName, string password, string resource)
        {
            _connection = connection;
            UserName = userName;
            _password = password;
            _resource = resource;
        }

        /// <summary>
        /// Rejected credentials throw ChatException with ChatError.Authorization.
        /// </summary>
        public void Login()
        {
            try
            {
                // The response body is not used; success means Request returned without throwing.
                _connection.Request(UserName, new Login { Password = _password, Resource = _resource });
            }
            catch (ChatException ex) when (ex.Error == ChatError.InvalidLogin || ex.Error == ChatError.UserNotAuthorized)
            {
                // Both rejection codes become Authorization so callers test one value; other
                // errors pass through unchanged, and the original exception is not kept as the
                // inner one.
                throw new ChatException(ex.Message, ChatError.Authorization);
            }
        }

        public void Logout()
        {
            _connection.Request(UserName, new Logout());
        }

        public Message SendMessage(string target, string text, ChatType type)
        {
            // The response body is cast to Message, so a reply carrying any other body type throws
            // InvalidCastException.
            return (Message)_connection.Request(UserName, new SendMessage { Target = target, Text = text, Type = type }).Body;
        }

        public void AcceptChatInvite(string target, ChatType type)
        {
            _connection.Request(UserName, new AcceptChatInvite { Target = target, Type = type });
        }

        internal void OnChatEvent(ChatEventBody body)
        {
            // Runs on the connection's reader thread, so a slow subscriber delays every later
            // event and response on that connection; a body type with no case is ignored.
            switch (body)
            {
                case MessageReceived messageReceived:
                    MessageReceived.FireEventSafe(this, new ChatEventArgs<MessageReceived>(messageReceived));
                    break;
                case ChatInvite chatInvite:
                    ChatInvite.FireEventSafe(this, new ChatEventArgs<ChatInvite>(chatInvite));
                    break;
                case ParticipantChanged participantChanged:
                    ParticipantChanged.FireEventSafe(this, new ChatEventArgs<ParticipantChanged>(participantChanged));
                    break;
                case ChatClosed chatClosed:
                    ChatClosed.FireEventSafe(this, new ChatEventArgs<ChatClosed>(chatClosed));
                    break;
                case OwnChatStateChanged ownChatStateChanged:
                    OwnChatStateChanged.FireEventSafe(this, new ChatEventArgs<OwnChatStateChanged>(ownChatStateChanged));
                    break;
                // LoggedOut carries no data, so the event is raised without arguments.
                case LoggedOut _:
                    LoggedOut.FireEventSafe(this);
                    break;
            }
        }
    }
}
