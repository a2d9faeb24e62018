/*
 * Runs a TCP listener that hands each accepted client socket to a connection handler and forwards
 * that client's data and close events to the same handler. BeginListen queues Listen on the thread
 * pool. Listen binds if needed, signals ActivatedEvent or StartupFailure, and then keeps one
 * asynchronous accept pending at a time until the exit flag is set. HandleConnection wraps each
 * accepted socket, registers it with the handler and starts receiving. The two event callbacks
 * then keep clientCount in step through Interlocked. Close sets exit and closes the listener,
 * which ends the accept loop; Dispose closes and then raises Disposed.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;
using NLog;

namespace Brivevan.Common.Base.Sockets
{
    public class SocketServer : ISocketServer, IDisposable
    {

        #region "Events"
        public delegate void ConnectionDataHandler(IClientSocketConnection eventArgs);
        #endregion

        #region "ISocketServer Implementations"

        #region "Events"
        public event EventHandler Closed;
        public event EventHandler Disposed;
        #endregion

        #region "Properties"
        /// <summary>
        /// Reset at the start of each Listen run and set only if binding or starting to listen
        /// throws, so callers can wait on either this or ActivatedEvent after BeginListen.
        /// </summary>
        public ManualResetEvent StartupFailure
        {
            get { return this.startupFailure; }
        }
        private ManualResetEvent activatedEvent = new ManualResetEvent(false);
        private ManualResetEvent startupFailure = new ManualResetEvent(false);
        public ManualResetEvent ActivatedEvent
        {
            get { return activatedEvent; }
        }
        public bool IsBound
        {
            get
            {
                return socketListner != null && socketListner.IsBound;
            }
        }
        public bool IsListening { get; private set; }

        /// <summary>
        /// Resolves the machine's host name through DNS on every read and returns the first address
        /// found, whatever its family; it throws if DNS returns none.
        /// </summary>
        public string ListeningAddress
        {
            get
            {
                string strServerName = Dns.GetHostName();
                IPAddress[] localAddresses = Dns.GetHostAddresses(strServerName);
                if (localAddresses.Length != 0)
                {
                    return localAddresses[0].ToString();
                }
                else
                {
                    throw new Exception(string.Format("Could not get any IP address for current server ({0})", strServerName));
                }
            }
        }

        public int ListeningPort
        {
            get
            {
                return port;
            }
        }

        #endregion

        #endregion

        #region "Public Interface"

        public SocketServer(int port, ISocketServerConnectionHandler conHandler)
            : this(port, conHandler, new DefaultSocketOptions())
        {
        }

        public SocketServer(int port, ISocketServerConnectionHandler conHandler, ISocketOptions options)
        {
            this.port = port;
            this.options = options;
            this.conHandler = conHandler;
        }

        /// <summary>
        /// Adopts a socket that is already bound, so Listen skips its own bind; the cast means the
        /// socket's local endpoint must be an IP endpoint.
        /// </summary>
        public SocketServer(Socket socketListener, ISocketServerConnectionHandler conHandler, ISocketOptions options)
        {
            this.socketListner = socketListener;
            this.port = ((IPEndPoint)this.socketListner.LocalEndPoint).Port;
            this.options = options;
            this.conHandler = conHandler;
        }

        /// <summary>
        /// Returns at once, because the accept loop runs on a thread-pool thread; the guard stops a
        /// second loop from starting while one is already listening.
        /// </summary>
        public void BeginListen()
        {
            if (IsBound && IsListening)
            {
                return;
            }
            ThreadPool.QueueUserWorkItem(new WaitCallback(Listen));
        }

        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();


        private void Listen(object state)
        {
            try
            {
                // Cleared so a failure left over from an earlier run is not reported for this one.
                this.startupFailure.Reset();
                if (socketListner == null || !socketListner.IsBound)
                {
                    var localEndpoint = new IPEndPoint(IPAddress.Any, port); 
                    this.socketListner = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    this.socketListner.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.IpTimeToLive, true);
                    // Reset here so that a server stopped by Close can run its accept loop again.
                    exit = false;
                    this.socketListner.Bind(localEndpoint);
                }
                else
                {
                    exit = false;
                }

                // Allows up to 1000 connections to queue while they wait to be accepted.
                this.socketListner.Listen(1000);
                this.IsListening = true;
                _logger.Info("Socket server listener started on port: " + this.port);

                this.activatedEvent.Set();

                try
                {
                    while (!exit)
                    {
                        // Blocks until this accept completes, so only one accept is ever
                        // outstanding. HandleConnection runs as its callback, and the loop checks
                        // exit between accepts.
                        this.socketListner.BeginAccept(new AsyncCallback(HandleConnection), this.socketListner).AsyncWaitHandle.WaitOne();
                    }
                }
                catch (Exception acceptLoopEx)
                {
                    _logger.Error(acceptLoopEx, "Error listening/handling client connection.");                    
                }
            }
            catch (Exception listenerStartupEx)
            {
                this.startupFailure.Set();
                _logger.Error(listenerStartupEx, "Error starting listener at port: " + port);
            }
            _logger.Info(String.Format("Socket server listener stopped on port: {0}",  port));
        }

        private void HandleConnection(IAsyncResult ar)
        {
            try
            {
                Socket listener = (Socket)ar.AsyncState;
                Socket handler = listener.EndAccept(ar);
                // Counted before the handler check; the else branch undoes it when no handler
                // takes the socket.
                System.Threading.Interlocked.Increment(ref clientCount);
                _logger.Debug(String.Format("New client connection from: {0} on : {1}. Active Connection Count: {2}", handler.RemoteEndPoint, this.port, this.clientCount));                

                if (this.conHandler != null)
                {
                    // The handler sees the new connection first, both events are attached next,
                    // and BeginReceive is called last.
                    var clientSocketConnectionHandler = new ClientSocketConnection(handler, this.options);
                    conHandler.NewClientConnection(clientSocketConnectionHandler);
                    clientSocketConnectionHandler.Disposed += OnClientSocketDisposed;
                    clientSocketConnectionHandler.DataReceived += OnClientSocketDataReceived;
                    clientSocketConnectionHandler.BeginReceive();
                }
                else
                {
                    Interlocked.Decrement(ref this.clientCount);
                    handler.Close();
                }
            }
            catch (Exception e)
            {
                // Also reached when Close disposes the listener while an accept is pending and
                // EndAccept fails.
                _logger.Error(String.Format("Error handling new client connection: {0}", e));
            }
        }

        /// <summary>
        /// conHandler is non-null here, because these callbacks are attached only in the branch
        /// that checks it.
        /// </summary>
        private void OnClientSocketDataReceived(object sender, EventArgs e)
        {
            this.conHandler.NewClientData((ClientSocketConnection)sender);
        }

        /// <summary>
        /// Notifies the handler before decrementing, so the logged count already excludes this
        /// client.
        /// </summary>
        private void OnClientSocketDisposed(object sender, EventArgs e)
        {
            this.conHandler.ClosedClientConnection((ClientSocketConnection)sender);
            System.Threading.Interlocked.Decrement(ref this.clientCount);
            _logger.Debug("Closed client connection from: " + ((ClientSocketConnection)sender).RemoteEndpoint + " on : " + this.port.ToString() + ". Active Connection Count: " + this.clientCount.ToString());
        }

        #endregion

        #region "ISocketServer Implementations"

        #region "Public Methods"

        /// <summary>
        /// Does nothing, and raises no Closed event, when the listener was never bound. exit is set
        /// before the socket closes, so the loop stops once the pending accept ends.
        /// </summary>
        public void Close()
        {
            if (IsBound)
            {
                try
                {
                    exit = true;
                    socketListner.Close(0);
                }
                catch (Exception ex)
                {
                    _logger.Error(ex, "Close, socketListener.close error");
                }
                this.IsListening = false;
                OnClosed(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raises Disposed even when Close had nothing to close.
        /// </summary>
        public void Dispose()
        {
            Close();
            OnDisposed(EventArgs.Empty);
        }
        #endregion
        /// <summary>
        /// NewClientConnection is called from the accept callback and not from the Listen thread,
        /// so implementations must not assume any single thread.
        /// </summary>
        public interface ISocketServerConnectionHandler
        {
            void NewClientConnection(IClientSocketConnection clientSocketConnection);
            void NewClientData(IClientSocketConnection clientSocketConnection);
            void ClosedClientConnection(IClientSocketConnection clientSocketConnection);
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

        #region "Member Variables"
        /// <summary>
        /// Null makes every accepted socket close straight away.
        /// </summary>
        private ISocketServerConnectionHandler conHandler;
        private Socket socketListner;
        private ISocketOptions options;
        private int port;
        /// <summary>
        /// Written by Close and read by the accept loop, which run on different threads.
        /// </summary>
        private bool exit;
        /// <summary>
        /// Changed only through Interlocked, since accept and dispose callbacks can run at the same
        /// time.
        /// </summary>
        private int clientCount;
        #endregion

        #endregion
    }
}
