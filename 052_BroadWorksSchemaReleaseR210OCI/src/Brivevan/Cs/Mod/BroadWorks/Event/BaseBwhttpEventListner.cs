/*
 * Accepts HTTP connections that carry BroadWorks events and turns each parsed message into a
 * NewData event. The socket server reports new data through NewClientData, which only queues the
 * connection. A single loop started by StartListen drains that queue and gives each connection its
 * own thread pool work item. That work item parses messages, replies with an HTTP status and
 * raises NewData, repeating while the reader reports more buffered data. ShutDown disposes the
 * server and sets _shutdown, which ends the loop and makes pending handlers answer OK and close.
 * When the socket server raises Closed, ConnectionChanged is raised.
 */
using System;
using System.Threading;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Sockets;

namespace Brivevan.Cs.Mod.BroadWorks.Event
{
    internal class BaseBwhttpEventListner<TEventType> : SocketServer.ISocketServerConnectionHandler
    {
        public event EventHandler ConnectionChanged;
        public event NewDataEventHandler NewData;

        private readonly SocketServer _socketServer;
        private bool _isListnerStarted;
        private bool _shutdown;

        /// <summary>
        /// Connections with unread data; filled on socket server threads by NewClientData and
        /// drained by ProcessData.
        /// </summary>
        private readonly SafeQueue<ClientSocketConnection> _dataReady = new SafeQueue<ClientSocketConnection>();
        private readonly HttpProtocolManager<TEventType> _protocolManager;
        /// <summary>
        /// When true, every successful reply closes the connection, whatever the parser decided.
        /// </summary>
        private readonly bool _allwaysCloseConnection;

        public string ConnectionString
        {
            get { return string.Format("{0}:{1}", _socketServer.ListningAddress, _socketServer.ListningPort); }
        }

        public bool IsBound
        {
            get { return _socketServer.IsBound; }
        }


        internal BaseBwhttpEventListner(int listningPort, HttpProtocolManager<TEventType> protocolManager, bool allwaysCloseConnection)
        {
            // Keep-alive probing is enabled at 15 * 60 * 1000 = 900000 ms, which is 15 minutes.
            _socketServer = new SocketServer(listningPort, this, new DefaultSocketOptions()
                                                                    {
                                                                        KeepAliveSettings = new KeepAliveSettings()
                                                                                                {
                                                                                                    UseKeepAlive = true,
                                                                                                    KeepAliveTimeInMilSec = 15 * 60 * 1000
                                                                                                }
                                                                    });
            _socketServer.Closed += connection_Disposed;
            _protocolManager = protocolManager;
            _allwaysCloseConnection = allwaysCloseConnection;
            _isListnerStarted = false;
            _shutdown = false;
        }

        public delegate void NewDataEventHandler(object sender, TEventType broadWorksEvent);

        public bool StartListen()
        {
            // Locking the server serializes concurrent StartListen calls, so at most one
            // ProcessData loop is queued.
            lock (_socketServer)
            {
                if (_isListnerStarted)
                    return true;

                // Cleared so that a start after ShutDown runs the processing loop again.
                _shutdown = false;

                BwLog.LogOkMiddleLevel("Starting BroadWorks Event listner", null);
                _socketServer.BeginListen();

                // WaitAny returns 0 when the server is activated, 1 on startup failure, and
                // WaitHandle.WaitTimeout once 60000 ms pass with neither.
                var waitType = WaitHandle.WaitAny(new WaitHandle[] { _socketServer.ActivatedEvent, _socketServer.StartupFailure }, 60000);

                if (waitType == 0)
                {
                    _isListnerStarted = true;
                }
                else if (waitType == 1)
                {
                    BwLog.LogErrorMiddleLevel("Error starting Event listner interface", null);
                    return false;
                }
                else
                {
                    BwLog.LogErrorMiddleLevel("Event interface could not start within 60 seconds.", null);
                    return false;
                }

                // The processing loop is queued only after successful activation.
                ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(ProcessData));

                return true;
            }
        }

        public void ShutDown()
        {
            BwLog.LogOkMiddleLevel("Closing BroadWorks Event listner", null);

            _socketServer.Dispose();
            _shutdown = true;
        }

        public void ClosedClientConnection(ClientSocketConnection clientSocketConnection)
        {
            
        }

        public void NewClientConnection(ClientSocketConnection clientSocketConnection)
        {

        }

        public void NewClientData(ClientSocketConnection clientSocketConnection)
        {
            _dataReady.Insert(clientSocketConnection);
        }

        private void ProcessData(object state)
        {
            BwLog.LogOkMiddleLevel("BroadWorks data handler started", null);

            while (!_shutdown)
            {
                try
                {
                    // An empty batch skips straight back to the _shutdown check.
                    var items = _dataReady.Get(2000);
                    if (items.Count == 0) continue;

                    foreach (var item in items)
                    {
                        ClientSocketConnection connection = item;
                        // Each connection is copied into a local first, so every work item
                        // captures its own connection.
                        ThreadPool.QueueUserWorkItem(
                            o => ProcessSingleConnectionData(connection));

                        // Stops dispatching the rest of the batch once shutdown begins.
                        if (_shutdown)
                            break;
                    }
                }
                catch (Exception ee)
                {
                    BwLog.LogExceptionLowLevel("BroadWorks data handler error.", ee, null);
                    continue;
                }
            }
            // Reset when the loop exits, so StartListen can start a new one.
            _isListnerStarted = false;
            BwLog.LogOkMiddleLevel("BroadWorks data handler stopped", null);
        }

        private void ProcessSingleConnectionData(ClientSocketConnection clientSocketConnection)
        {
            // The connection lock makes work items queued for the same connection by successive
            // NewClientData calls parse one after another.
            lock (clientSocketConnection)
            {
                bool moreData = false;
                do
                {
                    // Only the MoreData check sets this again. Every exception path leaves it
                    // false, so incomplete data ends the pass until NewClientData queues the
                    // connection again.
                    moreData = false;

                    // In a do-while, continue jumps to the condition; moreData is false, so a
                    // disposed connection ends the loop without a reply.
                    if (clientSocketConnection.IsDisposed)
                        continue;

                    if (_shutdown)
                    {
                        // While shutting down, the message is not parsed; the sender gets OK and
                        // the connection closes.
                        clientSocketConnection.SendAndClose(HTTPProtocolManager.HTTPResponse.CreateOKResponse(true).ToString());
                        return;
                    }

                    try
                    {
                        bool closeConnection;
                        // The reader must be an UncontroledStringReader; any other type throws
                        // InvalidCastException, which the last catch answers with 500.
                        var brdEvent = _protocolManager.ParseMessage((UncontroledStringReader)clientSocketConnection.SocketReader, out closeConnection,
                            clientSocketConnection.RemoteEndpoint);

                        // A null event is answered with OK and the connection is closed.
                        if (brdEvent == null)
                        {
                            clientSocketConnection.SendAndClose(HTTPProtocolManager.HTTPResponse.CreateOKResponse(true).ToString());
                            return;
                        }

                        if (_allwaysCloseConnection)
                            closeConnection = true;

                        // The boolean passed to CreateOKResponse matches whether the connection is
                        // being closed, and the reply goes out before subscribers are notified.
                        if (closeConnection)
                            clientSocketConnection.SendAndClose(HTTPProtocolManager.HTTPResponse.CreateOKResponse(true).ToString());
                        else
                            clientSocketConnection.Send(HTTPProtocolManager.HTTPResponse.CreateOKResponse(false).ToString());


                        // Subscribers run on this pool thread while the connection lock is held.
                        if (NewData != null)
                            NewData(this, brdEvent);

                        if (closeConnection)
                            return;

                        // True means another message is already buffered, so the loop parses it on
                        // the same connection.
                        moreData = ((UncontroledStringReader)clientSocketConnection.SocketReader).MoreData();
                    }
                    catch (SocketConnectException)
                    {
                        // A connection closed by the remote end is only logged; no reply is
                        // attempted.
                        BwLog.LogOkcomLowLevel("Cannot process data because socket was closed at remote endpoint: " + clientSocketConnection.RemoteEndpoint, null);
                    }
                    catch (StringConstructorUncontroled.DataNotReadyException)
                    {

                    }
                    catch (BroadWorksProtocolException bwe)
                    {
                        BwLog.LogErrorLowLevel("Unknown message received . Error: " + bwe.Message, null);
                        // An unrecognized message is answered with 400 and the connection is
                        // closed.
                        clientSocketConnection.SendAndClose(HTTPProtocolManager.HTTPResponse.CreateBadRequestErrorResponse(true).ToString());
                    }
                    catch (Exception ex)
                    {
                        BwLog.LogExceptionLowLevel("Error receiving message.", ex, null);
                        // Any other failure is answered with 500 and the connection is closed.
                        clientSocketConnection.SendAndClose(HTTPProtocolManager.HTTPResponse.CreateInternalServerErrorResponse(true).ToString());
                    }

                } while (moreData);
            }
        }

        private void OnConnectionChanged()
        {
            if (ConnectionChanged != null)
                ConnectionChanged(this, EventArgs.Empty);
        }

        private void connection_Disposed(object sender, EventArgs e)
        {
            // Wired to the socket server's Closed event in the constructor.
            OnConnectionChanged();
        }
    }
}
