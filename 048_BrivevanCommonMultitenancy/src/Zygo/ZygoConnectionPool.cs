/*
 * Shares ZygoConnection instances keyed by lowercased address and port, and tracks which tenants
 * use each one and which were handed out without a tenant. Acquire returns a tenant's current
 * connection when the endpoint is unchanged. Otherwise it releases the old connection, reuses or
 * starts one for the new endpoint, and records the tenant or marks the connection untracked.
 * Release by tenant drops the tenant's mapping and closes the connection only when nothing else
 * holds it, while Release by connection closes it outright and clears every tenant mapping to it.
 * The four collections stay consistent only because every change happens inside _lock, and the
 * public Release calls re-enter that same lock, which Monitor allows.
 */
using NLog;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Brivevan.Common.Multitenancy.Zygo;
using Brivevan.Common.MessageBus.Interface;

namespace Brivevan.Common.Multitenancy.Zygo
{
    /// <summary>
    /// Shares one ZygoConnection per address and port among tenants, and closes it once its last
    /// tenant releases it and no untracked caller holds it. All maps change only under _lock.
    /// </summary>
    internal class ZygoConnectionPool
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        private readonly object _lock = new object();
        /// <summary>
        /// Keyed by GenerateZygoConnectionKey(address, port); holds every open connection the pool
        /// started.
        /// </summary>
        private readonly Dictionary<string, ZygoConnection> _zygoConnections = new Dictionary<string, ZygoConnection>();
        /// <summary>
        /// Reverse index of _tenantZygoConnections; a connection's entry is removed once its tenant
        /// set empties.
        /// </summary>
        private readonly Dictionary<ZygoConnection, HashSet<TenantResource>> _zygoConnectionTenants = new Dictionary<ZygoConnection, HashSet<TenantResource>>();
        /// <summary>
        /// Each tenant maps to at most one connection; Acquire releases the old one before mapping
        /// the tenant to a new endpoint.
        /// </summary>
        private readonly Dictionary<TenantResource, ZygoConnection> _tenantZygoConnections = new Dictionary<TenantResource, ZygoConnection>();
        /// <summary>
        /// Connections acquired without a tenant; only Release(ZygoConnection) closes them.
        /// </summary>
        private readonly HashSet<ZygoConnection> _untrackedZygoConnections = new HashSet<ZygoConnection>();
        private Encoding _encoder;
        private bool _preferV2;
        private string _serviceName;

        /// <summary>
        /// Encoder, preferV2 and service name are passed unchanged to every ZygoConnection this
        /// pool creates.
        /// </summary>
        public ZygoConnectionPool(Encoding encoder, bool preferV2, string serviceName)
        {
            _encoder = encoder;
            _preferV2 = preferV2;
            _serviceName = serviceName;
        }

        private static string GenerateZygoConnectionKey(string address, int port)
        {
            // Lowercasing makes keys case-insensitive: "Host" and 5672 give "host:5672", which
            // matches the case-insensitive address check in Acquire.
            return $"{address}:{port}".ToLower();
        }

        public void Release(TenantResource tenant)
        {
            _logger.Info("Releasing ZygoConnection");

            lock (_lock)
            {
                ZygoConnection zygoConnection;
                // A tenant with no mapping is ignored, so releasing the same tenant twice does
                // nothing the second time.
                if (_tenantZygoConnections.TryGetValue(tenant, out zygoConnection))
                {
                    Release(tenant, zygoConnection);
                }
            }
        }

        /// <summary>
        /// Closes the connection and drops it from the pool, along with any tenant mappings to it.
        /// </summary>
        public void Release(ZygoConnection zygoConnection)
        {
            Release(null, zygoConnection);
        }

        /// <summary>
        /// A null tenant closes the connection at once. With a tenant, the connection closes when
        /// its tenant set becomes empty or was never registered, unless an untracked caller holds
        /// it.
        /// </summary>
        private void Release(TenantResource tenant, ZygoConnection zygoConnection)
        {
            _logger.Info($"Releasing ZygoConnection {zygoConnection.Address}:{zygoConnection.Port}");

            lock (_lock)
            {
                if (tenant != null)
                {
                    _tenantZygoConnections.Remove(tenant);

                    HashSet<TenantResource> zygoTenants;
                    if (_zygoConnectionTenants.TryGetValue(zygoConnection, out zygoTenants))
                    {
                        // Example: with tenants {A, B}, releasing A leaves {B} and returns early;
                        // releasing B next empties the set, and the close goes ahead.
                        if (zygoTenants.Remove(tenant) && !zygoTenants.Any())
                        {
                            _zygoConnectionTenants.Remove(zygoConnection);
                        }
                        else if (zygoTenants.Any())
                        {
                            return;
                        }
                    }

                    // An untracked caller still uses the connection, so it stays open.
                    if (_untrackedZygoConnections.Contains(zygoConnection))
                    {
                        return;
                    }
                }
                else
                {
                    // Forced release: the connection leaves every collection, so tenants that were
                    // mapped to it get a fresh connection on their next Acquire.
                    _untrackedZygoConnections.Remove(zygoConnection);
                    HashSet<TenantResource> zygoTenants;
                    if (_zygoConnectionTenants.TryGetValue(zygoConnection, out zygoTenants))
                    {
                        foreach (var zygoTenant in zygoTenants)
                        {
                            _tenantZygoConnections.Remove(zygoTenant);
                        }
                        _zygoConnectionTenants.Remove(zygoConnection);
                    }
                }

                _logger.Info($"ZygoConnection {zygoConnection.Address}:{zygoConnection.Port} is no longer used. Will be terminated");

                // Removing the key before Close means the next Acquire for this endpoint starts a
                // new connection instead of returning a closed one.
                _zygoConnections.Remove(GenerateZygoConnectionKey(zygoConnection.Address, zygoConnection.Port));

                zygoConnection.Close();
            }
        }

        public ZygoConnection Acquire(string address, int port)
        {
            return Acquire(null, address, port);
        }

        public ZygoConnection Acquire(TenantResource tenant, string address, int port)
        {
            if (tenant == null)
            {
                _logger.Info($"Acquiring ZygoConnection {address}:{port}");
            }
            else
            {
                _logger.Info($"Acquiring ZygoConnection {address}:{port}");
            }

            lock (_lock)
            {
                ZygoConnection zygoConnection;
                if (tenant != null && _tenantZygoConnections.TryGetValue(tenant, out zygoConnection))
                {
                    // Same endpoint, ignoring address case: the tenant keeps its connection and
                    // nothing is re-registered.
                    if (string.Equals(address, zygoConnection.Address, System.StringComparison.OrdinalIgnoreCase) &&
                        port == zygoConnection.Port)
                    {
                        _logger.Info("No ZygoConnection change. Acquired existing ZygoConnection");
                        return zygoConnection;
                    }

                    // Endpoint changed: the old connection is released first, which also removes
                    // the tenant's mapping so the Add below cannot hit a duplicate key.
                    Release(tenant, zygoConnection);
                }

                var zygoConnectionKey = GenerateZygoConnectionKey(address, port);

                if (!_zygoConnections.TryGetValue(zygoConnectionKey, out zygoConnection))
                {
                    _logger.Info("Establishing new ZygoConnection");
                    // Start runs inside the lock, so other Acquire and Release calls wait until
                    // the new connection has started.
                    zygoConnection = new ZygoConnection(_encoder, _preferV2, _serviceName, address, port);
                    zygoConnection.Start();
                    _zygoConnections.Add(zygoConnectionKey, zygoConnection);
                }

                if (tenant != null)
                {
                    _tenantZygoConnections.Add(tenant, zygoConnection);

                    HashSet<TenantResource> zygoConnectionTenants;
                    if (!_zygoConnectionTenants.TryGetValue(zygoConnection, out zygoConnectionTenants))
                    {
                        zygoConnectionTenants = new HashSet<TenantResource>();
                        _zygoConnectionTenants.Add(zygoConnection, zygoConnectionTenants);
                    }
                    zygoConnectionTenants.Add(tenant);
                }
                else
                {
                    // Because this is a set, several untracked acquires of one connection count
                    // once, and a single Release(ZygoConnection) closes it for all of them.
                    _untrackedZygoConnections.Add(zygoConnection);
                }

                return zygoConnection;
            }
        }
    }
}
