/*
 * Keeps one socket connection to the bus at a time and gives each connection its own background
 * reader thread. ConnectToHost replaces any earlier connection and starts the reader. When V2 is
 * preferred, it sends a register message and blocks on _readyEvent, which the reader sets on an
 * Ack (taking its version) or on an Error. Each send method builds its message through the shared
 * ProtocolManager and goes through Send. Received notifications pile up in
 * ReceivePresenceDataQueue until GetPresenceData drains them as tuples.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Brivevan.Common.Base.Sockets;
using Brivevan.Common.MessageBus.Interface.Data;
using Brivevan.Common.MessageBus.Interface.Protocol;
using Brivevan.Common.MessageBus.Interface.Protocol.Version.Message;
using Brivevan.Common.Utilities.Collections;
using NLog;

namespace Brivevan.Common.MessageBus.Interface
{
    /// <summary>
    /// Client of the ZYGO message bus: one TCP connection, a reader thread that queues every
    /// received NOTIFY as PresenceData, and the send methods of IMessageBus. With preferV2 the bus
    /// registers the service name and uses ZYGO/0.2 once the server's ACK allows it; otherwise, or
    /// without an ACK within 5 s, it speaks ZYGO/0.1.
    /// </summary>
    public class MessageBus : IMessageBus
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        private readonly Encoding _encoder;
        private readonly bool _preferV2;
        private readonly string _serviceName;
        private readonly ProtocolManager _protocolManager;
        /// <summary>
        /// ConnectToHost resets this event and the reader thread sets it on an Ack or an Error, so
        /// ConnectToHost can stop waiting before the 5 s are up.
        /// </summary>
        private readonly ManualResetEvent _readyEvent = new ManualResetEvent(false);
        /// <summary>
        /// This field is replaced on each connect and set to null by Disconnect. Readers copy it to
        /// a local first, so a concurrent Disconnect cannot null it between the check and the use.
        /// </summary>
        private SocketConnection _connection;

#pragma warning disable CS0618 // SafeEventQueue is what the callers wait on
        public readonly SafeEventQueue<PresenceData> ReceivePresenceDataQueue = new SafeEventQueue<PresenceData>();
#pragma warning restore CS0618

        public MessageBus(Encoding encoder, bool preferV2, string serviceName)
        {
            // A null encoder falls back to UTF-8, and the same encoding goes to the
            // ProtocolManager and to every SocketConnection made later.
            _encoder = encoder ?? Encoding.UTF8;
            _preferV2 = preferV2;
            _serviceName = serviceName;
            _protocolManager = new ProtocolManager(_encoder);
        }

        public event EventHandler ConnectionChanged;

        public bool Connected => _connection != null && _connection.IsConnected;

        /// <summary>
        /// True once the protocol version for this connection is settled.
        /// </summary>
        public bool IsReady { get; private set; }

        public ProtocolVersion ZygoVersion => _protocolManager.ZygoVersion;

        public void ConnectToHost(string address, int port)
        {
            // The old connection is dropped and the version reset to ZygoV1 before the new reader
            // starts, so an Ack from the new server is the only thing that can raise the version.
            Disconnect();
            IsReady = false;
            _readyEvent.Reset();
            _protocolManager.ZygoVersion = ProtocolVersion.ZygoV1;

            var connection = new SocketConnection(ZYGO.lineEnd, _encoder, false);
            // Listeners get ConnectionChanged both for the connect below and later when the socket
            // closes.
            connection.Closed += (s, e) => ConnectionChanged?.Invoke(this, EventArgs.Empty);
            connection.ConnectToHost(address, port);
            _connection = connection;
            // The reader is given this connection instance rather than the field, so the reader of
            // a replaced connection reads and finally disposes only its own socket.
            new Thread(() => Receive(connection)) { IsBackground = true, Name = "MessageBus receiver" }.Start();
            ConnectionChanged?.Invoke(this, EventArgs.Empty);

            if (_preferV2)
            {
                Send(_protocolManager.GenerateRegisterMessage(_serviceName, null));
                // The result of WaitOne is ignored. After 5 s without an Ack or Error the version
                // stays ZygoV1 and the bus still counts as ready.
                _readyEvent.WaitOne(5000);
            }
            IsReady = true;
        }

        public void Disconnect()
        {
            var connection = _connection;
            _connection = null;
            connection?.Dispose();
        }

        public IEnumerable<Tuple<string, string, string, int?>> GetPresenceData(int timeoutMillis)
        {
            if (timeoutMillis > 0)
            {
                // With timeoutMillis of 0 or less there is no wait, and whatever is already queued
                // is returned, possibly nothing.
                ReceivePresenceDataQueue.NewDataEvent.WaitOne(timeoutMillis);
            }
            return ReceivePresenceDataQueue.Get().Select(x => Tuple.Create(x.Type, x.Id, x.Data, x.TenantId));
        }

        public void SendNotify(string type, string id, string data, int? tenantId = null)
        {
            Send(_protocolManager.GenerateNotifyMessage(new PresenceData(type, id, data, tenantId)));
        }

        public void SendSubscribe(string type, string id, int? tenantId = null, int period = Protocol.Version.Message.Subscribe.Period.Continuesly)
        {
            Send(_protocolManager.GenerateSubscribeMessage(type, id, tenantId, period));
        }

        public void SendUnSubscribe(string type, string id, int? tenantId = null)
        {
            Send(_protocolManager.GenerateUnSubscribeMessage(type, id, tenantId));
        }

        public void SetServiceIdentifier(string serviceId)
        {
            Send(_protocolManager.GenerateRegisterMessage(serviceId, null));
        }

        private void Send(ZYGOMessage message)
        {
            var connection = _connection;
            // A negative result from the socket send counts as a failure, the same as having no
            // connection at all.
            if (connection == null || connection.Send(message.ToString()) < 0)
            {
                throw new InvalidOperationException("Not connected to zygo");
            }
        }

        private void Receive(SocketConnection connection)
        {
            try
            {
                while (connection.IsConnected)
                {
                    var message = _protocolManager.Receive(connection.SocketReader);
                    if (message is Notify)
                    {
                        // The target is "type:id"; the sender wrote spaces in it as %20.
                        var target = message.RequestLine.targetUri.Replace("%20", " ");
                        // The target is split at the first delimiter: the part before it is the
                        // type, everything after it is the id, which may hold further delimiters.
                        // With no delimiter the whole target becomes the type and the id is empty.
                        var delimiter = target.IndexOf(ZYGOMessage.typeKeyDelimiter, StringComparison.Ordinal);
                        var type = delimiter < 0 ? target : target.Substring(0, delimiter);
                        var id = delimiter < 0 ? string.Empty : target.Substring(delimiter + 1);
                        ReceivePresenceDataQueue.Insert(new PresenceData(type, id, message.Body, message.TenantId));
                    }
                    else if (message is Ack ack)
                    {
                        // The version in the Ack decides the protocol for the rest of this
                        // connection.
                        _protocolManager.ZygoVersion = ack.GetVersion();
                        _readyEvent.Set();
                    }
                    else if (message is Error)
                    {
                        _logger.Warn("Zygo answered with an error: " + message);
                        // An Error also releases a waiting ConnectToHost, which then stays on
                        // ZygoV1.
                        _readyEvent.Set();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure after the socket has already closed is expected during Disconnect and
                // is not logged.
                if (connection.IsConnected)
                {
                    _logger.Warn(ex, "Zygo receive failed, closing connection");
                }
            }
            // The reader disposes its connection on every way out of the loop, so a server that
            // closes the socket also ends the connection here.
            connection.Dispose();
        }
    }
}
