/*
 * Keeps one message-bus link to a zygo host at Address and Port. It tracks which tenant clients
 * listen to which keys and remembers sent notifications so they can be replayed or cleared. Start
 * connects, arms a reconnect timer and starts a listener thread, and Close tears these down again.
 * The listener thread pulls presence data off the bus and hands each item to the client for its
 * exact key and to the client for the type-wide key. The timer callback, Start, Close and bus
 * connection events all serialize on _lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Timers;
using Brivevan.Common.Multitenancy.Utils;
using Brivevan.Common.MessageBus.Interface;
using NLog;
using Timer = System.Timers.Timer;

namespace Brivevan.Common.Multitenancy.Zygo
{
    internal class ZygoConnection
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        private const string LogIdentifier = nameof(ZygoConnection);

        public readonly string Address;
        public readonly int Port;
        public IMessageBus PresenceClient => _messageBus;

        /// <summary>
        /// The underlying bus; PresenceClient exposes the same object as IMessageBus.
        /// </summary>
        private readonly MessageBus.Interface.MessageBus _messageBus;
        /// <summary>
        /// Volatile because the listener loop reads it on its own thread; Start sets it and Close
        /// clears it, both under _lock.
        /// </summary>
        private volatile bool _run;
        private readonly object _lock = new object();
        private Thread _listenerThread;

        /// <summary>
        /// Fires every 15 seconds by default while enabled; its interval grows during long outages
        /// and is reset on reconnect.
        /// </summary>
        private readonly Timer _reconnectTimer;
        private const int RetryMaxCount = 0;
        /// <summary>
        /// Counts reconnect attempts since the last successful connection and is set back to zero
        /// by the Connected setter.
        /// </summary>
        private volatile int _currentRetry;

        public event EventHandler<ConnectionEventArgs> ConnectionChanged;
        private bool _connected;
        public bool Connected
        {
            get => _connected;
            private set
            {
                // Repeated values are ignored, so logging, the retry reset and ConnectionChanged
                // only happen on a real transition.
                if (value == _connected) return;

                if (value)
                {
                    _logger.Info($"Connected to {Address}:{Port}");
                    // A fresh connection restores the 15-second interval and clears the attempt
                    // count that HasRetriesExceeded raised.
                    ResetRetryCount();
                }
                else
                    _logger.Warn($"Disconnected from {Address}:{Port}");

                _connected = value;
                // Raised after _connected is updated so handlers reading Connected see the new
                // value; both shown callers hold _lock here.
                ConnectionChanged?.Invoke(this, new ConnectionEventArgs(value));
            }
        }

        // dictionaries so that multiple clients can subscribe to the same key
        private readonly Dictionary<ZygoKey, Dictionary<TenantResourceIdentifier, ZygoClient>> _subscriptions = new Dictionary<ZygoKey, Dictionary<TenantResourceIdentifier, ZygoClient>>();
        /// <summary>
        /// Keeps the last notification per key and tenant so Close and the reconnect timer can act
        /// on it later.
        /// </summary>
        private readonly Dictionary<ZygoKey, Dictionary<TenantResourceIdentifier, Notification>> _notifications = new Dictionary<ZygoKey, Dictionary<TenantResourceIdentifier, Notification>>();

        private readonly double _defaultInterval = TimeSpan.FromSeconds(15).TotalMilliseconds;

        /// <summary>
        /// Builds the bus but does not connect; the timer starts disabled and has no Elapsed
        /// handler until Start attaches one.
        /// </summary>
        public ZygoConnection(Encoding encoder, bool preferV2, string serviceName, string address, int port)
        {
            _messageBus = new MessageBus.Interface.MessageBus(encoder, preferV2, serviceName);
            Address = address;
            Port = port;
            _reconnectTimer = new Timer
            {
                AutoReset = true,
                Enabled = false,
                Interval = _defaultInterval,
            };
        }

        /// <summary>
        /// Runs on a thread-pool thread each tick. TryEnter lets a tick give up at once if Start,
        /// Close, a connection event or a still-running earlier tick holds _lock, instead of
        /// queueing behind it.
        /// </summary>
        private void ReconnectTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            if (!Monitor.TryEnter(_lock)) return;

            try
            {
                // A live bus means nothing to do; otherwise Connected is forced to false so
                // listeners learn of the outage even without a bus event.
                if (_messageBus.Connected) return;
                Connected = false;

                if (HasRetriesExceeded()) return;
                _logger.Info($"Attempting to reconnect to zygo at {Address}:{Port}");

                // ConnectToHost may throw; the catch below logs it and the next tick tries again.
                _messageBus.ConnectToHost(Address, Port);

                if (!_messageBus.Connected) return;
                _logger.Info($"Successfully reconnected to zygo at {Address}:{Port}");

                Connected = true;

                // Once the link is back, a fresh subscribe is sent for every key and tenant in
                // _subscriptions.
                lock (_subscriptions)
                {
                    foreach (var subscription in _subscriptions)
                    {
                        // send presence class subscribe
                        foreach (var clientToTenant in subscription.Value)
                            PresenceClientSubscribe(subscription.Key, clientToTenant.Key);
                    }
                }

                // Only notifications stored with RenotifyOnReconnect are sent again; the data-less
                // copies kept for the others are skipped.
                lock (_notifications)
                {
                    foreach (var notification in _notifications)
                    {
                        foreach (var tenantToNotification in notification.Value.Where(x => x.Value.RenotifyOnReconnect))
                        {
                            PresenceClientNotify(notification.Key, tenantToNotification.Value.Data, tenantToNotification.Value.LogData, tenantToNotification.Key);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Exception in reconnect to zygo timer");
            }
            finally
            {
                // Reached only after TryEnter succeeded, so the exit always matches an entry.
                Monitor.Exit(_lock);
            }
        }

        /// <summary>
        /// Counts one attempt and doubles the interval on the 10th, 20th and 30th attempt: with the
        /// 15-second default, waits grow to 30, 60 and then 120 seconds. It returns false, so the
        /// caller goes on to reconnect every time.
        /// </summary>
        private bool HasRetriesExceeded()
        {
            ++_currentRetry;

            if (_currentRetry == 10 || _currentRetry == 20 || _currentRetry == 30)
            {
                _reconnectTimer.Interval = _reconnectTimer.Interval * 2;
            }

            return false;
        }

        private void ResetRetryCount()
        {
            _currentRetry = 0;
            _reconnectTimer.Interval = _defaultInterval;
        }

        /// <summary>
        /// Does nothing unless running. The timer is stopped first so it cannot reconnect
        /// mid-teardown, stored notifications are cleared while the bus is still connected, and
        /// only then is the bus disconnected.
        /// </summary>
        public void Close()
        {
            lock (_lock)
            {
                if (!_run) return;
                _run = false;

                _reconnectTimer.Stop();
                _reconnectTimer.Elapsed -= ReconnectTimerOnElapsed;

                lock (_notifications)
                {
                    foreach (var notification in _notifications)
                    {
                        foreach (var tenantToNotificaton in notification.Value)
                        {
                            // An empty payload is sent for every stored key and tenant, whatever
                            // its RenotifyOnReconnect; the entries stay in _notifications.
                            PresenceClientNotify(notification.Key, string.Empty, true, tenantToNotificaton.Key);
                        }
                    }
                }

                _messageBus.Disconnect();
                _messageBus.ConnectionChanged -= PresenceClientOnConnectionChanged;

                // The listener rechecks _run about every 300 ms; if it has not stopped within one
                // second it is interrupted.
                if (_listenerThread != null && _listenerThread.IsAlive && !_listenerThread.Join(1000))
                    _listenerThread.Interrupt();

                _listenerThread = null;
            }
        }

        /// <summary>
        /// Does nothing if already running. A failed first connect is only logged, because the
        /// reconnect timer enabled afterwards keeps trying every interval.
        /// </summary>
        public void Start()
        {
            lock (_lock)
            {
                if (_run) return;

                _messageBus.ConnectionChanged += PresenceClientOnConnectionChanged;

                try // suppress as we will just rety at a later point
                {
                    _messageBus.ConnectToHost(Address, Port);
                    // Once connected, polls every 100 ms until the bus reports IsReady, for at
                    // most 15 seconds; a dropped link ends the wait early.
                    var readyDeadline = DateTime.UtcNow.AddMilliseconds(_defaultInterval);
                    while (_messageBus.Connected && !_messageBus.IsReady && DateTime.UtcNow < readyDeadline)
                        Thread.Sleep(100);
                }
                catch (Exception ex)
                {
                    _logger.Warn(ex, $"Failed establish zygo connection on host {Address}:{Port}");
                }

                _reconnectTimer.Elapsed += ReconnectTimerOnElapsed;
                _reconnectTimer.Enabled = true;

                // Set before the thread starts so Processing does not leave its loop at once.
                _run = true;
                _listenerThread = new Thread(Processing)
                {
                    Name = "ZygoConnection Processor"
                };
                _listenerThread.Start();
            }
        }

        /// <summary>
        /// Loop of the listener thread. WaitAny returns 0 when the bus signals new presence data
        /// and WaitHandle.WaitTimeout after 300 ms, which the switch ignores, so _run is rechecked
        /// at least that often.
        /// </summary>
        private void Processing()
        {
            while (_run)
            {
                try
                {
                    var index = WaitHandle.WaitAny(new[]
                        {
                            _messageBus.ReceivePresenceDataQueue.NewDataEvent,
                        },
                        300);

                    if (!_run) break;

                    switch (index)
                    {
                        case 0:
                            // Each item is a tuple of type, encoded id, value and an optional
                            // resource id.
                            foreach (var data in _messageBus.GetPresenceData(0))
                            {
                                try
                                {
                                    var type = data.Item1;
                                    var id = data.Item2;
                                    var value = data.Item3;

                                    // A missing resource id falls back to 1, so the lookup uses
                                    // TenantResourceIdentifier.CreateIdentifier(1).
                                    var resourceId = data.Item4 ?? 1;

                                    // Items without a type or id are dropped; the surrounding
                                    // catch keeps one bad item from stopping the rest of the
                                    // batch.
                                    if (string.IsNullOrEmpty(type) || string.IsNullOrEmpty(id)) continue;

                                    var decodedId = ZygoEncoding.Decode(id);
                                    var zygoData = new ZygoData(type, decodedId, value);

                                    var zygoKey = zygoData.CreateKey();
                                    var zygoClient = GetZygoClient(zygoKey, resourceId);
                                    if (zygoClient != null)
                                    {
                                        try
                                        {
                                            zygoClient.RegisterZygoData(zygoKey, zygoData);
                                        }
                                        catch (Exception e)
                                        {
                                            _logger.Error(e, $"Failed to handle {nameof(ZygoClient)} callback for " + zygoClient);
                                        }
                                    }

                                    // The same data is then offered to the client subscribed to
                                    // the whole type under id "*", so one item can reach two
                                    // clients: type T with id 7 goes to the T:7 client and to the
                                    // T:* client of the same tenant.
                                    var typeWideKey = new ZygoKey(type, "*");
                                    zygoClient = GetZygoClient(typeWideKey, resourceId);
                                    if (zygoClient == null) continue;

                                    try
                                    {
                                        zygoClient.RegisterZygoData(typeWideKey, zygoData);
                                    }
                                    catch (Exception e)
                                    {
                                        _logger.Error(e, $"Failed to handle {nameof(ZygoClient)} callback for {zygoClient}");
                                    }
                                }
                                catch (Exception e)
                                {
                                    // Errors raised while shutting down are not logged.
                                    if (_run) _logger.Error(e, "Exception in presence received event");
                                }
                            }

                            break;
                    }
                }
                catch (Exception e)
                {
                    _logger.Error(e, $"Exception while listening for zygo presence");
                }
            }
        }

        /// <summary>
        /// Returns null when the key has no subscribers or none for the tenant identifier built
        /// from resourceId.
        /// </summary>
        private ZygoClient GetZygoClient(ZygoKey zygoKey, int resourceId)
        {
            ZygoClient client = null;

            lock (_subscriptions)
            {
                if (!_subscriptions.TryGetValue(zygoKey, out var tenantToZygoClient))
                    return null;

                tenantToZygoClient.TryGetValue(TenantResourceIdentifier.CreateIdentifier(resourceId), out client);
            }

            return client;
        }

        /// <summary>
        /// Mirrors the bus state into Connected under _lock, the same lock the timer holds while
        /// changing it.
        /// </summary>
        private void PresenceClientOnConnectionChanged(object sender, EventArgs eventArgs)
        {
            lock (_lock)
            {
                Connected = _messageBus.Connected;
            }
        }

        /// <summary>
        /// Throws unless Start has run. Locks only _subscriptions, so it can run alongside the
        /// timer's resubscribe loop only between its iterations.
        /// </summary>
        public void Subscribe(ZygoKey zygoKey, ZygoClient zygoClient)
        {
            if (!_run) throw new Exception("Cannot subscribe when zygo is not running");

            lock (_subscriptions)
            {
                // Each tenant new to a key sends its own server subscribe, and reconnect
                // subscribes all of them.
                if (_subscriptions.TryGetValue(zygoKey, out var tenantToZygoClient))
                {
                    if (!tenantToZygoClient.ContainsKey(zygoClient.TenantIdentifier))
                        PresenceClientSubscribe(zygoKey, zygoClient.TenantIdentifier);
                    // An existing entry for the tenant is overwritten, so only the latest client
                    // of a tenant gets data for the key.
                    tenantToZygoClient[zygoClient.TenantIdentifier] = zygoClient;
                    return;
                }

                PresenceClientSubscribe(zygoKey, zygoClient.TenantIdentifier);
                _subscriptions.Add(zygoKey, new Dictionary<TenantResourceIdentifier, ZygoClient> { { zygoClient.TenantIdentifier, zygoClient } });
            }
        }

        /// <summary>
        /// Master tenants pass their resource id and every other tenant passes null. Send failures
        /// are logged, not thrown, so the caller records the subscription either way.
        /// </summary>
        private void PresenceClientSubscribe(ZygoKey zygoKey, TenantResourceIdentifier tenantIdentifier)
        {
            _logger.Info($"Subscribing {zygoKey}");

            try
            {
                _messageBus.SendSubscribe(zygoKey.Type, ZygoEncoding.Encode(zygoKey.Id), tenantIdentifier.Type == TenantDatabaseType.Master ? tenantIdentifier.ResourceId : (int?)null);
            }
            catch (Exception e)
            {
                _logger.Error(e, $"Failed to subscribe {zygoKey}");
            }
        }

        /// <summary>
        /// Sends an unsubscribe only when this tenant was registered for the key, and drops the key
        /// once its last tenant is gone. The tenant is matched by identifier, so a different client
        /// object of the same tenant removes it too.
        /// </summary>
        public void Unsubscribe(ZygoKey zygoKey, ZygoClient zygoClient)
        {
            if (!_run) throw new Exception("Cannot unsubscribe when zygo is not running");

            lock (_subscriptions)
            {
                if (!_subscriptions.TryGetValue(zygoKey, out var tenantToZygoClient))
                    return;

                if (tenantToZygoClient.Remove(zygoClient.TenantIdentifier))
                {
                    PresenceClientUnsubscribe(zygoKey, zygoClient.TenantIdentifier);
                    if (tenantToZygoClient.Count == 0)
                        _subscriptions.Remove(zygoKey);
                }
            }
        }

        /// <summary>
        /// Master tenants pass their resource id, others pass 1; failures are only logged.
        /// </summary>
        private void PresenceClientUnsubscribe(ZygoKey zygoKey, TenantResourceIdentifier tenantIdentifier)
        {
            _logger.Info($"Unsubscribing {zygoKey}");

            try
            {
                _messageBus.SendUnSubscribe(zygoKey.Type, ZygoEncoding.Encode(zygoKey.Id), tenantIdentifier.Type == TenantDatabaseType.Master ? tenantIdentifier.ResourceId : 1);
            }
            catch (Exception e)
            {
                _logger.Error(e, $"Failed to unsubscribe {zygoKey}");
            }
        }

        /// <summary>
        /// Sends at once and records the notification per key and tenant, replacing any earlier
        /// one. Without RenotifyOnReconnect the copy from CreateCopyWithoutData is kept, so the key
        /// and tenant are still known to Close and RemoveNotify.
        /// </summary>
        public void SendNotify(Notification notification, TenantResourceIdentifier tenantIdentifier)
        {
            var zygoKey = notification.CreateKey();

            lock (_notifications)
            {
                PresenceClientNotify(zygoKey, notification.Data, notification.LogData, tenantIdentifier);

                var tenantToNotification = _notifications.AddIfAbsent(zygoKey, () => new Dictionary<TenantResourceIdentifier, Notification>());
                tenantToNotification[tenantIdentifier] = notification.RenotifyOnReconnect ? notification : notification.CreateCopyWithoutData();
            }
        }

        /// <summary>
        /// Sends an empty payload only if a notification was stored for this key and tenant;
        /// CreateKey gives a plain ZygoKey copy for the lookup.
        /// </summary>
        public void RemoveNotify(ZygoKey notification, TenantResourceIdentifier tenantIdentifier)
        {
            var zygoKey = notification.CreateKey();
            lock (_notifications)
            {
                if (_notifications.TryGetValue(zygoKey, out var tenantToNotification) && tenantToNotification.Remove(tenantIdentifier))
                {
                    PresenceClientNotify(zygoKey, string.Empty, true, tenantIdentifier);
                }
            }
        }

        /// <summary>
        /// KeepAlive notifications are logged at Trace and others at Info, with the payload shown
        /// as [hidden] when logData is false. Master tenants send their resource id, others 1, and
        /// send failures are only logged.
        /// </summary>
        private void PresenceClientNotify(ZygoKey zygoKey, string data, bool logData, TenantResourceIdentifier tenantIdentifier)
        {
            if (zygoKey.Type == "KeepAlive")
                _logger.Trace(logData ? $"Notifying {zygoKey}: {data}" : $"Notifying {zygoKey}: [hidden]");
            else
                _logger.Info(logData ? $"Notifying {zygoKey}: {data}" : $"Notifying {zygoKey}: [hidden]");

            try
            {
                _messageBus.SendNotify(zygoKey.Type, ZygoEncoding.Encode(zygoKey.Id), data, tenantIdentifier.Type == TenantDatabaseType.Master ? tenantIdentifier.ResourceId : 1);
            }
            catch (Exception e)
            {
                _logger.Error(e, $"Failed to notify {zygoKey}");
            }
        }

        /// <summary>
        /// Two connections are equal when Address and Port match, whatever their subscriptions or
        /// state.
        /// </summary>
        protected bool Equals(ZygoConnection other)
        {
            return string.Equals(Address, other.Address) && Port == other.Port;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((ZygoConnection)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Combines the same two fields as Equals; unchecked lets the multiply by 397 wrap
                // instead of throwing, and a null Address counts as 0.
                return ((Address?.GetHashCode() ?? 0) * 397) ^ Port;
            }
        }
    }
}
