/*
 * Accepts chat clients on a socket server, reads framed messages from each connection and turns
 * XML request bodies into ChatRequest objects queued per connection. A connection gets a
 * ClientSocketData on its first real request, kept in ClientSocketDatas. A 30-second timer pings
 * tracked connections and disposes those silent for over 90 seconds. Dispatcher maps a request
 * body type to a chat method, runs it against the tenant's chat manager and answers with an XML
 * ChatResponse framed by Content-Length, turning exceptions into error responses. The helper
 * classes supply send-and-dispose-on-failure, framing, XML conversion and event firing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Timers;
using System.Xml.Linq;
using System.Xml.Serialization;
using NLog;
using Brivevan.Common.Base.Sockets;
using Brivevan.Common.Chat.Interface.ChatMethod.Request;
using Brivevan.Common.Domain.Model.Infrastructure.Chat;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Event;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Request;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Response;
using Brivevan.Common.Multitenancy;
using Brivevan.Common.Utilities.Collections;
using Brivevan.Common.Utilities.String;

namespace Brivevan.Common.Chat.Interface
{
    /// <summary>
    /// Implements the socket server's connection callbacks: NewClientConnection hooks disposal,
    /// NewClientData parses each message, and ClosedClientConnection or disposal removes the
    /// connection's state.
    /// </summary>
    public class ConnectionHandler : Brivevan.Common.Base.Sockets.SocketServer.ISocketServerConnectionHandler
    {
        /// <summary>
        /// ParseHeader matches this header name case-insensitively and stores the value under this
        /// exact key.
        /// </summary>
        private const string ContentLengthHeader = "Content-Length";

        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        private readonly MasterResource _masterResource;
        /// <summary>
        /// Maps a tenant's resource controller to its chat manager; a null result makes
        /// GetTenantChatManager report that chat is not enabled for the tenant.
        /// </summary>
        private readonly Func<ITenantResourceController, BaseChatManager> _convertControllerToChatManager;

        public event EventHandler<ClientSocketConnectionEventArgs> ClientSocketConnectionClosed;

        /// <summary>
        /// Filled only on a connection's first message that is neither ping nor pong. The
        /// dictionary is guarded by locking itself, while each ClientSocketData value is locked
        /// separately for its heartbeat and queue.
        /// </summary>
        public readonly Dictionary<IClientSocketConnection, ClientSocketData> ClientSocketDatas = new Dictionary<IClientSocketConnection, ClientSocketData>();
        /// <summary>
        /// Runs every 30 seconds from construction, because Enabled is set in the initializer; the
        /// Elapsed handler is attached in the constructor.
        /// </summary>
        private readonly System.Timers.Timer _pingPongTimer = new System.Timers.Timer
        {
            AutoReset = true,
            Enabled = true,
            Interval = TimeSpan.FromSeconds(30).TotalMilliseconds
        };

        public ConnectionHandler(
            MasterResource masterResource, 
            Func<ITenantResourceController, BaseChatManager> convertControllerToChatManager)
        {
            _masterResource = masterResource;
            _convertControllerToChatManager = convertControllerToChatManager;

            _pingPongTimer.Elapsed += (s, e) =>
            {
                try
                {
                    // Targets are collected under the locks and acted on afterwards. Sends and
                    // disposals therefore don't run while the dictionary is locked, and a Disposed
                    // handler that removes entries through CloseSocket can't change the dictionary
                    // during enumeration.
                    var toPingIClientSocketConnections = new List<IClientSocketConnection>();
                    var toClose = new List<IClientSocketConnection>();
                    lock (ClientSocketDatas)
                    {
                        // Fetch sockets to handle (lock on both)
                        foreach (var item in ClientSocketDatas)
                        {
                            lock (item.Value)
                            {
                                TimeSpan ts = DateTime.Now - item.Value.LastHeartBeatDatetime;
                                // Any incoming data refreshes the heartbeat, so a client that
                                // answers pings stays under this limit; with a 30-second period,
                                // about three silent rounds close it. E.g. last data 95 s ago
                                // means the connection is closed, and 40 s ago means it is pinged.
                                if (ts.TotalSeconds > 90)
                                {
                                    toClose.Add(item.Key);
                                }
                                else
                                {
                                    toPingIClientSocketConnections.Add(item.Key);
                                }
                            }
                        }
                    }
                    foreach (var socketToClose in toClose)
                    {
                        _logger.Warn("Socket " + socketToClose.RemoteEndpoint + " does not seem to be alive anymore. Will be closed");
                        socketToClose.Dispose();
                    }
                    // Send ping
                    foreach (var toPingClientSocketConnection in toPingIClientSocketConnections)
                    {
                        // A ping uses the same framing as the pong reply: one word and an empty
                        // line, with no Content-Length. A failed send disposes the connection
                        // inside SendSafe.
                        toPingClientSocketConnection.SendSafe("ping\r\n\r\n");
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and swallowed so the timer keeps firing on later
                    // intervals.
                    _logger.Error(ex, "Exception while handling ping/pong");
                }
            };
        }

        /// <summary>
        /// Stops the heartbeat timer, then stops and disposes every tracked connection.
        /// </summary>
        public void Close()
        {
            _pingPongTimer.Close();
            _pingPongTimer.Dispose();

            lock (ClientSocketDatas)
            {
                // Iterates over a copy because disposing a connection can re-enter CloseSocket,
                // which removes entries from ClientSocketDatas; the lock is reentrant on the same
                // thread, so that nested lock doesn't block.
                ClientSocketDatas.ToDictionary(x => x.Key, x => x.Value)
                                 .ForEach(x =>
                                 {
                                     x.Value.Stop();
                                     x.Key.Dispose();
                                 });
            }
        }

        /// <summary>
        /// Locks the connection's data so enqueueing doesn't race other access to the same
        /// ClientSocketData.
        /// </summary>
        private void QueueRequest(ClientSocketData clientSocketData, ChatRequest chatRequest)
        {
            lock (clientSocketData)
            {
                clientSocketData.ChatRequestQueue.Enqueue(chatRequest);
            }
        }

        /// <summary>
        /// Only subscribes to disposal; per-connection state is created later, on the first request
        /// in NewClientData.
        /// </summary>
        public void NewClientConnection(IClientSocketConnection clientSocketConnection)
        {
            clientSocketConnection.Disposed += ClientSocketConnection_Disposed;
        }

        private void ClientSocketConnection_Disposed(object sender, EventArgs eventArgs)
        {
            // Disposal takes the same cleanup path as ClosedClientConnection; the sender is cast
            // to the concrete ClientSocketConnection.
            CloseSocket((ClientSocketConnection)sender);
        }

        /// <summary>
        /// Reads header lines, starting with firstLine, until a blank or whitespace-only line, and
        /// keeps only Content-Length. bodyLength stays 0 when that header is absent or not an
        /// integer.
        /// </summary>
        private static Dictionary<string, string> ParseHeader(SocketStringReader reader, string firstLine, out int bodyLength)
        {
            var headers = new Dictionary<string, string>();
            bodyLength = 0;
            for (var line = firstLine; line.Trim().Length > 0; line = reader.ReadLine())
            {
                // Splitting on every colon and dropping empty parts means a line must give exactly
                // one name and one value. "Content-Length: 42" gives ["Content-Length", " 42"] and
                // bodyLength 42, while "a:b:c" or "Content-Length:" give other counts and are
                // skipped.
                var lineArr = line.Split(new[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                if (lineArr.Length != 2) continue;
                if (ContentLengthHeader.ToLower().Equals(lineArr[0].ToLower()))
                {
                    // A second Content-Length line in the same header makes Add throw, and
                    // NewClientData's outer catch logs that exception.
                    headers.Add(ContentLengthHeader, lineArr[1].Trim());
                    int.TryParse(headers[ContentLengthHeader], out bodyLength);
                }
            }
            return headers;
        }

        /// <summary>
        /// Handles one framed message per call. The message is either a ping or pong keepalive, or
        /// a header block followed by a body whose Content-Length is handed to reader.Read.
        /// </summary>
        public void NewClientData(IClientSocketConnection clientSocketConnection)
        {
            try
            {
                // The cast requires the connection's reader to be an UncontroledStringReader; any
                // other type throws, and the outer catch logs it.
                var reader = (UncontroledStringReader)clientSocketConnection.SocketReader;
                try
                {
                    // Get clientSocketData
                    ClientSocketData clientSocketData;
                    bool hasClientSocketData;
                    lock (ClientSocketDatas)
                    {
                        hasClientSocketData = ClientSocketDatas.TryGetValue(clientSocketConnection, out clientSocketData);
                    }

                    // For a connection already tracked, any received data counts as a heartbeat,
                    // including ping and pong.
                    if (hasClientSocketData)
                    {
                        lock (clientSocketData)
                        {
                            clientSocketData.LastHeartBeatDatetime = DateTime.Now;
                        }
                    }

                    // Parse header
                    var firstLine = reader.ReadLine();
                    // A keepalive is a single word followed by an empty line; the extra ReadLine
                    // consumes that empty line.
                    if (firstLine.Equals("pong", StringComparison.OrdinalIgnoreCase))
                    {
                        reader.ReadLine(); // Clear extra end tags
                    }
                    else if (firstLine.Equals("ping", StringComparison.OrdinalIgnoreCase))
                    {
                        reader.ReadLine(); // Clear extra end tags
                        // Answers a client ping at once; this works whether or not the connection
                        // is tracked yet.
                        clientSocketConnection.SendSafe("pong\r\n\r\n");
                    }
                    else
                    {
                        // Only the body length is used from the headers; the returned dictionary
                        // is discarded.
                        ParseHeader(reader, firstLine, out int bodyLength);

                        var body = reader.Read(bodyLength);
                        // The first message that isn't a keepalive registers the connection and
                        // starts its heartbeat clock. ClientSocketData is handed
                        // GetTenantChatManager as its tenant lookup.
                        if (!hasClientSocketData)
                        {
                            clientSocketData = new ClientSocketData(clientSocketConnection, GetTenantChatManager);
                            lock (ClientSocketDatas)
                            {
                                ClientSocketDatas.Add(clientSocketConnection, clientSocketData);
                            }
                            lock (clientSocketData)
                            {
                                clientSocketData.LastHeartBeatDatetime = DateTime.Now;
                            }
                        }
                        // An XML error drops only this message; the read content is still removed
                        // below, so the next message starts clean.
                        try
                        {
                            var chatRequest = Util.ConvertXmlToObject<ChatRequest>(body);
                            QueueRequest(clientSocketData, chatRequest);
                        }
                        catch (Exception ex)
                        {
                            _logger.Error(ex, "Exception while parsing XML from socket");
                        }
                    }
                    // Reached only when a whole message was read; on the DataNotReadyException
                    // path below this call is skipped and the content stays in the reader.
                    reader.RemoveReadContent();
                }
                catch (StringConstructorUncontroled.DataNotReadyException)
                {
                    // Ignore
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Exception while queuing XML from socket");
            }
        }

        /// <summary>
        /// Resolves a tenant and its chat manager; a null tenantId falls back to tenant 1.
        /// </summary>
        private TenantChatManager GetTenantChatManager(int? tenantId)
        {
            try
            {
                // Fails when the tenant is unknown or has no resource controller.
                if (!_masterResource.TryGetTenantResourceContainer(tenantId ?? 1, out var tenantResourceContainer) ||
                    tenantResourceContainer.TenantResourceController == null)
                {
                    throw new ChatSocketException("Unable to find tenant", ChatError.UnknownTenant);
                }
                var chatManager = _convertControllerToChatManager(tenantResourceContainer.TenantResourceController);
                if (chatManager == null)
                {
                    throw new ChatSocketException("Tenant does not have chat enabled", ChatError.UnknownTenant);
                }
                return new TenantChatManager(tenantResourceContainer.TenantResource, chatManager);
            }
            catch (Exception ex)
            {
                // Every failure is rewrapped as "Unable to find tenant" with UnknownTenant,
                // including the two ChatSocketExceptions above. E.g. a tenant without chat
                // produces that message, with the "not enabled" exception as its inner exception.
                throw new ChatSocketException("Unable to find tenant", ChatError.UnknownTenant, ex);
            }
        }

        /// <summary>
        /// Removes the connection's state, stops it outside the dictionary lock and raises
        /// ClientSocketConnectionClosed. For a connection that was never tracked, only the event
        /// fires.
        /// </summary>
        private void CloseSocket(IClientSocketConnection clientSocketConnection)
        {
            ClientSocketData clientSocketData;
            lock (ClientSocketDatas)
            {
                if (ClientSocketDatas.TryGetValue(clientSocketConnection, out clientSocketData))
                {
                    ClientSocketDatas.Remove(clientSocketConnection);
                }
            }

            // Stop runs after the lock is released, so stopping one connection doesn't hold up
            // other connections' lookups.
            clientSocketData?.Stop();

            ClientSocketConnectionClosed.FireEventSafe(this, new ClientSocketConnectionEventArgs(clientSocketConnection));
        }

        public void ClosedClientConnection(IClientSocketConnection clientSocketConnection)
        {
            CloseSocket(clientSocketConnection);
        }
    }

    /// <summary>
    /// Executes one ChatRequest: resolves the tenant, builds the matching chat method by
    /// reflection, runs it and sends the framed XML response.
    /// </summary>
    public static class Dispatcher
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Keyed by the exact runtime type of the request body. Each value is the method class's
        /// constructor taking (connection, user, body); if GetConstructor finds none the value is
        /// null, which Dispatch reports as "Unable to use method".
        /// </summary>
        private static readonly Dictionary<Type, ConstructorInfo> ChatMethodConstructors = new Dictionary<Type, ConstructorInfo>
        {
            // Public methods
            { typeof(Login), typeof(LoginMethod).GetConstructor(new[] { typeof(ClientSocketConnection), typeof(string), typeof(Login) }) },
            // Logged in methods
            { typeof(Logout), typeof(LogoutMethod).GetConstructor(new[] { typeof(ClientSocketConnection), typeof(string), typeof(Logout) }) },
            { typeof(SendMessage), typeof(SendMessageMethod).GetConstructor(new[] { typeof(ClientSocketConnection), typeof(string), typeof(SendMessage) }) },
            { typeof(CloseChat), typeof(CloseChatMethod).GetConstructor(new[] { typeof(ClientSocketConnection), typeof(string), typeof(CloseChat) }) },
            { typeof(AcceptChatInvite), typeof(AcceptChatInviteMethod).GetConstructor(new[] { typeof(ClientSocketConnection), typeof(string), typeof(AcceptChatInvite) }) },
            { typeof(LeaveChat), typeof(LeaveChatMethod).GetConstructor(new[] { typeof(ClientSocketConnection), typeof(string), typeof(LeaveChat) }) },
            { typeof(SetStatus), typeof(SetStatusMethod).GetConstructor(new[] { typeof(ClientSocketConnection), typeof(string), typeof(SetStatus) }) },
            { typeof(AddContact), typeof(AddContactMethod).GetConstructor(new[] { typeof(ClientSocketConnection), typeof(string), typeof(AddContact) }) },
            { typeof(RemoveContact), typeof(RemoveContactMethod).GetConstructor(new[] { typeof(ClientSocketConnection), typeof(string), typeof(RemoveContact) }) },
            { typeof(ReadMessages), typeof(ReadMessagesMethod).GetConstructor(new[] { typeof(ClientSocketConnection), typeof(string), typeof(ReadMessages) }) },
        };

        public static void Dispatch(IClientSocketConnection socket, ChatRequest chatRequest, Func<int?, TenantChatManager> getTenantChatManager)
        {
            // A null request gets no response, only a warning.
            if (chatRequest == null)
            {
                _logger.Warn("Received empty request from " + socket.RemoteEndpoint);
                return;
            }

            // Declared outside the try so the catch blocks can echo the request id. tenantResource
            // stays null when tenant lookup fails, and the error response is then sent with a null
            // tenant.
            string id = null;
            string user = null;
            TenantResource tenantResource = null;

            try
            {
                id = chatRequest.Id;
                // Tenant lookup comes before the user check, so an unknown tenant is reported even
                // when the user is missing.
                var tenantChatManager = getTenantChatManager(chatRequest.TenantId);

                tenantResource = tenantChatManager.Tenant;
                var chatManager = tenantChatManager.ChatManager;

                if (string.IsNullOrEmpty(chatRequest.User))
                {
                    throw new ChatSocketException("No \"user\" specified", ChatError.InvalidBody);
                }

                user = chatRequest.User;

                // Body types not in the table, including subclasses of listed ones, fail with
                // InvalidBody. A null body throws NullReferenceException here and reaches the
                // generic catch as UnknownException.
                if (!ChatMethodConstructors.TryGetValue(chatRequest.Body.GetType(), out var chatMethodConstructor))
                {
                    throw new ChatSocketException("Unknown method", ChatError.InvalidBody);
                }

                if (chatMethodConstructor == null)
                {
                    throw new ChatSocketException("Unable to use method", ChatError.UnknownException);
                }

                var chatMethod = (BaseChatRequestMethod)chatMethodConstructor.Invoke(new object[] { socket, chatRequest.User, chatRequest.Body });

                // The line reads "<endpoint>: Received <method> for <user>", then ": id: <id>" and
                // ", <log>" when present, or just ": <log>" when there is no id but there is a
                // method log string.
                var logString = new StringBuilder(socket.RemoteEndpoint + ": Received " + chatMethod.Name + " for " + chatMethod.User);
                var chatMethodLogString = chatMethod.LogString;
                if (!string.IsNullOrEmpty(id))
                {
                    logString.Append(": id: " + id);
                    if (!string.IsNullOrEmpty(chatMethodLogString))
                    {
                        logString.Append(", " + chatMethodLogString);
                    }
                }
                else if (!string.IsNullOrEmpty(chatMethodLogString))
                {
                    logString.Append(": " + chatMethodLogString);
                }
                _logger.Info(logString.ToString());

                // Validation runs after logging, so rejected requests still appear in the log; a
                // ChatSocketException thrown here becomes an error response.
                chatMethod.ValidateBody();

                // Function runs while the response is being built; if it throws, nothing is sent
                // here and a catch block sends the error response instead.
                socket.SendSafeWithHeaders(tenantResource, Util.ToXml(new ChatResponse
                {
                    Id = id,
                    Body = chatMethod.Function(chatManager),
                    Error = ChatError.None
                }));

                _logger.Info(socket.RemoteEndpoint + ": Successfully performed " + chatMethod.Name + " for " + chatMethod.User);
            }
            catch (ChatSocketException ex)
            {
                socket.SendSafeWithHeaders(tenantResource, Util.ToXml(new ChatResponse
                {
                    Id = id,
                    Error = ex.Error == ChatError.None ? ChatError.UnknownException : ex.Error,
                    ErrorMessage = StringMessageUtilities.CreateExceptionMessage(ex, "An error occured")
                }));

                switch (ex.Error)
                {
                    // Failed logins are logged as warnings with the user, or with "unknown" if the
                    // user wasn't read yet; other chat errors are logged as errors.
                    case ChatError.InvalidLogin:
                        var displayUser = string.IsNullOrEmpty(user) ? "unknown" : user;
                        _logger.Warn(StringMessageUtilities.CreateExceptionMessage(ex, "Unable to login " + displayUser));
                        break;
                    default:
                        _logger.Error(ex, "Error occured while processing request: " + ex.Message);
                        break;
                }
            }
            catch (NotSupportedException ex)
            {
                // A NotSupportedException from any step maps to ChatError.NotSupported with a
                // fixed message.
                socket.SendSafeWithHeaders(tenantResource, Util.ToXml(new ChatResponse
                {
                    Id = id,
                    Error = ChatError.NotSupported,
                    ErrorMessage = "Method is not supported"
                }));

                _logger.Error(ex, "Error occured while processing request");
            }
            catch (Exception ex)
            {
                // Any other exception sends its message to the client and is logged at Info level.
                socket.SendSafeWithHeaders(tenantResource, Util.ToXml(new ChatResponse
                {
                    Id = id,
                    Error = ChatError.UnknownException,
                    ErrorMessage = ex.Message
                }));

                _logger.Info(ex, "Error occured while processing request");
            }
        }
    }

    /// <summary>
    /// Carries one parsed message: the connection, its first line, its headers and its body.
    /// </summary>
    public class DispatchRequestEventArgs : EventArgs
    {
        public readonly ClientSocketConnection ClientSocket;
        public readonly string FirstLine;
        public readonly Dictionary<string, string> Headers;
        public readonly string Body;

        public DispatchRequestEventArgs(ClientSocketConnection clientSocket, string firstLine, Dictionary<string, string> headers, string body)
        {
            ClientSocket = clientSocket;
            FirstLine = firstLine;
            Headers = headers;
            Body = body;
        }
    }

    public static class Extensions
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Forwards to the tenant overload with a null tenant.
        /// </summary>
        public static bool SendSafe(this IClientSocketConnection socket, string body)
        {
            return socket.SendSafe(null, body);
        }

        /// <summary>
        /// Returns true on success; on any exception it logs, disposes the connection and returns
        /// false, so callers never see the send error.
        /// </summary>
        public static bool SendSafe(this IClientSocketConnection socket, TenantResource tenant, string body)
        {
            try
            {
                socket.Send(body);
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Exception while sending on socket. Socket will be closed");
                socket.Dispose();
            }
            return false;
        }

        /// <summary>
        /// Prefixes the Content-Length header before sending, which is the framing NewClientData
        /// parses.
        /// </summary>
        public static bool SendSafeWithHeaders(this IClientSocketConnection socket, TenantResource tenant, string body)
        {
            return socket.SendSafe(tenant, SocketHelper.AppendHeaders(body));
        }
    }

    public static class SocketHelper
    {
        /// <summary>
        /// The length counts UTF-8 bytes, not characters. "héllo" becomes "Content-Length: 6", an
        /// empty line, then the text, because é takes two bytes.
        /// </summary>
        public static string AppendHeaders(string content)
        {
            return $"Content-Length: {Encoding.UTF8.GetByteCount(content)}\r\n\r\n{content}";
        }

        /// <summary>
        /// Returns null for null or empty input; malformed XML is rethrown, wrapped with the parse
        /// error as the inner exception.
        /// </summary>
        public static XDocument RetrieveXmlBody(string body)
        {
            if (string.IsNullOrEmpty(body))
            {
                return null;
            }

            try
            {
                return XDocument.Parse(body);
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to parse XML body", ex);
            }
        }
    }

    public static class SocketUtil
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        public static bool SendSafe(this SocketConnection socket, string body)
        {
            try
            {
                // A -1 return is treated as a closed socket and goes through the same catch, which
                // disposes the connection and returns false.
                if (socket.Send(body) == -1)
                {
                    throw new Exception("Unable to send on closed socket");
                }
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Exception while sending on socket. Socket will be closed");
                socket.Dispose();
            }
            return false;
        }

        public static bool SendSafeWithHeaders(this SocketConnection socket, string body)
        {
            // Builds the same framing as AppendHeaders inline.
            return socket.SendSafe($"Content-Length: {Encoding.UTF8.GetByteCount(body)}\r\n\r\n{body}");
        }
    }

    /// <summary>
    /// Pairs a tenant with its chat manager; GetTenantChatManager returns it and Dispatch uses it.
    /// </summary>
    public class TenantChatManager
    {
        public readonly TenantResource Tenant;
        public readonly BaseChatManager ChatManager;

        public TenantChatManager(TenantResource tenant, BaseChatManager chatManager)
        {
            Tenant = tenant;
            ChatManager = chatManager;
        }
    }

    /// <summary>
    /// Holds a set of connections guarded by locking the set, plus login and logout signals that
    /// waiting threads block on.
    /// </summary>
    public class UserSocketsInfo
    {
        private readonly HashSet<IClientSocketConnection> _sockets = new HashSet<IClientSocketConnection>();
        /// <summary>
        /// No member calls Reset, so once an event is set, every later wait on it returns at once.
        /// </summary>
        private readonly ManualResetEvent _loginResetEvent = new ManualResetEvent(false);
        private readonly ManualResetEvent _logoutResetEvent = new ManualResetEvent(false);

        /// <summary>
        /// Returns a copy taken under the lock, so callers can iterate while sockets are added or
        /// removed.
        /// </summary>
        public List<IClientSocketConnection> GetSockets()
        {
            lock (_sockets)
            {
                return _sockets.ToList();
            }
        }

        public void LoggedOut()
        {
            _logoutResetEvent.Set();
        }
        /// <summary>
        /// Blocks until LoggedOut is called or 30 seconds pass; the WaitOne result is dropped, so
        /// the caller can't tell which happened.
        /// </summary>
        public void WaitForLoggedOut()
        {
            _logoutResetEvent.WaitOne(TimeSpan.FromSeconds(30));
        }

        public void LoggedIn()
        {
            _loginResetEvent.Set();
        }
        /// <summary>
        /// Blocks until LoggedIn is called or 30 seconds pass, without reporting which.
        /// </summary>
        public void WaitForLoggedIn()
        {
            _loginResetEvent.WaitOne(TimeSpan.FromSeconds(30));
        }

        public void AddSocket(IClientSocketConnection socket)
        {
            lock (_sockets)
            {
                _sockets.Add(socket);
            }
        }

        /// <summary>
        /// True only when this call removed the socket and left the set empty, e.g. on removing the
        /// last socket; removing an absent socket returns false even when the set is empty.
        /// </summary>
        public bool RemoveSocket(IClientSocketConnection socket)
        {
            lock (_sockets)
            {
                return _sockets.Remove(socket) && !_sockets.Any();
            }
        }
    }

    internal static class Util
    {
        /// <summary>
        /// StringWriter reports UTF-16 by default, so XmlSerializer would write encoding="utf-16"
        /// in the declaration; this override makes it utf-8.
        /// </summary>
        internal class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding => Encoding.UTF8;
        }

        /// <summary>
        /// Asks a thread to stop and aborts it if needed. Null and the calling thread are skipped,
        /// since a thread joining itself would never return.
        /// </summary>
        internal static void SafeTerminate(this Thread thread, int waitTime = 3000)
        {
            if (thread == null || thread == Thread.CurrentThread) return;

            // Interrupt only takes effect when the thread blocks in a wait, sleep or join; Join
            // then gives it waitTime ms (3000 by default) to finish.
            thread.Interrupt();
            thread.Join(waitTime);
            if (thread.ThreadState == ThreadState.Stopped) return;

            // Abort is the fallback, followed by a Join with no time limit that waits until the
            // thread ends.
            thread.Abort();
            thread.Join();
        }


        /// <summary>
        /// Does nothing when there are no subscribers; a null eventArgs is replaced by
        /// EventArgs.Empty cast to T.
        /// </summary>
        internal static void FireEventSafe<T>(this EventHandler<T> eventHandler, object sender, T eventArgs = null) where T : EventArgs
        {
            eventHandler?.Invoke(sender, eventArgs ?? (T)EventArgs.Empty);
        }

        internal static void FireEventSafe(this EventHandler eventHandler, object sender, EventArgs eventArgs = null)
        {
            if (eventHandler == null) return;
            // Wraps the plain handler as EventHandler<EventArgs>, where the EventArgs.Empty
            // fallback fits T.
            FireEventSafe(new EventHandler<EventArgs>(eventHandler.Invoke), sender, eventArgs);
        }

        /// <summary>
        /// Parses with the exact format under the invariant culture and throws when the text
        /// doesn't match; the overload below returns defaultValue instead.
        /// </summary>
        internal static DateTime ParseStringToDateTime(this string val, string format)
        {
            if (!DateTime.TryParseExact(val, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out var retVal))
            {
                throw new Exception("Received value that was supposed to be datetime but was not");
            }
            return retVal;
        }

        internal static DateTime ParseStringToDateTime(this string val, string format, DateTime defaultValue)
        {
            return DateTime.TryParseExact(val, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out var retVal) ? retVal : defaultValue;
        }

        /// <summary>
        /// Encodes the string as UTF-8 bytes and deserializes them as T; malformed XML or a
        /// mismatched root element makes XmlSerializer throw InvalidOperationException.
        /// </summary>
        internal static T ConvertXmlToObject<T>(this string xmlString)
        {
            var xmlSerializer = new XmlSerializer(typeof(T));
            using (var xmlStream = new MemoryStream(Encoding.UTF8.GetBytes(xmlString)))
            {
                return (T)xmlSerializer.Deserialize(xmlStream);
            }
        }

        internal static string ToXml<T>(this T obj, Type type)
        {
            using (var stringWriter = new Utf8StringWriter())
            {
                new XmlSerializer(type).Serialize(stringWriter, obj);
                return stringWriter.ToString();
            }
        }

        /// <summary>
        /// Uses the runtime type, so a derived object serializes with its own members rather than
        /// only those of the static type T.
        /// </summary>
        internal static string ToXml<T>(this T obj)
        {
            return obj.ToXml(obj.GetType());
        }
    }
}
