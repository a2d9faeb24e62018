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
                string ho = Dns.GetHostName();
                IPAddress[] addresses = Dns.GetHostAddresses(ho);
                if (addresses.Length == 0)
                {
                    throw new Exception(string.Format("Could not get any IPAddres for current server ({0})", ho));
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
