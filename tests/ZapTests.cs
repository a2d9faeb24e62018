/*
 * Plays the server end of a Zap connection on a loopback TcpListener while a ZapClient connects to
 * it. The test writes raw header blocks to the accepted stream and reads the client's requests
 * back. Connect performs the nonce handshake, with the reply split across two writes, and LogIn
 * adds a Login reply on top of it. Await subscribes to a client event before running an action,
 * then waits up to ten seconds for the event, so callbacks raised on other threads reach the test.
 * Dispose waits for the client to report closed before stopping the listener.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;
using Zap;

namespace Zydesk.Tests
{
    /// <summary>
    /// The Zap client (040) against the switch server's side of one connection played in the test.
    /// </summary>
    public class ZapTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the operating system pick a free port, which is read back from
        /// LocalEndpoint.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly ZapClient client = new ZapClient();
        /// <summary>
        /// Null until Connect accepts the client's connection.
        /// </summary>
        Stream server;

        public ZapTests()
        {
            listener.Start();
        }

        // Close ends on a thread of its own and releases the Connect wait that every ZapSocket
        // shares, so the next test's client must not connect before it is done.
        public void Dispose()
        {
            var closed = new ManualResetEventSlim();
            // Subscribed before Close so the event cannot fire before anyone is listening.
            client.OnClosed += (s, e) => closed.Set();
            // The test waits for the close event only when Close returns 0.
            if (client.Close() == 0)
                closed.Wait(10000);
            listener.Stop();
        }

        void Send(string text)
        {
            // UTF-8 bytes; the replies here are all ASCII.
            var bytes = Encoding.UTF8.GetBytes(text);
            server.Write(bytes, 0, bytes.Length);
        }

        // Reads one request block of the client (up to its blank line).
        string ReadRequest()
        {
            var sb = new StringBuilder();
            int b;
            // Stops at the end of the stream, so a connection the client closed fails the test.
            while (!sb.ToString().EndsWith("\r\n\r\n") && (b = server.ReadByte()) != -1) sb.Append((char)b);
            return sb.ToString();
        }

        static T Await<T>(Action<Action<T>> subscribe, Action act)
        {
            T value = default(T);
            var done = new ManualResetEventSlim();
            // The callback stores the event value and then releases the wait.
            subscribe(v => { value = v; done.Set(); });
            // The action runs only after the subscription, so an event raised at once is not lost.
            act();
            // Fails the test if the event does not arrive within ten seconds.
            Assert.True(done.Wait(10000));
            return value;
        }

        ConnectedEventArgs Connect()
        {
            // A return value of 0 is expected from a connect that is accepted.
            Assert.Equal(0, client.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
            server = listener.AcceptTcpClient().GetStream();
            // Makes ReadRequest fail after ten seconds rather than hang.
            server.ReadTimeout = 10000;
            // The first request the client sends is GetNonce.
            Assert.Equal("Request: GetNonce\r\n\r\n", ReadRequest());
            // The reply arrives in two pieces, cut inside a header.
            return Await<ConnectedEventArgs>(f => client.OnConnected += (s, e) => f(e), () =>
            {
                Send("Response: GetNonce\r\nState: Success\r\nNon");
                // The pause makes it likely that the client reads the two pieces separately.
                Thread.Sleep(100);
                Send("ce: n1\r\nServerVersion: 2.4\r\n\r\n");
            });
        }

        LoggedInEventArgs LogIn()
        {
            Connect();
            return Await<LoggedInEventArgs>(f => client.OnLoggedIn += (s, e) => f(e), () =>
                Send("Response: Login\r\nState: Success\r\nZapUserID: 7\r\nUsername: ada\r\nDisplayname: Ada\r\nAuthLevel: User\r\nUserState: Busy\r\nCauseText: out%3A%20lunch\r\nZapUserID: 8\r\nUsername: bob\r\nAuthLevel: User\r\n\r\n"));
        }

        [Fact]
        public void ConnectsAndLogsInFromServerReplies()
        {
            var logged = LogIn();
            // The local user comes from the first block of the Login reply.
            Assert.Equal(7, logged.Local.ZapUserID);
            Assert.Equal("ada", logged.Local.Username);
            Assert.Equal(AccessLevel.User, client.AccessLevel);
            // The reason is the decoded CauseText: "out%3A%20lunch" becomes "out: lunch".
            Assert.Equal("out: lunch", logged.Local.WorkState.Reason);
            Assert.Equal("bob", Assert.Single(logged.UsersLoggedIn).Username);
        }

        [Fact]
        public void RefusedLoginCarriesTheReason()
        {
            // The nonce "n1" can only come out whole if the two pieces were joined across the cut.
            Assert.Equal("n1", Connect().Nonce);
            var failed = Await<FailedEventArgs>(f => client.OnLoginFailed += (s, e) => f(e), () =>
                Send("Response: Login\r\nState: Error\r\nReason: License limit reached\r\n\r\n"));
            Assert.Equal("License limit reached", failed.Reason);
            // After a refused login the client stays at Connected.
            Assert.Equal(AccessLevel.Connected, client.AccessLevel);
        }

        [Fact]
        public void PingAndMessageWithBodyInOneRead()
        {
            LogIn();
            var pinged = new ManualResetEventSlim();
            client.OnPing += (s, e) => pinged.Set();
            var message = Await<MessageReceivedEventArgs>(f => client.OnMessageReceived += (s, e) => f(e), () =>
                Send("Event: Ping\r\n\r\nEvent: MessageReceived\r\nZapUserID: 8\r\nUsername: bob\r\nContentType: text\r\nContentLength: 7\r\n\r\nh\r\n\r\nlo"));
            // Checked without waiting, because Ping comes before the message in the same data.
            Assert.True(pinged.IsSet);
            Assert.Equal("bob", message.Username);
            Assert.Equal("h\r\n\r\nlo", Encoding.UTF8.GetString(message.Message));
        }

        [Fact]
        public void RefusesNumbersAndCleansNamesBeforeSip()
        {
            LogIn();
            // A number containing CR LF is refused with -99.
            Assert.Equal(-99, client.SetCallerNumber("zy1", "12\r\n3"));
            // The display name is accepted; the request that reaches the server has the quotes and
            // angle brackets removed.
            Assert.Equal(0, client.SetDisplayname("zy1", "Ada \"The\" <Countess>"));
            Assert.Contains("Displayname: Ada The Countess\r\n", ReadRequest());
        }

        [Fact]
        public void RefusedConnectFailsAtOnceAsRefused()
        {
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // With the listener stopped, the connection attempt is refused.
            listener.Stop();
            // The third argument is 30000; the failure must still arrive within Await's ten
            // seconds.
            var failed = Await<FailedEventArgs>(f => client.OnConnectFailed += (s, e) => f(e), () => client.Connect("127.0.0.1", port, 30000));
            Assert.Equal("Connect() returned -3", failed.Reason);
        }
    }
}
