/*
 * Wraps one client TCP socket. ConnectToHost creates a fresh StringConstructor buffer and
 * SocketStringReader through two virtual factories, then connects either to an IP literal or to
 * addresses found by DNS. After that it starts a receive loop: BeginReceive and HandleReceive keep
 * one asynchronous read pending and append each chunk to the buffer, where SocketReader reads it.
 * Send writes straight to the socket. Close and Dispose tear down the socket in steps and raise
 * Closed and Disposed. With monitoring on, a static timer shared by all instances checks
 * registered connections every 5 seconds and disposes those found disconnected.
 */
using System;
using System.Net.Sockets;
using Brivevan.Cs.Lib.Data;
using System.Text;
using System.Net;
using System.IO;
using Brivevan.Cs.Lib.Net.Sockets;
using System.Timers;
using System.Collections.Generic;


namespace Brivevan.Cs.Lib.Net.Sockets
{
    public class SocketConnection : IDisposable
    {
        private const string logId = "SocketConnection";
        /// <summary>
        /// Takes the next value of the static counter, starting at 1; this field initializer runs
        /// before any constructor body.
        /// </summary>
        protected readonly int InstanceCounter = _counter++;
        public SocketConnection(bool monitorConnection)
            : this("\r\n", monitorConnection)
        {
            /* no operations */
        }
        public SocketConnection(Encoding encoder, bool monitorConnection)
            : this("\r\n", encoder, monitorConnection)
        {
            /* no operations */
        }
        public SocketConnection(string socketLineSeperator, bool monitorConnection)
            : this(socketLineSeperator, null, monitorConnection)
        {

        }
        public SocketConnection(string socketLineSeperator, Encoding encoding, bool monitorConnection)
        {
            addressFamily = AddressFamily.InterNetwork;
            socketType = SocketType.Stream;
            protocolType = ProtocolType.Tcp;

            this.monitorConnection = monitorConnection;
            this.receiveBuffer = new byte[4096];
            // Without an explicit encoding, code page 1252 is used, with '?' replacing characters
            // it cannot encode and bytes it cannot decode.
            this.encoding = encoding == null ? Encoding.GetEncoding(1252, new EncoderReplacementFallback("?"), new DecoderReplacementFallback("?")) : encoding;
            this.socketLineSeperator = socketLineSeperator;
        }

        private static int _counter = 1;
        private bool monitorConnection;
        private static Timer monitortimer;
        /// <summary>
        /// These lists are shared by all instances: connections holds the monitored connections,
        /// and closedconnections holds those found disconnected, waiting to be disposed on the next
        /// tick.
        /// </summary>
        private static readonly List<SocketConnection> connections;
        private static List<SocketConnection> closedconnections;

        static SocketConnection()
        {
            connections = new List<SocketConnection>();
            closedconnections = new List<SocketConnection>();
            monitortimer = new Timer();
            // AutoReset is off, so each start gives exactly one tick; the handler restarts the
            // timer itself while work remains.
            monitortimer.AutoReset = false;
            monitortimer.Elapsed += WorkerWrapper.PrepareTimerElapsed(monitortimer_Elapsed).Invoke;
            monitortimer.Interval = 5000;
        }
        /// <summary>
        /// Works in two phases, locking closedconnections and then connections. First it disposes
        /// the connections the previous tick collected; then it moves each connection that is now
        /// disconnected into closedconnections. As a result, a connection found disconnected is
        /// disposed about 5 seconds later. RemoveAt(i--) steps the index back so the element that
        /// shifts into slot i still gets checked. The timer restarts only while either list is
        /// non-empty; after that, MonitorConnection starts it on the next registration.
        /// </summary>
        private static void monitortimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            monitortimer.Stop();
            using (var l = ZyLock.Lock(closedconnections, "SocketConnection.monitortimer_Elapsed (closedconnections)"))
            {
                foreach (var sc in closedconnections)
                {
                    sc.Dispose();
                }
                closedconnections.Clear();

                using (var ll = ZyLock.Lock(connections, "SocketConnection.monitortimer_Elapsed (connections)"))
                {
                    for (int i = 0; i < connections.Count; i++)
                    {
                        if (!connections[i].IsConnected)
                        {
                            closedconnections.Add(connections[i]);
                            connections.RemoveAt(i--);
                        }
                    }
                    if (connections.Count > 0 || closedconnections.Count > 0)
                    {
                        monitortimer.Start();
                    }
                }
            }
        }
        /// <summary>
        /// Registers a connection only once; calling again with the same instance does nothing.
        /// </summary>
        private static void MonitorConnection(SocketConnection sc)
        {
            using (var l = ZyLock.Lock(connections, "SocketConnection.MonitorConnection (connections)"))
            {
                if (!(connections.Contains(sc)))
                {
                    connections.Add(sc);
                    if (!monitortimer.Enabled)
                    {
                        monitortimer.Start();
                    }
                }
            }
        }
        protected StringConstructor ReceiveBuffer { get { return messageBuffer; } }
        public long Received { get { return receivedtotal; } }
        public string SocketLineSeperator
        {
            get { return socketLineSeperator; }
        }
        public Encoding Encoding
        {
            get { return encoding; }
        }
        public string ConnectionDescription { get { return ConnectionDescriptionLocal + " - " + ConnectionDescriptionRemote; } }
        /// <summary>
        /// Both descriptions fall back to an empty string when there is no socket or no endpoint,
        /// which makes ConnectionDescription " - ".
        /// </summary>
        public string ConnectionDescriptionLocal { get { return socket != null && socket.LocalEndPoint != null ? socket.LocalEndPoint.ToString() : ""; } }
        public string ConnectionDescriptionRemote { get { return socket != null && socket.RemoteEndPoint != null ? socket.RemoteEndPoint.ToString() : ""; } }
        public SocketStringReader SocketReader
        {
            get { return socketreader; }
        }
        /// <summary>
        /// socket.Connected reflects the last socket operation, so this can stay true after the
        /// peer has gone, until a send or receive fails.
        /// </summary>
        public virtual bool IsConnected
        {
            get { return socket != null && socket.Connected; }
        }
        private HostAddress hostaddress;
        private HostPort hostport;
        private bool closing;
        private Socket socket;
        private AddressFamily addressFamily;
        private SocketType socketType;
        private ProtocolType protocolType;
        private Encoding encoding;
        private StringConstructor messageBuffer;
        private byte[] receiveBuffer;
        private long receivedtotal;
        private string socketLineSeperator;
        private SocketStringReader socketreader;
        public void ConnectToHost(HostAddress hostAddress, HostPort hostPort)
        {
            ConnectToHost(hostAddress, hostPort, false);
        }
        /// <summary>
        /// A port of 0 only logs a warning and returns without changing any state. The new buffer
        /// and reader are installed before the old buffer is disposed. The socket is created and
        /// connected under the same lock that Close uses. With useKeepAlive, keep-alive starts
        /// after 5000 ms idle and then checks every 1000 ms. A connect failure is traced and
        /// rethrown wrapped in a SocketSendException. isclosed is cleared only on success, and the
        /// receive loop starts after the lock is released.
        /// </summary>
        public void ConnectToHost(HostAddress hostAddress, HostPort hostPort, bool useKeepAlive)
        {
            if (hostPort.Value == 0)
            {
                Log.LogWarningLowLevel(logId, "hostPort.Value was zero => abort");
                return;
            }
            this.hostaddress = hostAddress;
            this.hostport = hostPort;

            StringConstructor oldMessageBuffer = messageBuffer;
            messageBuffer = CreateStringConstructor(this.encoding);
            this.socketreader = CreateSocketStringReader(messageBuffer, this.socketLineSeperator);
            if (oldMessageBuffer != null)
            {
                oldMessageBuffer.Dispose();
            }

            using (var l = ZyLock.Lock(connections, "SocketConnections.ConnectToHost (connect)"))
            {
                this.socket = new Socket(addressFamily, socketType, protocolType);
                Log.LogOkLowLevel(logId, string.Format("Socket created ({0}), addressFamily = {1}, socketType = {2}, protocolType = {3}", socket.Handle, addressFamily, socketType, protocolType));
                this.closing = false;
                if (useKeepAlive)
                {
                    socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                    SocketConnection.SetKeepAlive(socket, 5000, 1000);
                }
                try
                {
                    if (IPAddress.TryParse(hostAddress.Value, out IPAddress ipaddress))
                    {
                        this.socket.Connect(ipaddress, hostPort.Value);
                    }
                    else
                    {
                        // The host name is resolved, and Connect tries the returned addresses in
                        // turn until one accepts.
                        IPAddress[] addresses = System.Net.Dns.GetHostEntry(hostAddress.Value).AddressList;
                        this.socket.Connect(addresses, hostPort.Value);
                    }
                    Log.LogOkLowLevel(logId, string.Format("Connected to {0}, {1} ({2})", hostaddress, hostport, ToString()));
                    if (monitorConnection)
                    {
                        MonitorConnection(this);
                    }

                    isclosed = false;

                }
                catch (Exception ex)
                {
                    TraceLogger.LogTrace(ToString(), this.hostaddress.Value);
                    throw new SocketSendException(string.Format("SocketConnection.Connect error, Could not connect to {0}, {1} ({2})", hostaddress, hostport, ToString()), ex);
                }
            }
            if (!isclosed)
            {
                BeginReceive();
            }
            else
            {
                Log.LogWarningLowLevel(logId, string.Format("Not connected after ConnectToHost to {0}, {1} ({2})", hostaddress, hostport, ToString()));
            }
        }
        public int Send(string message)
        {
            return Send(encoding.GetBytes(message));
        }

        /// <summary>
        /// Returns the number of bytes the socket accepted, or -1 on any exception, including the
        /// null socket before the first connect. Errors are not logged once Close has set closing.
        /// </summary>
        public int Send(byte[] bytes)
        {
            int bytesSent;
            try
            {
                bytesSent = this.socket.Send(bytes);
            }
            catch (Exception exception)
            {
                if (!this.closing)
                {
                    TraceLogger.LogTrace(ToString(), this.hostaddress.Value);
                    Log.LogExceptionLowLevel(logId, string.Format("SocketConnection.Send error, Could not send data to {0}, {1} ({2})", hostaddress, hostport, ToString()), exception);
                }
                return -1;
            }
            return bytesSent;
        }
        /// <summary>
        /// Queues one read into the shared 4096-byte receiveBuffer. HandleReceive queues the next
        /// read only after appending this one, so two reads never fill the buffer at once. A
        /// failure closes the connection unless Close is already under way.
        /// </summary>
        protected virtual void BeginReceive()
        {
            if (this.socket.Connected)
            {
                try
                {
                    this.socket.BeginReceive(this.receiveBuffer, 0, this.receiveBuffer.Length, System.Net.Sockets.SocketFlags.None, new AsyncCallback(HandleReceive), this.socket);
                }
                catch (Exception ex)
                {
                    if (!this.closing)
                    {
                        TraceLogger.LogTrace(ToString(), this.hostaddress.Value);
                        Log.LogExceptionLowLevel(logId, string.Format("SocketConnection.BeginReceive error, Closing connection to {0}, {1} ({2})", hostaddress, hostport, ToString()), ex);
                        Close();
                    }
                }
            }
        }
        /// <summary>
        /// A positive count is appended and the next read is queued. A count of zero means the peer
        /// shut down its side; on a blocking socket, a zero-length append is made and the
        /// connection is closed. An exception, unless closing, or a socket that is no longer
        /// connected also leads to Close.
        /// </summary>
        private void HandleReceive(IAsyncResult result)
        {
            if (this.socket.Connected)
            {
                try
                {
                    int bytesReceived = this.socket.EndReceive(result);
                    this.receivedtotal += bytesReceived;
                    if (bytesReceived > 0)
                    {
                        this.messageBuffer.Append(this.receiveBuffer, 0, bytesReceived);
                        BeginReceive();
                    }
                    else if (this.socket.Blocking)
                    {
                        this.messageBuffer.Append(this.receiveBuffer, 0, 0);
                        Close();
                    }
                }
                catch (Exception ex)
                {
                    if (!this.closing)
                    {
                        TraceLogger.LogTrace(ToString(), this.hostaddress.Value);
                        Log.LogExceptionLowLevel(logId, string.Format("SocketConnection.EndReceive error, Closing connection to {0}, {1} ({2})", hostaddress, hostport, ToString()), ex);
                        Close();
                    }
                }
            }
            else
            {
                try { Close(); }
                catch (Exception ex) { Log.LogExceptionLowLevel(logId, "HandleReceive error: ", ex); }
            }
        }
        /// <summary>
        /// Raises Closed at most once per connect, since isclosed stays true until ConnectToHost
        /// succeeds again. With no handler attached, neither flag changes.
        /// </summary>
        private void OnClosed(EventArgs e)
        {
            if (!isclosed && this.Closed != null)
            {
                closing = false;
                isclosed = true;
                this.Closed(this, e);
            }
        }
        private void OnDisposed(EventArgs e)
        {
            if (this.Disposed != null)
            {
                this.Disposed(this, e);
            }
        }
        public event EventHandler Closed;
        public event EventHandler Disposed;
        /// <summary>
        /// Close runs first, so the socket is shut down before the buffer the receive loop appends
        /// to is disposed and set to null. Disposed is raised last.
        /// </summary>
        public virtual void Dispose()
        {
            Close();
            if (this.messageBuffer != null)
            {
                this.messageBuffer.Dispose();
                this.messageBuffer = null;
            }
            OnDisposed(EventArgs.Empty);
        }
        /// <summary>
        /// Shutdown, Disconnect(true) and Close each run in their own try, so a failure in one does
        /// not skip the rest. The socket field is never cleared here, so a repeated Close reaches
        /// Shutdown again on a closed socket; the ObjectDisposedException handlers log this as a
        /// warning. Closed is raised after the lock is released.
        /// </summary>
        public void Close()
        {
            using (var l = ZyLock.Lock(connections, "SocketConnections.Close (close)"))
            {
                if (this.socket == null) { return; }

                this.closing = true;
                try
                {
                    Log.LogOkLowLevel(logId, string.Format("socket.Shutdown: {0}, {1} ({2})", hostaddress, hostport, ToString()));
                    this.socket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                }
                catch (ObjectDisposedException)
                {
                    Log.LogWarningLowLevel(logId, string.Format("Socket has been shut down: {0}, {1} ({2})", hostaddress, hostport, ToString()));
                }
                catch (Exception ex) { Log.LogExceptionLowLevel(logId, string.Format("Shutdown socket failed. Error: "), ex); }
                try
                {
                    Log.LogOkLowLevel(logId, string.Format("socket.Disconnect: {0}, {1} ({2})", hostaddress, hostport, ToString()));
                    this.socket.Disconnect(true);
                }
                catch (ObjectDisposedException)
                {
                    Log.LogWarningLowLevel(logId, string.Format("Socket has been disconnected: {0}, {1} ({2})", hostaddress, hostport, ToString()));
                }
                catch (Exception ex) { Log.LogExceptionLowLevel(logId, string.Format("Disconnect socket failed. Error: "), ex); }
                try
                {
                    Log.LogOkLowLevel(logId, string.Format("Closing socket ({0})", this.socket.Handle));
                    this.socket.Close();
                }
                catch (Exception ex) { Log.LogExceptionLowLevel(logId, string.Format("Close socket failed. Error: "), ex); }
            }

            OnClosed(EventArgs.Empty);
        }

        private bool isclosed;

        /// <summary>
        /// Create an instance of the string constructor implementation to be used by this class. This virtual
        /// method allows the inheriting class to specify an implementation of its choice.
        /// </summary>
        protected virtual StringConstructor CreateStringConstructor(Encoding enc)
        {
            return new StringConstructor(enc);
        }
        /// <summary>
        /// Create an instance of the socket string reader implementation to be used by this 
        /// class. This virtual method allows the inheriting class to specify an implementation of its choice.
        /// </summary>
        protected virtual SocketStringReader CreateSocketStringReader(StringConstructor stringconstructor, string lineseperator)
        {
            return new DynamicStringReader(stringconstructor, lineseperator);
        }

        /// <summary>
        /// Overrides the base class Object.ToString method and ensures that the base
        /// string is appended with the numeric identifier of the underlying socket handle.
        /// </summary>
        public override string ToString()
        {
            // Appends the socket handle in parentheses when a socket exists, for example
            // "SocketConnection (1234)".
            return logId + (socket != null ? " (" + socket.Handle + ")" : "");
        }
        /// <summary>
        /// Packs three 32-bit little-endian values into 12 bytes for KeepAliveValues: the on flag,
        /// the idle time and the check interval, in milliseconds. Only the low 32 bits of each
        /// ulong are kept; for example, a time of 5000 (0x1388) becomes bytes 88 13 00 00. It acts
        /// on the current socket, so a connect must come first.
        /// </summary>
        public void SetKeepAlive(ulong time, ulong interval)
        {
            byte[] inValue = new byte[12];

            var param = new ulong[] {
                1,          // open keep-alive
                time,       // keep-alive time
                interval,   // keep-alive detection interval
            };

            for (int i = 0; i < param.Length; i++)
            {
                inValue[(i * 4) + 3] = (byte)((param[i] >> 24) & 0xFF);
                inValue[(i * 4) + 2] = (byte)((param[i] >> 16) & 0xFF);
                inValue[(i * 4) + 1] = (byte)((param[i] >> 8) & 0xFF);
                inValue[(i * 4) + 0] = (byte)((param[i] >> 0) & 0xFF);
            }

            socket.IOControl(IOControlCode.KeepAliveValues, inValue, BitConverter.GetBytes(1));
        }

        /// <summary>
        /// Builds the same 12-byte layout by copying the uint array in the machine's byte order,
        /// which matches the instance method on little-endian hosts. ConnectToHost calls this after
        /// turning on SO_KEEPALIVE.
        /// </summary>
        public static void SetKeepAlive(Socket socket, uint keepaliveTime, uint keepaliveInterval)
        {
            uint[] inOptionValues = new uint[] {
                1,                  // on or off
                keepaliveTime,      // time in milliseconds
                keepaliveInterval   // interval in milliseconds
            };
            byte[] Buffer = new byte[inOptionValues.Length * 4];
            System.Buffer.BlockCopy(inOptionValues, 0, Buffer, 0, Buffer.Length);
            byte[] OutBuffer = System.BitConverter.GetBytes(0);
            socket.IOControl(IOControlCode.KeepAliveValues, Buffer, OutBuffer);
        }

    }
}
