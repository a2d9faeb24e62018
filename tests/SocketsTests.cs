/*
 * Runs the library's TCP classes against real loopback sockets. Each test opens a TcpListener on a
 * port the OS picks, connects the class under test to it, and plays the other end by writing raw
 * bytes with Write and reading what comes back. SocketConnection and XmlSocketConnection are
 * checked for how their SocketReader cuts the incoming stream into lines or XML messages.
 * NetworkConnection is checked for its reachability probe, and SocketServer for handing a request
 * that arrives in pieces to a handler. The last test checks HTTPRequest on its own, with no
 * socket.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Sockets;
using Xunit;

namespace Zydesk.Tests
{
    public class SocketsTests
    {
        private static TcpListener Listen()
        {
            // Port 0 lets the OS choose a free port, so tests never collide on a fixed number;
            // PortOf reads the chosen port back after Start.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            return listener;
        }

        private static int PortOf(TcpListener l) => ((IPEndPoint)l.LocalEndpoint).Port;

        private static void Write(Stream s, string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            s.Write(b, 0, b.Length);
            // Flushing makes the bytes leave before the test goes on to wait for the other side to
            // read them.
            s.Flush();
        }

        [Fact]
        public void SocketConnectionSendsReadsLinesAndRaisesClosedWhenPeerLeaves()
        {
            TcpListener listener = Listen();
            var conn = new SocketConnection(Encoding.UTF8, false);
            var closed = new ManualResetEvent(false);
            conn.Closed += (s, e) => closed.Set();
            conn.ConnectToHost(new HostAddress("127.0.0.1"), new HostPort(PortOf(listener)));
            using (TcpClient peer = listener.AcceptTcpClient())
            {
                conn.Send("hello\r\n");
                var reader = new StreamReader(peer.GetStream(), Encoding.UTF8);
                Assert.Equal("hello", reader.ReadLine());
                // "tw" is half of the next line. ReadLine must return only "one", and
                // ReadLineNoWait then finds no complete line and gives null instead of blocking.
                // Once "o\r\n" arrives, the two halves join to "two".
                Write(peer.GetStream(), "one\r\ntw");
                Assert.Equal("one", conn.SocketReader.ReadLine());
                Assert.Null(conn.SocketReader.ReadLineNoWait());
                Write(peer.GetStream(), "o\r\n");
                Assert.Equal("two", conn.SocketReader.ReadLine());
            }
            // Leaving the using block closes the peer, and that must raise Closed within five
            // seconds.
            Assert.True(closed.WaitOne(5000));
            conn.Dispose();
            listener.Stop();
        }

        [Fact]
        public void ConnectToClosedPortThrowsSocketSendException()
        {
            TcpListener listener = Listen();
            // The port was free a moment ago and nothing listens on it after Stop, so the connect
            // is refused and surfaces as SocketSendException.
            int port = PortOf(listener);
            listener.Stop();
            var conn = new SocketConnection(Encoding.UTF8, false);
            Assert.Throws<SocketSendException>(() => conn.ConnectToHost(new HostAddress("127.0.0.1"), new HostPort(port)));
        }

        [Fact]
        public void WaitForUpdateIsSignalledWhenTheProbeFailsAtOnce()
        {
            // With a null host the probe fails at once; the handle must still be signalled, and
            // Available stays false.
            var connection = new NetworkConnection(new HostAddress(null), new HostPort(1433));
            Assert.True(connection.WaitForUpdate().WaitOne(5000));
            Assert.False(connection.Available);
        }

        [Fact]
        public void WaitForUpdateHandleCanStillBeWaitedOnAfterTheProbeEnds()
        {
            TcpListener listener = Listen();
            var connection = new NetworkConnection(new HostAddress("127.0.0.1"), new HostPort(PortOf(listener)));
            WaitHandle update = connection.WaitForUpdate(true);
            // The pause lets the probe finish before the wait begins, so this checks that the
            // handle stays signalled after the probe, not only while it runs.
            Thread.Sleep(1000);
            Assert.True(update.WaitOne(5000));
            Assert.True(connection.Available);
            listener.Stop();
        }

        [Fact]
        public void XmlSocketConnectionSplitsStreamIntoXmlMessages()
        {
            TcpListener listener = Listen();
            var conn = new XmlSocketConnection(Encoding.UTF8, false);
            conn.ConnectToHost(new HostAddress("127.0.0.1"), new HostPort(PortOf(listener)));
            using (TcpClient peer = listener.AcceptTcpClient())
            {
                // The first message is cut inside its closing tag, and the second follows it
                // straight away with no separator. Each ReadLine must return one whole message,
                // with the XML declaration kept on the first.
                Write(peer.GetStream(), "<?xml version=\"1.0\"?><Event id=\"1\"><a/></Ev");
                Write(peer.GetStream(), "ent><Ping>x</Ping>");
                Assert.Equal("<?xml version=\"1.0\"?><Event id=\"1\"><a/></Event>", conn.SocketReader.ReadLine());
                Assert.Equal("<Ping>x</Ping>", conn.SocketReader.ReadLine());
            }
            conn.Dispose();
            listener.Stop();
        }

        /// <summary>
        /// Answers the first complete HTTP request on a connection and records it; NewClientData
        /// runs on each arrival of data, so it can see a request in parts.
        /// </summary>
        private class HttpHandler : SocketServer.ISocketServerConnectionHandler
        {
            public HTTPProtocolManager.HTTPRequest Request;
            public readonly ManualResetEvent Closed = new ManualResetEvent(false);

            public void NewClientConnection(ClientSocketConnection connection) { }

            public void NewClientData(ClientSocketConnection connection)
            {
                try
                {
                    // While the reader holds only part of the request, parsing throws
                    // DataNotReadyException and nothing is sent. SendAndClose runs only after a
                    // full parse, and the close that follows leads to ClosedClientConnection.
                    Request = HTTPProtocolManager.ParseHTTPRequest(connection.SocketReader);
                    connection.SendAndClose(HTTPProtocolManager.HTTPResponse.CreateOKResponse(true).ToString());
                }
                catch (StringConstructorUncontroled.DataNotReadyException)
                {
                    // the rest of the request comes with the next data
                }
            }

            public void ClosedClientConnection(ClientSocketConnection connection) => Closed.Set();
        }

        [Fact]
        public void SocketServerHandsHttpRequestToHandlerAndAnswers()
        {
            // A throwaway listener finds a free port and releases it so the server can bind to it.
            TcpListener probe = Listen();
            int port = PortOf(probe);
            probe.Stop();
            var handler = new HttpHandler();
            var server = new SocketServer(port, handler);
            server.BeginListen();
            // WaitAny returns 0 only if ActivatedEvent is set first; 1 would mean StartupFailure,
            // and WaitHandle.WaitTimeout would mean the five seconds ran out.
            Assert.Equal(0, WaitHandle.WaitAny(new WaitHandle[] { server.ActivatedEvent, server.StartupFailure }, 5000));
            using (var client = new TcpClient("127.0.0.1", port))
            {
                // Content-Length 5 with only "hel" sent means the first parse finds the body
                // short. The pause lets the server handle this part on its own before "lo"
                // completes the body to "hello".
                Write(client.GetStream(), "POST /event HTTP/1.1\r\nHost: x\r\nContent-Length: 5\r\n\r\nhel");
                Thread.Sleep(100);
                Write(client.GetStream(), "lo");
                // ReadToEnd returns only when the server closes the connection, which SendAndClose
                // does after replying.
                string reply = new StreamReader(client.GetStream(), Encoding.UTF8).ReadToEnd();
                Assert.StartsWith("HTTP/1.1 200 OK\r\n", reply);
                Assert.Contains("Connection: close", reply);
            }
            Assert.True(handler.Closed.WaitOne(5000));
            Assert.Equal("POST", handler.Request.RequestLine.Method);
            Assert.Equal("hello", handler.Request.Body);
            server.Dispose();
        }

        [Fact]
        public void HttpBodyBytesMatchContentLengthInTheGivenEncoding()
        {
            var headers = new System.Collections.Generic.Dictionary<string, string>();
            // The body has non-ASCII characters, so its character count and byte count can differ.
            // Content-Length, which the constructor adds to the empty headers dictionary, must
            // equal the byte length from GetBodyAsBytes in the given encoding.
            var request = new HTTPProtocolManager.HTTPRequest("POST /event HTTP/1.1", headers, "Grüße", Encoding.GetEncoding(28591));
            Assert.Equal(headers["Content-Length"], request.GetBodyAsBytes().Length.ToString());
        }
    }
}
