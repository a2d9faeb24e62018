/*
 * Keeps one TCP connection to the presence server, turns outgoing notify and subscribe requests
 * into protocol messages, and turns each received message into a PresenceData handed to
 * NotifyReceived. ConnectToHost stores the new socket in the shared connection field and starts a
 * background reader bound to that same socket. Disconnect and connection_Closed clear the field
 * and dispose the socket, and the reader then stops. Every method copies the field into a local
 * before using it, because the field can be cleared from another thread at any time.
 * ConnectionChanged is raised after each successful connect and after each teardown.
 */
using System;
using System.Text;
using System.Threading;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Mod.Presence.PresenceClient.Data;
using Brivevan.Cs.Mod.Presence.PresenceClient.Protocol;
using Brivevan.Cs.Mod.Presence.PresenceClient.Protocol.Message;
using Brivevan.Cs.Mod.Presence.PresenceClient.Protocol.Version.ZYGO_0_1;

namespace Brivevan.Cs.Mod.Presence.PresenceClient
{
    /// <summary>
    /// The connection to the ZyGo presence server (ZYGO/0.1 text messages over TCP, code page
    /// 1252): sends NOTIFY and SUBSCRIBE, and hands every NOTIFY it receives to NotifyReceived.
    /// </summary>
    public class PresenceClient
    {
        /// <summary>
        /// Names both the log entries and the receive thread.
        /// </summary>
        private const string logId = "PresenceClient";
        /// <summary>
        /// Sent as the Duration header value, by SendSubscribe and SendUnSubscribe respectively.
        /// </summary>
        private const int subscribeContinuously = 1;
        private const int subscribeEnd = 0;

        /// <summary>
        /// Characters the code page cannot hold become "?" when encoding and when decoding, so an
        /// unmappable character neither throws nor stops a send or a read.
        /// </summary>
        private readonly Encoding encoder = Encoding.GetEncoding(1252, new EncoderReplacementFallback("?"), new DecoderReplacementFallback("?"));
        private SocketConnection connection;

        public delegate void NotifyEventHandler(PresenceData data);

        public event EventHandler ConnectionChanged;
        /// <summary>
        /// Raised by Disconnect while the connection is still up, so a last NOTIFY can go out.
        /// </summary>
        public event EventHandler BeforeDisconnect;
        public event NotifyEventHandler NotifyReceived;

        public bool Connected
        {
            get
            {
                // A local copy, so the null check and IsConnected read the same object even if
                // another thread clears the field in between.
                var c = connection;
                return c != null && c.IsConnected;
            }
        }

        /// <summary>
        /// Throws when the server cannot be reached.
        /// </summary>
        public void ConnectToHost(string address, int port)
        {
            var c = new SocketConnection(ZYGO.lineEnd, encoder, false);
            c.ConnectToHost(new HostAddress(address), new HostPort(port));
            // Closed is hooked only after the connect succeeds, so a throwing ConnectToHost leaves
            // no handler and leaves the previous field value untouched.
            c.Closed += connection_Closed;
            // Set before ConnectionChanged is raised, so its handlers already see Connected as
            // true.
            connection = c;
            // The thread gets c, not the field, so each reader keeps to its own socket even after
            // a reconnect replaces the field.
            new Thread(() => Receive(c)) { IsBackground = true, Name = logId }.Start();
            OnConnectionChanged();
        }

        public void Disconnect()
        {
            // Checked before the field is cleared, because a last NOTIFY sent from the handler
            // still needs the socket.
            if (Connected && BeforeDisconnect != null)
            {
                BeforeDisconnect(this, EventArgs.Empty);
            }
            var c = connection;
            // Cleared before disposing, so Send drops later messages and the reader's catch sees a
            // different connection and does not log this expected stop.
            connection = null;
            if (c != null)
            {
                // Unhooked first, so connection_Closed cannot tear the same socket down again or
                // raise ConnectionChanged a second time.
                c.Closed -= connection_Closed;
                c.Dispose();
                OnConnectionChanged();
            }
        }

        public void SendNotify(PresenceData data)
        {
            Send(ProtocolHandler.GenerateNotifyMessage(Target(data.Type, data.Id), data.Data, encoder));
        }

        public void SendSubscribe(string type, string id)
        {
            Send(ProtocolHandler.GenerateSubscribeMessage(Target(type, id), subscribeContinuously, encoder));
        }

        public void SendUnSubscribe(string type, string id)
        {
            Send(ProtocolHandler.GenerateSubscribeMessage(Target(type, id), subscribeEnd, encoder));
        }

        private static string Target(string type, string id)
        {
            // A null or empty id gives the bare type. Otherwise the result is type, delimiter and
            // id. Receive splits at the first delimiter, so a type containing the delimiter would
            // not come back whole.
            return string.IsNullOrEmpty(id) ? type : type + ZYGOMessage.typeKeyDelimiter + id;
        }

        /// <summary>
        /// A message for a closed connection is dropped: the subscribers subscribe again when the
        /// connection comes back.
        /// </summary>
        private void Send(ZYGOMessage message)
        {
            var c = connection;
            // A negative result from Send is treated as not sent, just like a missing connection.
            if (c == null || c.Send(message.ToString()) < 0)
            {
                Log.LogWarningLowLevel(logId, "Not connected, not sent: " + message.RequestLine.methodName + " " + message.RequestLine.targetUri);
            }
        }

        /// <summary>
        /// Reads messages until the connection is disposed; a message that does not parse is
        /// logged and skipped.
        /// </summary>
        private void Receive(SocketConnection c)
        {
            try
            {
                while (true)
                {
                    string requestLine = c.SocketReader.ReadLine();
                    // A line that is not a version-0.1 request line is skipped, and reading goes
                    // on with the next line.
                    if (ZYGO.GetZYGOMessageVersion(requestLine) != ZYGO.SupportedVersion.version_0_1)
                    {
                        continue;
                    }
                    try
                    {
                        // Parse reads the headers and body that follow the request line from the
                        // same reader.
                        ZYGOMessage message = ProtocolHandler.Parse(requestLine, c.SocketReader, encoder);
                        // Undoes the %20 that Message.ToString writes for spaces in outgoing
                        // targets.
                        string target = message.RequestLine.targetUri.Replace("%20", " ");
                        // The split mirrors Target. A target with no delimiter becomes the type
                        // with an empty id. A target of type, delimiter and id yields both parts,
                        // and any later delimiters stay in the id.
                        int delimiter = target.IndexOf(ZYGOMessage.typeKeyDelimiter, StringComparison.Ordinal);
                        var data = delimiter < 0
                            ? new PresenceData(target, string.Empty, message.Body)
                            : new PresenceData(target.Substring(0, delimiter), target.Substring(delimiter + 1), message.Body);
                        // Handlers run on this receive thread. An exception from a handler that is
                        // not a ZYGOException reaches the outer catch and ends the loop.
                        if (NotifyReceived != null)
                        {
                            NotifyReceived(data);
                        }
                    }
                    catch (ZYGOException ex)
                    {
                        Log.LogWarningLowLevel(logId, ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged only while c is still the current connection. A stop caused by Disconnect
                // or connection_Closed, which clear the field first, stays quiet.
                if (connection == c)
                {
                    Log.LogExceptionLowLevel(logId, "Receive stopped", ex);
                }
            }
        }

        /// <summary>
        /// The server closed the connection: disposing it also ends the receive thread.
        /// </summary>
        private void connection_Closed(object sender, EventArgs e)
        {
            var c = (SocketConnection) sender;
            c.Closed -= connection_Closed;
            // Cleared only if the field still holds this socket, so a newer connection made in the
            // meantime is kept.
            if (connection == c)
            {
                connection = null;
            }
            c.Dispose();
            OnConnectionChanged();
        }

        private void OnConnectionChanged()
        {
            if (ConnectionChanged != null)
            {
                ConnectionChanged(this, EventArgs.Empty);
            }
        }
    }
}
