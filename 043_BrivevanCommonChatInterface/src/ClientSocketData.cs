/*
 * Pairs a client socket connection with a queue of chat requests and a dedicated thread that
 * drains it. The constructor starts the thread at once. The thread waits at most three seconds per
 * dequeue, so it rechecks the run flag at least that often. It hands each request to
 * Dispatcher.Dispatch on a thread-pool thread, so requests can run concurrently and finish out of
 * order. Stop clears the flag, closes the queue and ends the thread.
 */
using System;
using System.Threading;
using Brivevan.Common.Base.Sockets;
using Brivevan.Common.Domain.Model.Infrastructure.Chat;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Request;
using Brivevan.Common.Utilities.Threading;
using NLog;



namespace Brivevan.Common.Chat.Interface
{
    public class ClientSocketData
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        #region Private members

        private readonly Thread _dispatcherThread;
        /// <summary>
        /// Volatile so the dispatcher thread sees the write made by Stop without taking a lock.
        /// </summary>
        private volatile bool _run;

        #endregion Private members

        #region Public properties

        public readonly BlockingQueue<ChatRequest> ChatRequestQueue = new BlockingQueue<ChatRequest>();

        public IClientSocketConnection SocketConnection { get; private set; }

        /// <summary>
        /// Returns the timestamp of the last heart beat event if the client has been communicating, DateTime.MinValue otherwise
        /// </summary>
        public DateTime LastHeartBeatDatetime { get; set; }

        #endregion Public properties

        #region Public methods

        public ClientSocketData(IClientSocketConnection socketConnection, Func<int?, TenantChatManager> getTenantChatManager)
        {
            SocketConnection = socketConnection;
            _run = true;
            _dispatcherThread = new Thread(() =>
            {
                while (_run)
                {
                    try 
                    {
                        ChatRequest request;
                        if (!ChatRequestQueue.TryDequeue(TimeSpan.FromSeconds(3), out request)) 
                            continue;
                        // Handle requests in a different thread
                        ThreadPool.QueueUserWorkItem(x => Dispatcher.Dispatch(socketConnection, request, getTenantChatManager));
                    } catch(Exception ex){
                        // Failures that occur while stopping, such as those from closing the
                        // queue, are not logged.
                        if(_run)
                            _logger.Error(ex, "Exception while running socket dispatcher thread");
                    }
                }
            });
            _dispatcherThread.Start();
        }

        /// <summary>
        /// Stops the dispatch thread, synchronously
        /// </summary>
        public void Stop()
        {
            // The lock and the _run check make repeated or concurrent Stop calls return early.
            lock (this)
            {
                if (!_run)
                    return;
                _run = false;
                ChatRequestQueue.Close();
                _dispatcherThread.SafeTerminate(3000);
            }
        }

        #endregion Public methods
    }
    
}
