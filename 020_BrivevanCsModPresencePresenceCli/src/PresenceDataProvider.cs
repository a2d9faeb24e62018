/*
 * Stands between PresenceClient and the subscribers. It forwards subscribe and unsubscribe
 * requests to the client and fans each received notify out to the registered subscribers of the
 * matching type. Through IConnection it also exposes the client's state, so a connection status
 * can show it, connect it and reconnect it. The constructor hooks the client's events once; from
 * then on the client's receive thread drives notifications, and connection changes are re-raised
 * as both IsConnectedChanged and stateChanged. Host and port are fixed at construction and decide
 * whether Connect tries anything at all.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Presence.PresenceClient.Data;

namespace Brivevan.Cs.Mod.Presence.PresenceClient
{
    /// <summary>
    /// Hands the presence data of the ZyGo presence server to the subscribers registered for its
    /// type, and is the connection to that server that the connection status shows and reconnects.
    /// </summary>
    public class PresenceDataProvider : IConnection
    {
        /// <summary>
        /// Texts for the connection status display.
        /// </summary>
        public interface Lang
        {
            string ConnectionDescription { get; }
            string Connected { get; }
            string Disconnected { get; }
        }

        private const string logId = "PresenceDataProvider";
        private readonly PresenceClient client;
        private readonly Lang lang;
        private readonly string host;
        private readonly int port;
        /// <summary>
        /// Guarded by locking the list itself, because registration and the fan-out on the receive
        /// thread can run on different threads.
        /// </summary>
        private readonly List<PresenceSubscriber> subscribers = new List<PresenceSubscriber>();

        public event EventHandler IsConnectedChanged;
        public event EventHandler stateChanged;

        public PresenceDataProvider(PresenceClient client, Lang lang, string host, int port)
        {
            this.client = client;
            this.lang = lang;
            this.host = host;
            this.port = port;
            client.ConnectionChanged += client_ConnectionChanged;
            client.NotifyReceived += client_NotifyReceived;
        }

        public bool IsConnected
        {
            get { return client.Connected; }
        }

        public void RegisterSubscriber(PresenceSubscriber subscriber)
        {
            lock (subscribers)
            {
                subscribers.Add(subscriber);
            }
        }

        public void Subscribe(string type, string id)
        {
            // No connection check happens here. While disconnected, PresenceClient.Send logs the
            // request and drops it.
            client.SendSubscribe(type, id);
        }

        public void Unsubscribe(string type, string id)
        {
            client.SendUnSubscribe(type, id);
        }

        private void client_NotifyReceived(PresenceData data)
        {
            PresenceSubscriber[] all;
            lock (subscribers)
            {
                // Handlers run on a snapshot, outside the lock, so a subscriber registered during
                // a callback cannot disturb this iteration.
                all = subscribers.ToArray();
            }
            foreach (var subscriber in all)
            {
                // An exact, case-sensitive match on the type only. A subscriber receives every id
                // of its type.
                if (subscriber.Type == data.Type)
                {
                    try
                    {
                        subscriber.eventReceived(data.Id, data.Data);
                    }
                    catch (Exception ex)
                    {
                        // A failing subscriber is logged and the remaining ones are still called.
                        // Its exception does not reach the client's receive loop.
                        Log.LogExceptionLowLevel(logId, "Subscriber failed on " + data, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Both events are raised for every change the client reports, whether a connect or a
        /// teardown.
        /// </summary>
        private void client_ConnectionChanged(object sender, EventArgs e)
        {
            if (IsConnectedChanged != null)
            {
                IsConnectedChanged(this, EventArgs.Empty);
            }
            if (stateChanged != null)
            {
                stateChanged(this, EventArgs.Empty);
            }
        }

        #region IConnection

        public string ConnectionDescription
        {
            get { return lang.ConnectionDescription; }
        }

        public string ConnectionStatus
        {
            get { return IsConnected ? lang.Connected : lang.Disconnected; }
        }

        public bool Connected
        {
            get { return IsConnected; }
        }

        public int ConnectionGroup
        {
            get { return -1; }
        }

        /// <summary>
        /// Returns false when no presence server is configured, so no reconnect is tried.
        /// </summary>
        public bool Connect(out bool connecting)
        {
            // connecting stays false on every path, because the connect itself runs synchronously.
            connecting = false;
            // For example, host "" or port 0 returns false.
            if (string.IsNullOrEmpty(host) || port <= 0)
            {
                return false;
            }
            // When already connected, no second socket is opened, and the result is still true.
            if (!client.Connected)
            {
                try
                {
                    client.ConnectToHost(host, port);
                }
                catch (Exception ex)
                {
                    // A failed connect is logged, not thrown, and the method still returns true,
                    // as it does for any configured server.
                    Log.LogExceptionLowLevel(logId, "Could not connect to the presence server " + host + ":" + port, ex);
                }
            }
            return true;
        }

        public void Disconnect()
        {
            client.Disconnect();
        }

        /// <summary>
        /// Nothing is checked here. The state comes from the client's events.
        /// </summary>
        public void CheckConnection()
        {
        }

        public bool AutoReconnect(out bool connecting)
        {
            return Connect(out connecting);
        }

        #endregion
    }
}
