/*
 * Tests the chat server half, a ConnectionHandler on a SocketServer, against the client
 * ChatUserProxy, and also checks error-name parsing and that the server still answers a ping after
 * a body it cannot read. The main test builds a MasterResource from a temporary service folder
 * whose config.xml points at the fixture's SQL Server. Each tenant gets a ChatController wrapping
 * an EchoChatManager, and the handler reaches that manager through a selector on the controller.
 * EchoChatManager accepts one password and answers each message with an event from its target, so
 * the whole round trip can be checked from the client. Cleanup in finally tears the pieces down in
 * reverse order and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Brivevan.Common.Base.Sockets;
using Brivevan.Common.Chat.Interface;
using Brivevan.Common.Chat.Interface.ChatMethod.Event;
using Brivevan.Common.Chat.Interface.Entities;
using Brivevan.Common.Domain.Model.Infrastructure.Chat;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Event;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Response;
using Brivevan.Common.Multitenancy;
using Xunit;

namespace Zydesk.Tests
{
    public class ChatTests : IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// Gives the port of the SQL Server that the class fixture runs for all tests in this
        /// class.
        /// </summary>
        private readonly SqlServerFixture sql;

        public ChatTests(SqlServerFixture sql)
        {
            this.sql = sql;
        }

        /// <summary>
        /// The proxy reports ConnectionStatus with these strings, so the test compares against
        /// "Connected".
        /// </summary>
        private class Language : ChatUserProxy.ILanguage
        {
            public string Connected => "Connected";
            public string Disconnected => "Disconnected";
            public string ConnectionDescription => "Chat";
        }

        /// <summary>
        /// Start and Stop only flip Running; Manager is public so the handler's selector can reach
        /// the chat back end.
        /// </summary>
        private class ChatController : ITenantResourceController
        {
            public readonly BaseChatManager Manager;
            public ChatController(BaseChatManager manager) => Manager = manager;
            public bool Running { get; private set; }
            public event EventHandler<EventArgs> RunningChanged;
            public void Start() => Running = true;
            public void Stop() => Running = false;
            public void RefreshResources() { }
        }

        /// <summary>
        /// The back end a chat service hands to the server half: one password, and every message
        /// answered by its target.
        /// </summary>
        private class EchoChatManager : BaseChatManager
        {
            public override void Login(ClientSocketConnection socket, string user, string password, string resource)
            {
                // Any password other than "secret" fails with InvalidLogin before the socket is
                // added, so the intruder in the main test is refused.
                if (password != "secret") throw new ChatSocketException("Wrong password", ChatError.InvalidLogin);
                AddUserSocket(user, socket);
            }

            public override void Logout(ClientSocketConnection socket, string user) => RemoveUserSocket(user, socket);

            public override Message SendMessage(string user, string target, ChatType type, string text)
            {
                // The reply goes to the sender as an event from the target, with the text
                // prefixed. Example: alice sends "hello" to bob and gets an event from bob with
                // text "re: hello".
                SendEvent(new MessageReceivedMethod(user, new MessageReceived { Target = target, Type = type, Sender = target, Text = "re: " + text, Timestamp = DateTime.Now }));
                // The returned Message echoes the sent text with the caller as Sender; the test
                // checks both fields.
                return new Message { Target = target, Sender = user, Text = text, Type = type, Timestamp = DateTime.Now };
            }

            /// <summary>
            /// The test does not reach these operations; each one throws NotSupportedException.
            /// </summary>
            public override void AcceptChatInvite(string user, string target, ChatType type) => throw new NotSupportedException();
            public override void AddContact(string user, string target, string targetDisplayName, string group) => throw new NotSupportedException();
            public override void CloseChat(string user, string target, ChatType type) => throw new NotSupportedException();
            public override void LeaveChat(string user, string target, ChatType type) => throw new NotSupportedException();
            public override IEnumerable<ChatMessage> ReadMessages(string user, DateTime lastUpdate) => throw new NotSupportedException();
            public override void RemoveContact(string user, string target) => throw new NotSupportedException();
            public override void SendChatInvite(string user, string target, ChatType type, string inviteUser) => throw new NotSupportedException();
            public override void SetStatus(string user, string availability, string message) => throw new NotSupportedException();
        }

        /// <summary>A service folder whose config.xml names the database; the password is Base64 as in the environment variables.</summary>
        internal static string ServiceFolder(int sqlPort)
        {
            // A new GUID in "N" format, 32 hex digits without hyphens, gives every call its own
            // folder.
            string folder = Path.Combine(Path.GetTempPath(), "zychat" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The address uses the host,port form that SQL Server accepts, and the password is the
            // Base64 of its UTF-8 bytes.
            File.WriteAllText(Path.Combine(folder, "config.xml"), $"<config><SqlServerAddress>127.0.0.1,{sqlPort}</SqlServerAddress><SqlUserName>zydesk</SqlUserName>" +
                $"<SqlPassword>{Convert.ToBase64String(Encoding.UTF8.GetBytes("zydesk"))}</SqlPassword><SqlDatabase>ZYDB</SqlDatabase></config>");
            return folder;
        }

        [Fact]
        public void ProxyLogsInAndExchangesMessagesWithServerHalf()
        {
            MasterResource master = null;
            SocketServer server = null;
            ConnectionHandler handler = null;
            string folder = ServiceFolder(sql.Port);
            try
            {
                master = new MasterResource(folder, "ZyChat");
                // The controller constructor has to be set before Start.
                master.SetControllerConstructor(tenant => new ChatController(new EchoChatManager()));
                master.Start();
                // The selector casts each tenant controller back to ChatController to get its
                // manager.
                handler = new ConnectionHandler(master, controller => ((ChatController)controller).Manager);
                var listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                listener.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                server = new SocketServer(listener, handler, new DefaultSocketOptions());
                server.BeginListen();
                // ActivatedEvent has to fire before ListeningPort is read by the clients below.
                Assert.True(server.ActivatedEvent.WaitOne(5000));

                // Rejected credentials are reported, not retried.
                var intruder = new ChatUserProxy("127.0.0.1", server.ListeningPort, new Language(), "mallory", "guess", "desk");
                var refused = new ManualResetEvent(false);
                intruder.AuthorizationFailed += (s, e) => refused.Set();
                intruder.Connect();
                // AuthorizationFailed must fire within 15 seconds, and the proxy must stay
                // disconnected afterwards.
                Assert.True(refused.WaitOne(15000));
                Assert.False(intruder.Connected);

                var proxy = new ChatUserProxy("127.0.0.1", server.ListeningPort, new Language(), "alice", "secret", "desk");
                var changed = new ManualResetEvent(false);
                proxy.ConnectionChanged += (s, e) => changed.Set();
                proxy.Connect();
                // ConnectionChanged is the signal that login finished, and the status then reads
                // the Language's Connected text.
                Assert.True(changed.WaitOne(15000));
                Assert.Equal("Connected", proxy.ConnectionStatus);

                MessageReceived received = null;
                var gotReply = new ManualResetEvent(false);
                // The handler is attached before sending, so an echo event that arrives quickly is
                // not missed.
                proxy.ChatUserHandler.MessageReceived += (s, e) => { received = e.Body; gotReply.Set(); };
                Message sent = proxy.ChatUserHandler.SendMessage("bob", "hello", ChatType.ChatMessage);
                Assert.Equal("alice", sent.Sender);
                Assert.Equal("hello", sent.Text);
                // The echo comes as a separate event after SendMessage returns, so the test waits
                // for it.
                Assert.True(gotReply.WaitOne(5000));
                Assert.Equal("bob", received.Sender);
                Assert.Equal("re: hello", received.Text);
                proxy.Disconnect();
            }
            finally
            {
                // Null-conditional calls cover setup that failed part way through; the folder is
                // deleted last, after master has stopped.
                server?.Dispose();
                handler?.Close();
                master?.Stop();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TenantNotFoundErrorIsParsedByName()
        {
            // The server-side and the client-library parsers must both map the same name.
            Assert.Equal(ChatError.TenantNotFound, EnumParser.ConvertToChatError("TenantNotFound"));
            Assert.Equal(Brivevan.Cs.Lib.ChatClient.Message.ChatError.TenantNotFound, Brivevan.Cs.Lib.ChatClient.Message.EnumParser.ConvertToChatError("TenantNotFound"));
        }

        [Fact]
        public void ServerHalfAnswersPingAfterBodyThatIsNoChatRequest()
        {
            // Null master and selector are enough here, since the test never logs in.
            var handler = new ConnectionHandler(null, null);
            var listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            listener.Bind(new IPEndPoint(IPAddress.Loopback, 0));
            var server = new SocketServer(listener, handler, new DefaultSocketOptions());
            try
            {
                server.BeginListen();
                Assert.True(server.ActivatedEvent.WaitOne(5000));
                // NoDelay together with the sleeps below sends each piece as its own write, so the
                // server receives the ping split in two.
                using (var client = new TcpClient { NoDelay = true })
                {
                    client.Connect(IPAddress.Loopback, server.ListeningPort);
                    var stream = client.GetStream();
                    // A message the server cannot read, then a ping that arrives in two pieces.
                    foreach (string part in new[] { "Content-Length: 8\r\n\r\n<hello/>", "pi", "ng\r\n\r\n" })
                    {
                        byte[] data = Encoding.UTF8.GetBytes(part);
                        stream.Write(data, 0, data.Length);
                        Thread.Sleep(300);
                    }
                    stream.ReadTimeout = 5000;
                    var reply = new byte[64];
                    // A single Read is expected to return the whole pong reply.
                    Assert.Equal("pong\r\n\r\n", Encoding.UTF8.GetString(reply, 0, stream.Read(reply, 0, reply.Length)));
                }
            }
            finally
            {
                server.Dispose();
                handler.Close();
            }
        }
    }
}
