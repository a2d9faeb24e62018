using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Timers;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Net.Sockets
{
    /// <summary>
    /// Accepts IPv4 TCP clients on one port and hands each one to an ISocketServerConnectionHandler
    /// as a ClientSocketConnection.
    /// </summary>
    public class SocketServer : IDisposable
    {
        #region Event Handlers

        public event EventHandler Closed;
        public event EventHandler Disposed;

        #endregion

        #region Fields

        private SocketServer.ISocketServerConnectionHandler conHandler;
        private ManualResetEvent activatedEvent = new ManualResetEvent(false);
        private ManualResetEvent allDone = new ManualResetEvent(false);
        private Socket socketListner;
        private ManualResetEvent startupFailure = new ManualResetEvent(false);
        private ISocketOptions options;
        private int port;
        private bool exit;
        private int clientCount;
        #endregion

        #region Properties
        /// <summary>
        /// Set when binding or listening fails; Listen resets it on each start, so wait on this
        /// together with ActivatedEvent after BeginListen.
        /// </summary>
        public ManualResetEvent StartupFailure
        {
            get { return this.startupFailure; }
        }
        /// <summary>
        /// Set once the listener is bound and listening; nothing here resets it.
        /// </summary>
        public ManualResetEvent ActivatedEvent
        {
            get { return activatedEvent; }
        }
        /// <summary>
        /// Gets whether the listner is bound to a socket
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is bound; otherwise, <c>false</c>.
        /// </value>
        public bool IsBound
        {
            get
            {
                return socketListner != null && socketListner.IsBound;
            }
        }
        /// <summary>
        /// Gets the ip address or domain name the server is listning at
        /// </summary>
        /// <value>The listning address.</value>
        public string ListningAddress
        {
            get
            {
                // This is the first address DNS returns for the local host name; the listener
                // binds IPAddress.Any, so it is only one of the addresses it answers on.
                string hostName = Dns.GetHostName();
                IPAddress[] addresses = Dns.GetHostAddresses(hostName);
                if (addresses.Length == 0)
                {
                    throw new Exception(string.Format("Could not get any IPAddres for current server ({0})", hostName));
                }
                return addresses[0].ToString();
            }
        }
        public int ListningPort
        {
            get { return port; }
        }

        #endregion

        public delegate void ConnectionDataHandler(ClientSocketConnection eventArgs);

        /// <summary>
        /// These callbacks run on socket callback threads, not on the thread that created the
        /// server.
        /// </summary>
        public interface ISocketServerConnectionHandler
        {
            void NewClientConnection(ClientSocketConnection clientSocketConnection);
            void NewClientData(ClientSocketConnection clientSocketConnection);
            void ClosedClientConnection(ClientSocketConnection clientSocketConnection);
        }

        // An older copy of the top-level ClientSocketConnection, the one its callers and this class
        // use; built once, so this copy stays out of the build (README).
#if OLDER_NESTED_CLIENT_SOCKET_CONNECTION
        /// <summary>
        /// One accepted client, with its received bytes collected in a message buffer and read back
        /// through SocketReader.
        /// </summary>
        public class ClientSocketConnection : IDisposable
        {
            #region Constructors

            internal event EventHandler DataReceived;
            public event EventHandler Disposed;

            private const string logId = "ClientSocketConnection";
            public bool IsDisposed
            {
                get
                {
                    return disposed;
                }
            }
            public SocketStringReader SocketReader
            {
                get { return socketreader; }
            }
            public string RemoteEndpoint
            {
                get
                {
                    return remoteEndPoint;
                }
            }
            public ClientSocketConnection(Socket socket, ISocketOptions socketOptions)
            {
                remoteEndPoint = socket.RemoteEndPoint.ToString();
                this.socket = socket;
                this.encoding = socketOptions.Encoding;
                // With no encoding in the options, code page 1252 is used with "?" replacement
                // both ways, so characters it can't map become "?" instead of throwing.
                this.encoding = this.encoding ?? System.Text.Encoding.GetEncoding(1252, new EncoderReplacementFallback("?"), new DecoderReplacementFallback("?"));
                // The reader must read from the same buffer that HandleReceive appends to, so both
                // come from one CreateMessagingBuffer call.
                socketOptions.CreateMessagingBuffer(out messageBuffer, out socketreader);
            }
            #endregion

            #region Fields
            private Encoding encoding;
            private Socket socket;
            #region receiveBuffer
            /// <summary>
            /// Each receive takes at most 4096 bytes; a longer message arrives over several
            /// receives and is joined in messageBuffer.
            /// </summary>
            private const int BufferSize = 4096;
            private byte[] receiveBuffer = new byte[BufferSize];
            #endregion

            StringConstructor messageBuffer;
            SocketStringReader socketreader;

            #endregion

            #region Functions
            public void BeginReceive()
            {
                try
                {
                    if (!this.disposed && socket != null && !shutdownSet && socket.Connected)
                    {
                        socket.BeginReceive(receiveBuffer, 0, receiveBuffer.Length, SocketFlags.None, HandleReceive, this);
                    }
                }
                catch (Exception e) { Log.LogExceptionLowLevel(logId, "BeginReceive error, Closing", e); Dispose(); }
            }
            private void HandleReceive(IAsyncResult ar)
            {
                if (!this.disposed && socket != null && !shutdownSet && socket.Connected)
                {
                    try
                    {
                        int bytesRead = socket.EndReceive(ar);
                        // Zero bytes read means the remote side closed its end.
                        if (bytesRead > 0)
                        {
                            messageBuffer.Append(receiveBuffer, 0, bytesRead);
                        // The next receive is posted only after DataReceived returns, so data
                        // events for one connection never overlap.
                        DataReceived(this, null);
                        BeginReceive();
                    }
                    else
                    {
                        Dispose();
                        // client disconnected
                    }
                }
                catch (Exception e) { Log.LogExceptionTopLevel(logId, "Socket EndReceive error, closing socket", e); Dispose(); }
            }
            }
            private bool disposed;
            /// <summary>
            /// On a closed or shut-down socket this disposes the connection instead of sending.
            /// </summary>
            public void Send(string message)
            {
                if (socket != null && !shutdownSet && socket.Connected)
                {
                    Send(encoding.GetBytes(message));
                }
                else
                {
                    Dispose();
                }
            }
            public void SendAndClose(string message)
            {
                if (socket != null && !shutdownSet && socket.Connected)
                {
                    SendAndClose(encoding.GetBytes(message));
                }
                else
                {
                    Dispose();
                }
            }
            /// <summary>
            /// Errors starting the send are rethrown as SocketSendException with the original as
            /// inner exception.
            /// </summary>
            protected void Send(byte[] bytes)
            {
                try { socket.BeginSend(bytes, 0, bytes.Length, SocketFlags.None, HandleSend, this); }
                catch (Exception e)
                {
                    throw new SocketSendException("Could not send data", e);
                }
            }
            protected void SendAndClose(byte[] bytes)
            {
                try { socket.BeginSend(bytes, 0, bytes.Length, SocketFlags.None, HandleSendAndClose, this); }
                catch (Exception e)
                {
                    throw new SocketSendException("Could not send data", e);
                }
            }
            private void HandleSend(IAsyncResult ar)
            {
                try
                {
                    // Once the connection is disposed or shut down, send completions are dropped
                    // without EndSend.
                    if (!disposed && !shutdownSet)
                    {
                        socket.EndSend(ar);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                    /* ignored */
                }
            }
            private void HandleSendAndClose(IAsyncResult ar)
            {
                try
                {
                    if (!disposed)
                    {
                        socket.EndSend(ar);
                    }
                }
                catch (Exception e)
                { Console.WriteLine(e.ToString()); /* ignored */ }
                finally
                {
                    // The connection is disposed after the send completes, whether or not EndSend
                    // failed.
                    Dispose();
                }
            }

            #region Close and Dispose

            /// <summary>
            /// Closes the connection and releases any resource from the connection
            /// </summary>
            public void Close()
            {
                try
                {
                    // Set before the socket is shut down so receive and send callbacks still in
                    // flight see it and stop.
                    shutdownSet = true;
                    if (socket != null) socket.Shutdown(SocketShutdown.Both);
                }
                catch (Exception e) { Log.LogExceptionLowLevel(logId, "Close, socket.shutdown error: ", e); }
                // Separate try blocks so Close still runs when Shutdown throws.
                try { if (socket != null) socket.Close(); }
                catch (Exception e) { Log.LogExceptionLowLevel(logId, "Close, socet.close error: ", e); }
                socket = null;
            }
            /// <summary>
            /// Call close to close the connection and the call dispose to release resourses.
            /// Cleans up unmanaged resources
            /// </summary>
            public void Dispose()
            {
                // Repeated calls are no-ops, so Disposed is raised at most once.
                if (disposed) return;
                Close();
                if (messageBuffer != null)
                {
                    messageBuffer.Dispose();
                    messageBuffer = null;
                }
                OnDisposed(EventArgs.Empty);
            }
            private bool shutdownSet = false;
            private void OnDisposed(EventArgs e)
            {
                if (!disposed)
                {
                    // Marked disposed before raising the event so handlers that call Dispose again
                    // return at once.
                    disposed = true;

                    if (Disposed != null)
                    {
                        Disposed(this, e);
                    }
                }
            }
            #endregion
            #endregion

            #region Object overrides
            /// <summary>
            /// Equality and hash use only the remote endpoint text (address and port), so two
            /// connection objects from the same endpoint compare equal.
            /// </summary>
            protected bool Equals(ClientSocketConnection other)
            {
                return string.Equals(remoteEndPoint, other.remoteEndPoint);
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj)) return false;
                if (ReferenceEquals(this, obj)) return true;
                if (obj.GetType() != this.GetType()) return false;
                return Equals((ClientSocketConnection)obj);
            }

            public override int GetHashCode()
            {
                return this.remoteEndPoint?.GetHashCode() ?? 0;
            }

            public override string ToString()
            {
                return remoteEndPoint;
            }

            #endregion Object overrides
            private readonly string remoteEndPoint;
        }
#endif
        #region Constructors

        public SocketServer(int port, ISocketServerConnectionHandler conHandler) :
            this(port, conHandler, new DefaultSocketOptions())
        { }
        public SocketServer(int port, ISocketServerConnectionHandler conHandler, ISocketOptions options)
        {
            this.port = port;
            this.options = options;
            this.conHandler = conHandler;
        }
        #endregion

        #region Thread methods
        /// <summary>
        /// Starts the connection listner thread
        /// </summary>
        public void BeginListen()
        {
            // A second call while the listener is bound does nothing.
            if (IsBound)
            {
                return;
            }
            // Listening runs on a thread-pool thread; this returns before the socket is bound.
            ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(Listen));
        }
        private void Listen(object state)
        {
            try
            {
                // Cleared so a failure from an earlier start does not show as a failure of this
                // one.
                startupFailure.Reset();
                IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Any, port);
                socketListner = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Bind the socket to the local endpoint and listen for incoming connections.
                exit = false;
                socketListner.Bind(localEndPoint);
                // Up to 1000 connections may wait in the backlog before being accepted.
                socketListner.Listen(1000);

                Log.LogOkMiddleLevel("SocketServer", "Socket server listner started on port: " + localEndPoint.Port);
                activatedEvent.Set();
                try
                {
                    // Only one accept is pending at a time; the loop re-checks exit after each
                    // accept callback signals allDone.
                    while (!exit)
                    {
                        // Set the event to nonsignaled state.
                        allDone.Reset();
                        // Start an asynchronous socket to listen for connections.
                        socketListner.BeginAccept(HandleConnection, socketListner);
                        // Wait until a connection is made before continuing.
                        allDone.WaitOne();
                    }
                }
                catch (Exception exd)
                {
                    Log.LogExceptionLowLevel("SocketServer", "Error listning/handling client connection.", exd);
                }
            }
            catch (Exception ex2)
            {
                // Reached only for errors during socket creation, bind or listen; errors in the
                // accept loop are caught above and only logged.
                startupFailure.Set();
                Log.LogExceptionLowLevel("SocketServer", "Error starting listner at port: " + port, ex2);
            }
            Log.LogOkMiddleLevel("SocketServer", "Socket server listner stopped");
        }
        #region HandleConnection
        private void HandleConnection(IAsyncResult ar)
        {
            Socket listener = null;
            try
            {
                // Signalled before EndAccept so the accept loop resumes even when this accept
                // fails, including after the listener is closed.
                allDone.Set();   // Signal the main thread to continue.

                listener = (Socket)ar.AsyncState;
                Socket handler = listener.EndAccept(ar);


                // Incremented with Interlocked because accept and dispose callbacks run on
                // different threads.
                Interlocked.Increment(ref clientCount);

                Log.LogOkLowLevel("SocketServer", "New client connection from: " + handler.RemoteEndPoint + " on : " + port +
                    ". Active Connection Count: " + clientCount);

                if (conHandler != null)
                {
                    ClientSocketConnection connection = new ClientSocketConnection(handler, this.options);
                    // The handler sees the connection before the event handlers are attached and
                    // before receiving starts, so no data event can reach it first.
                    conHandler.NewClientConnection(connection);
                    connection.Disposed += clientSocket_Disposed;
                    connection.DataReceived += clientSocket_DataReceived;
                    connection.BeginReceive();
                }
                else
                {
                    // With no handler the accepted socket is closed at once.
                    handler.Close();
                }
            }
            catch (Exception e) { if (listener.Connected == false) return; Log.LogExceptionLowLevel("SocketServer", "Error handling new client connection", e); }

        }
        #endregion

        private void clientSocket_DataReceived(object sender, EventArgs e)
        {
            this.conHandler.NewClientData((ClientSocketConnection)sender);
        }
        private void clientSocket_Disposed(object sender, EventArgs e)
        {
            this.conHandler.ClosedClientConnection((ClientSocketConnection)sender);
            // Decremented here, in the Disposed handler, so the count drops once per disposed
            // connection.
            Interlocked.Decrement(ref clientCount);
            Log.LogOkLowLevel("SocketServer", "Closed client connection from: " + 
                ((ClientSocketConnection)sender).RemoteEndpoint + " on : " + port.ToString() + ". Active Connection Count: " + clientCount);
        }

        #endregion

        #region Close and Dispose

        /// <summary>
        /// Closes the socket listner and releases any resource from the connection
        /// </summary>
        public void Close()
        {
            if (IsBound)
            {
                try
                {
                    // Set before closing so the accept loop stops once the pending accept
                    // completes with an error.
                    exit = true;
                    socketListner.Close(0);
                }
                catch (Exception e) { Log.LogExceptionLowLevel("SocketServer", "Close, socketListner.close error: ", e); }
                // Closed is raised only when the listener was bound.
                OnClosed(EventArgs.Empty);
            }
        }
        /// <summary>
        /// Call close to close the connection and the call dispose to release resourses.
        /// Cleans up unmanaged resources
        /// </summary>
        public void Dispose()
        {
            // Close does nothing unless bound, but Disposed is raised on every call.
            Close();
            OnDisposed(EventArgs.Empty);
        }

        private void OnClosed(EventArgs e)
        {
            if (Closed != null)
            {
                Closed(this, e);
            }
        }

        private void OnDisposed(EventArgs e)
        {
            if (Disposed != null)
            {
                Disposed(this, e);
            }
        }


        #endregion
    }
}
