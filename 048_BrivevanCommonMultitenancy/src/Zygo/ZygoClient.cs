/*
 * Maintains a tenant's or the master's link to the Zygo message bus. It takes a shared connection
 * from the pool, records which keys have local subscribers, fans incoming data out to their
 * callbacks and sends notifications. Until Start runs there is no connection, so sends are
 * dropped. Start acquires the connection, registers a handler that rebuilds it when the address or
 * port config changes, and starts a two-minute keep-alive. Subscribers are grouped per key, so the
 * connection sees one subscribe per key however many local subscribers share it. Close withdraws
 * everything, releases the connection to the pool and stops the timer, and Start may run again
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivevan.Common.Multitenancy.Config;
using Brivevan.Common.Multitenancy.Utils;
using NLog;
using Brivevan.Common.MessageBus.Interface;
using Brivevan.Common.Utilities;
using Brivevan.Common.Utilities.Threading;

namespace Brivevan.Common.Multitenancy.Zygo
{
	public class ZygoClient
    {
        /// <summary>
        /// Set once Start has registered the config-change handler. It stays true after Close, so a
        /// later Start only re-acquires the connection and does not register a second handler.
        /// </summary>
        private bool _subscribedConfigChanges = false;

        /// <summary>
        /// Runs the subscriber dispatches queued by RegisterZygoData.
        /// </summary>
        private readonly TaskQueue _taskQueue = new TaskQueue();

        /// <summary>
        /// _lock guards _zygoConnection and Connected, and _zygoKeysLock guards _subscriptions and
        /// _notifications. Wherever both are held, _zygoKeysLock is taken first, which keeps the
        /// nested acquisitions in this class from deadlocking against each other.
        /// </summary>
        private readonly object _lock = new object();
        private readonly object _zygoKeysLock = new object();

        /// <summary>
        /// Exactly one of _tenant and _master is set, depending on the constructor, and the code
        /// tells a master client apart by _tenant being null.
        /// </summary>
        private readonly TenantResource _tenant;
        private readonly MasterResource _master;
        private readonly DatabaseConfig _databaseConfig;
        private readonly ZygoConnectionPool _zygoConnectionPool;

        /// <summary>
        /// Maps each subscribed key to the local subscribers sharing it. A key is present only
        /// while its set is non-empty, because Unsubscribe removes a key once its set empties.
        /// </summary>
        private readonly Dictionary<ZygoKey, HashSet<SubscriptionSettings>> _subscriptions = new Dictionary<ZygoKey, HashSet<SubscriptionSettings>>();
        /// <summary>
        /// Keys whose notifications are withdrawn with RemoveNotify when the config handler
        /// reconnects and when Close runs.
        /// </summary>
        private readonly HashSet<ZygoKey> _notifications = new HashSet<ZygoKey>();

        private ZygoConnection _zygoConnection;
        private bool _connected;

        /// <summary>
        /// Null while no connection is held, for example before Start or after Close.
        /// </summary>
        public IMessageBus PresenceClient => _zygoConnection?.PresenceClient;

        public event EventHandler<ConnectionEventArgs> ConnectionChanged;

        public bool Connected
        {
            get
            {
                return _connected;
            }

            // Raises ConnectionChanged only on an actual change, so assigning the same value again
            // is silent. Every assignment in this class happens under _lock, so handlers run while
            // it is held.
            private set
            {
                if (value != _connected)
                {
                    _connected = value;
                    ConnectionChanged?.Invoke(this, new ConnectionEventArgs(value));
                }
            }
        }

		/// <summary>
		/// A master client has no tenant and falls back to the default identifier.
		/// </summary>
		internal TenantResourceIdentifier TenantIdentifier => _tenant?.ResourceIdentifierObject ?? TenantResourceIdentifier.DefaultIdentifier;
		
        /// <summary>
        /// Fires every 120000 ms (two minutes). The tenant constructor creates it, Start creates it
        /// when absent, and Close disposes it and sets it to null.
        /// </summary>
        private System.Timers.Timer keepAliveTimer;

        /// <summary>  Tenant constructor.  </summary>
        /// <param name="tenant">   The tenant. </param>
		internal ZygoClient(TenantResource tenant)
        {
            _tenant = tenant;
            _databaseConfig = tenant.DatabaseConfig;
            _zygoConnectionPool = tenant.ZygoConnectionPool;

            keepAliveTimer = new System.Timers.Timer(TimeSpan.FromMinutes(2).TotalMilliseconds);
            keepAliveTimer.Elapsed += KeepAliveTimer_Elapsed;
        }

        /// <summary>
        /// Sends a "KeepAlive" notification only while connected. Its id is the first available of
        /// the product name, the entry assembly name or the app domain name. It is not re-sent on
        /// reconnect, and any exception is caught and dropped so a failed send doesn't escape the
        /// timer callback.
        /// </summary>
        private void KeepAliveTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (Connected)
                {
                    string name = "Unknown";
                    if (BrivevanEnvironment.FileVersionInfo != null)
                    {
                        name = BrivevanEnvironment.FileVersionInfo.ProductName;
                    }
                    else if (BrivevanEnvironment.EntryAssembly != null)
                    {
                        name = BrivevanEnvironment.EntryAssembly.GetName().Name;
                    }
					else
					{
						name = AppDomain.CurrentDomain.FriendlyName;
					}
                    SendNotify("KeepAlive", name, null, renotifyOnReconnect: false, logData: true);
                }
            }
            catch (Exception) { }
        }

        /// <summary>  Master constructor.  </summary>
        /// <param name="master">   The master. </param>
		internal ZygoClient(MasterResource master)
        {
            _master = master;
            _databaseConfig = master.DatabaseConfig;
            _zygoConnectionPool = master.ZygoConnectionPool;
        }

        /// <summary>  Acquire zygo connection.  </summary>
        private void AcquireZygoConnection()
        {
            // Resolves the address and port on every call, so a reacquire after a config change
            // picks up the new values. Tenants acquire from the pool by tenant, and the master by
            // address and port alone.
            lock (_lock)
            {
                string zygoAddress = GetZygoAddress();
                int zygoPort = GetZygoPort();

                if (_tenant != null)
                {
                    _zygoConnection = _zygoConnectionPool.Acquire(_tenant, zygoAddress, zygoPort);
                }
                else
                {
                    _zygoConnection = _zygoConnectionPool.Acquire(zygoAddress, zygoPort);
                }

                _zygoConnection.ConnectionChanged += ZygoConnectionOnConnectionChanged;

                // Seeds Connected from the connection's present state, because the handler above
                // only reacts to changes raised after this point.
                Connected = _zygoConnection.Connected;
            }
        }

		/// <summary>  Starts this object.  </summary>
		internal void Start()
        {
            // A restart after Close needs a fresh connection, since Close released the old one.
            if (_subscribedConfigChanges && _zygoConnection == null)
            {
                AcquireZygoConnection();
            }

            // The first Start acquires the connection and registers the config handler once for
            // the object's lifetime.
            if (!_subscribedConfigChanges)
            {
                AcquireZygoConnection();

                // When the address or port entry changes, this handler withdraws every
                // subscription and notification from the old connection and detaches from it. It
                // then acquires a new connection from the fresh config and re-subscribes every
                // recorded key. Failures are logged, not thrown.
                _databaseConfig.SubscribeChanges(new List<ZygoConfigEntry>
                {
                    ZygoConfigEntries.Interfaces.ZygoAddress,
                    ZygoConfigEntries.Interfaces.ZygoPort
                }, x =>
                {
                    try
                    {
                        lock (_zygoKeysLock)
                        {
                            lock (_lock)
                            {
                                if (_zygoConnection != null)
                                {
                                    foreach (ZygoKey zygoKey in _subscriptions.Keys)
                                    {
                                        _zygoConnection.Unsubscribe(zygoKey, this);
                                    }

                                    foreach (ZygoKey notification in _notifications)
                                    {
                                        _zygoConnection.RemoveNotify(notification, TenantIdentifier);
                                    }

                                    _zygoConnection.ConnectionChanged -= ZygoConnectionOnConnectionChanged;
                                    _zygoConnection = null;
                                    // Reporting disconnected between the two connections lets
                                    // listeners see a drop before AcquireZygoConnection applies
                                    // the new connection's state.
                                    Connected = false;
                                }

                                AcquireZygoConnection();

                                foreach (ZygoKey zygoKey in _subscriptions.Keys)
                                {
                                    _zygoConnection.Subscribe(zygoKey, this);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex, "Failed to establish connection to Zygo");
                    }
                }, false);

                _subscribedConfigChanges = true;
            }

            _logger.Info("Successfully started Zygo Client");

            // Close disposes the timer and sets it to null, so a restart after Close, or a master
            // client's first Start, needs a new one.
            if (keepAliveTimer == null)
            {
                keepAliveTimer = new System.Timers.Timer(TimeSpan.FromMinutes(2).TotalMilliseconds);
                keepAliveTimer.Elapsed += KeepAliveTimer_Elapsed;
            }
            // Starting a timer that is already running only keeps it enabled, so calling Start
            // twice adds no second schedule.
            keepAliveTimer.Start();
        }

        /// <summary>  Zygo connection on connection changed.  </summary>
        /// <param name="sender">                   Source of the event. </param>
        /// <param name="connectionEventArgs">  Connection event information. </param>
        private void ZygoConnectionOnConnectionChanged(object sender, ConnectionEventArgs connectionEventArgs)
        {
            // Mirrors the connection's state under the same lock that AcquireZygoConnection and
            // Close hold while they swap the connection.
            lock (_lock)
            {
                Connected = connectionEventArgs.Connected;
            }
        }

        /// <summary>  Handle zygo data.  </summary>
        /// <param name="zygoKey">      The zygo key. </param>
        /// <param name="zygoData">     Zygo data. </param>
        internal void RegisterZygoData(ZygoKey zygoKey, ZygoData zygoData)
        {
            // Only queues the dispatch; the subscriber callbacks run from _taskQueue through
            // HandleZygoCallbacks.
            _taskQueue.Queue(async: false, action: () =>
            {
                HandleZygoCallbacks(zygoKey, zygoData);
            });
        }

        /// <summary>  Handle zygo callbacks.  </summary>
        /// <param name="zygoKey">  The zygo key. </param>
        /// <param name="zygoData"> Zygo data. </param>
        private void HandleZygoCallbacks(ZygoKey zygoKey, ZygoData zygoData)
        {
            List<SubscriptionSettings> subscriptionSettingsList;
            lock (_zygoKeysLock)
            {
                // Copies the subscriber set under the lock and invokes the callbacks outside it. A
                // callback that subscribes or unsubscribes therefore neither changes the set
                // mid-enumeration nor runs while _zygoKeysLock is held. An unknown key yields an
                // empty list, and nothing runs.
                subscriptionSettingsList = _subscriptions.TryGetValue(zygoKey, out HashSet<SubscriptionSettings> value) ? value.ToList() : new List<SubscriptionSettings>();
            }

            foreach (SubscriptionSettings subscriptionSettings in subscriptionSettingsList)
            {
                // A throwing subscriber is logged and skipped so the remaining subscribers still
                // receive the data, and a null callback is skipped.
                try
                {
                    subscriptionSettings.ZygoCallback?.Invoke(zygoData);
                }
                catch (Exception ex)
                {
                    _logger.Error(ex, $"Failed to handle presence callback for {subscriptionSettings}");
                }
            }
        }

        /// <summary>  Subscribe.  </summary>
        /// <param name="subscriptionSettings"> The subscription settings. </param>
        public void Subscribe(SubscriptionSettings subscriptionSettings)
        {
            ZygoKey zygoKey = subscriptionSettings.CreateKey();

            lock (_zygoKeysLock)
            {
                // Settings that create equal keys share one entry. The first subscriber for a key
                // subscribes it on the connection, and later ones only join the set, where an
                // equal settings object isn't stored twice. For example, A then B on one key gives
                // one connection Subscribe and the set {A, B}.
                if (_subscriptions.TryGetValue(zygoKey, out HashSet<SubscriptionSettings> value))
                {
                    value.Add(subscriptionSettings);
                }
                else
                {
                    lock (_lock)
                    {
                        // With no connection yet, the key is only recorded, and the config-change
                        // handler subscribes recorded keys when it acquires a connection.
                        _zygoConnection?.Subscribe(zygoKey, this);
                    }
                    _subscriptions.Add(zygoKey, new HashSet<SubscriptionSettings> { subscriptionSettings });
                }
            }
        }

        /// <summary>  Sends a notification.  </summary>
        /// <param name="notification"> The notification.</param>
        public void SendNotify(Notification notification)
        {
            // Held for the whole send so that Close or the config handler can't swap or null the
            // connection mid-call. With no connection, the notification is silently dropped.
            lock (_lock)
            {
                var zygoConnection = _zygoConnection;

                if (zygoConnection == null)
                {
                    return;
                }

                zygoConnection.SendNotify(notification, _tenant?.ResourceIdentifierObject ?? TenantResourceIdentifier.DefaultIdentifier);
            }
        }

        /// <summary>
        /// Unlike the Notification constructor, this overload defaults renotifyOnReconnect to
        /// false.
        /// </summary>
        public void SendNotify(string type, string id, string data, bool renotifyOnReconnect = false, bool logData = true)
        {
            SendNotify(new Notification(type, id, data, renotifyOnReconnect, logData));
        }

        /// <summary>  Unsubscribe.  </summary>
        /// <param name="subscriptionSettings"> The subscription settings. </param>
		public void Unsubscribe(SubscriptionSettings subscriptionSettings)
        {
            ZygoKey zygoKey = subscriptionSettings.CreateKey();

            lock (_zygoKeysLock)
            {
                // Unknown keys are ignored, for example a repeated Unsubscribe after the key was
                // already removed.
                if (!_subscriptions.TryGetValue(zygoKey, out HashSet<SubscriptionSettings> value))
                {
                    return;
                }

                value.Remove(subscriptionSettings);

                // Continuing the example: removing A leaves {B} and keeps the connection
                // subscribed, and removing B empties the set, unsubscribes the key and drops it.
                if (value.Count == 0)
                {
                    lock (_lock)
                    {
                        _zygoConnection?.Unsubscribe(zygoKey, this);
                    }
                    _subscriptions.Remove(zygoKey);
                }
            }
        }

        /// <summary>  Closes this object.  </summary>
		internal void Close()
        {
            // Withdraws every key and notification from the connection before clearing the local
            // records, holding both locks in the usual order.
            lock (_zygoKeysLock)
            {
                lock (_lock)
                {
                    if (_zygoConnection != null)
                    {
                        foreach (ZygoKey zygoKey in _subscriptions.Keys)
                        {
                            _zygoConnection.Unsubscribe(zygoKey, this);
                        }

                        foreach (ZygoKey notification in _notifications)
                        {
                            _zygoConnection.RemoveNotify(notification, _tenant?.ResourceIdentifierObject ?? TenantResourceIdentifier.DefaultIdentifier);
                        }
                    }
                }

                _subscriptions.Clear();
                _notifications.Clear();
            }

            // Release runs outside the locks. A tenant client releases by tenant, matching how it
            // acquired, while the master releases the connection object itself.
            if (_tenant != null)
            {
                _zygoConnectionPool.Release(_tenant);
            }
            else
            {
                _zygoConnectionPool.Release(_zygoConnection);
            }

            // Detaching the handler before setting the connection to null stops later connection
            // events from changing Connected. Setting false raises ConnectionChanged if the client
            // was connected.
            lock (_lock)
            {
                if (_zygoConnection != null)
                {
                    _zygoConnection.ConnectionChanged -= ZygoConnectionOnConnectionChanged;
                    _zygoConnection = null;
                }
                Connected = false;
            }

            // Setting the timer to null lets a later Start create a new one.
            if (keepAliveTimer != null)
            {
                keepAliveTimer.Stop();
                keepAliveTimer.Dispose();
                keepAliveTimer = null;
            }
        }

        /// <summary>  Gets zygo address.  </summary>
        /// <returns>  The zygo address.  </returns>
		private string GetZygoAddress()
        {
            string zygoAddress;

            // In Docker mode, a non-empty MessageBusAddress environment variable overrides the
            // configured address. Otherwise, or when the variable is empty, the database config
            // value is used.
            if (ConfigUtilities.IsInDockerMode())
            {
                zygoAddress = Environment.GetEnvironmentVariable("MessageBusAddress");
                if (!string.IsNullOrEmpty(zygoAddress))
                    return zygoAddress;
            }

            zygoAddress = _databaseConfig.GetStringRequired(ConfigEntries.Interfaces.ZygoAddress);
            return zygoAddress;
        }

        private int GetZygoPort()
        {
            // The environment port applies only in Docker mode and only if it parses as an int:
            // "9000" returns 9000, while "abc" or an empty value falls back to the configured
            // port.
            if (ConfigUtilities.IsInDockerMode())
            {
                string portEnv = Environment.GetEnvironmentVariable("MessageBusPort");
                if (!string.IsNullOrEmpty(portEnv) && int.TryParse(portEnv, out int port))
                {
                    return port;
                }
            }
            return _databaseConfig.GetIntRequired(ConfigEntries.Interfaces.ZygoPort);
        }

        public override string ToString()
        {
            // Names the tenant's identifier, or "master" for a client without a tenant.
            return _tenant?.Identifier ?? "master";
        }

        /// <summary>
        /// One NLog logger shared by all instances of the class.
        /// </summary>
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
    }
}
