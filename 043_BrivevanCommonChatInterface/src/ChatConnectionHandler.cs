/*
 * Connect opens a SocketConnection and starts a background thread that loops in Receive, reading
 * header blocks and passing each body to Dispatch. Request gives each call a new id, registers a
 * wait handle under that id in _pending, sends the XML and blocks for up to 30 s until Dispatch
 * stores the matching response and signals the handle. CreateChatUserHandler enters handlers into
 * _users, which is how Dispatch finds the receiver of a chat_event. When the reader loop ends,
 * every pending wait is released with ConnectionClosed and Closed is raised.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Brivevan.Common.Base.Sockets;
using Brivevan.Common.Chat.Interface.Exceptions;
using Brivevan.Common.Domain.Model.Infrastructure.Chat;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Event;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Request;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Response;
using NLog;

namespace Brivevan.Common.Chat.Interface
{
    /// <summary>
    /// Client connection to the chat service: "Content-Length: n" framed UTF-8 XML over TCP, as
    /// ConnectionHandler reads it. A reader thread hands each chat_response to the request waiting
    /// for its id, each chat_event to the ChatUserHandler of its user, and answers "ping".
    /// </summary>
    public class ChatConnectionHandler
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
        private static readonly TimeSpan ResponseTimeout = TimeSpan.FromSeconds(30);

        private readonly string _host;
        private readonly int _port;
        /// <summary>
        /// Written by calling threads and read by the reader thread, so every access takes the lock
        /// on the dictionary.
        /// </summary>
        private readonly Dictionary<string, ChatMessageWaitHandle> _pending = new Dictionary<string, ChatMessageWaitHandle>();
        /// <summary>
        /// Keys ignore case, so a chat_event for "Alice" reaches the handler registered as "alice".
        /// </summary>
        private readonly Dictionary<string, ChatUserHandler> _users = new Dictionary<string, ChatUserHandler>(StringComparer.OrdinalIgnoreCase);
        private SocketConnection _socket;
        /// <summary>
        /// Changed only through Interlocked.Increment, so concurrent requests get distinct ids; the
        /// first request sends id "1".
        /// </summary>
        private int _requestId;

        public event EventHandler Closed;

        public ChatConnectionHandler(string host, int port)
        {
            _host = host;
            _port = port;
        }

        public void Connect()
        {
            var socket = new SocketConnection("\r\n", Encoding.UTF8, false);
            // A dropped connection leaves the reader waiting for data; disposing wakes it.
            socket.Closed += (s, e) => socket.Dispose();
            socket.ConnectToHost(_host, _port);
            // Set only after ConnectToHost returns; if connecting throws, _socket keeps its
            // previous value and no reader thread starts.
            _socket = socket;
            // The thread captures the local socket, so if _socket is later replaced, this thread
            // still reads and disposes the socket it started with.
            new Thread(() => Receive(socket)) { IsBackground = true, Name = "Chat connection reader" }.Start();
        }

        public void Close()
        {
            _socket?.Dispose();
        }

        public ChatUserHandler CreateChatUserHandler(string user, string password, string resource)
        {
            var handler = new ChatUserHandler(this, user, password, resource);
            lock (_users)
            {
                // A second handler for the same user replaces the first, and later events go only
                // to the new one.
                _users[user] = handler;
            }
            return handler;
        }

        /// <summary>
        /// Sends the request and waits for the response with the same id. A response with an error
        /// throws ChatException.
        /// </summary>
        internal ChatResponse Request(string user, ChatRequestBody body)
        {
            var request = new ChatRequest { Id = Interlocked.Increment(ref _requestId).ToString(), User = user, Body = body };
            var waitHandle = new ChatMessageWaitHandle();
            lock (_pending)
            {
                // Registered before sending, so a response that arrives before WaitOne starts
                // still finds its handle.
                _pending.Add(request.Id, waitHandle);
            }
            try
            {
                if (_socket == null || !_socket.SendSafeWithHeaders(Util.ToXml(request)))
                {
                    throw new ChatException("Not connected to the chat server", ChatError.Unknown);
                }
                // WaitOne returns false after the timeout; a set handle whose status is
                // ConnectionClosed means the reader ended first.
                if (!waitHandle.WaitHandle.WaitOne(ResponseTimeout) || waitHandle.Status != ChatMessageWaitHandleStatus.ReceivedResponse)
                {
                    throw new ChatException("No response from the chat server", ChatError.Unknown);
                }
            }
            finally
            {
                lock (_pending)
                {
                    // Runs in every case, so a response that arrives after a timeout finds no
                    // handle and is dropped in Dispatch.
                    _pending.Remove(request.Id);
                }
            }

            var response = waitHandle.Response;
            if (response.Error != ChatError.None)
            {
                throw new ChatException(response.ErrorMessage, response.Error);
            }
            return response;
        }

        private void Receive(SocketConnection socket)
        {
            try
            {
                var reader = socket.SocketReader;
                while (true)
                {
                    var firstLine = reader.ReadLine();
                    // A ping or pong is followed by one more line, consumed next; only ping gets a
                    // reply.
                    if (firstLine.Equals("ping", StringComparison.OrdinalIgnoreCase) || firstLine.Equals("pong", StringComparison.OrdinalIgnoreCase))
                    {
                        reader.ReadLine();
                        if (firstLine.Equals("ping", StringComparison.OrdinalIgnoreCase))
                        {
                            socket.SendSafe("pong\r\n\r\n");
                        }
                        continue;
                    }

                    var bodyLength = 0;
                    // Reads header lines until a blank or whitespace-only line; "Content-Length:
                    // 42" splits at the first colon and yields 42.
                    for (var line = firstLine; line.Trim().Length > 0; line = reader.ReadLine())
                    {
                        var header = line.Split(new[] { ':' }, 2);
                        if (header.Length == 2 && header[0].Trim().Equals("Content-Length", StringComparison.OrdinalIgnoreCase))
                        {
                            // An unparsable value leaves bodyLength at 0, and no Content-Length
                            // header does too, so Read(0) is called.
                            int.TryParse(header[1].Trim(), out bodyLength);
                        }
                    }
                    Dispatch(reader.Read(bodyLength));
                }
            }
            catch (Exception ex)
            {
                // Reading from a closed or disposed connection ends up here, which is how the
                // endless loop stops.
                _logger.Info("Chat connection closed: " + ex.Message);
            }

            socket.Dispose();
            lock (_pending)
            {
                foreach (var waitHandle in _pending.Values)
                {
                    waitHandle.Status = ChatMessageWaitHandleStatus.ConnectionClosed;
                    waitHandle.WaitHandle.Set();
                }
            }
            Util.FireEventSafe(Closed, this);
        }

        private void Dispatch(string body)
        {
            try
            {
                // Only the root element name decides; any other root is treated as a
                // chat_response.
                if (SocketHelper.RetrieveXmlBody(body)?.Root?.Name.LocalName == "chat_event")
                {
                    var chatEvent = body.ConvertXmlToObject<ChatEvent>();
                    ChatUserHandler handler;
                    lock (_users)
                    {
                        // A null user is looked up as the empty string because a Dictionary key
                        // cannot be null; an event for an unknown user is dropped.
                        _users.TryGetValue(chatEvent.User ?? string.Empty, out handler);
                    }
                    handler?.OnChatEvent(chatEvent.Body);
                    return;
                }

                var response = body.ConvertXmlToObject<ChatResponse>();
                ChatMessageWaitHandle waitHandle;
                lock (_pending)
                {
                    _pending.TryGetValue(response.Id ?? string.Empty, out waitHandle);
                }
                if (waitHandle != null)
                {
                    waitHandle.Response = response;
                    waitHandle.Status = ChatMessageWaitHandleStatus.ReceivedResponse;
                    waitHandle.WaitHandle.Set();
                }
            }
            catch (Exception ex)
            {
                // A message that fails to parse or to handle is logged and skipped, and the reader
                // keeps running.
                _logger.Error(ex, "Unable to handle message from chat server");
            }
        }
    }
}
