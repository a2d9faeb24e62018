/*
 * Runs the lifecycle of one tenant. Start opens and tests the ZY database and builds a
 * DatabaseConfig over it. When enabled, it also wires a Zygo client and pool into that config,
 * starts the config, opens the STAT database from SQL settings supplied by ZY, and finally starts
 * and checks the Zygo client. Start and Stop share one lock and move the tenant through
 * TenantResourceState values via ChangeState, which raises StateChanged. Any failure inside Start
 * is logged and followed by Stop, so the tenant ends Terminated and the caller never receives the
 * exception. Equality, hashing and ToString all delegate to the identifier object.
 */
using System;

using Brivevan.Common.Multitenancy.Config;
using Brivevan.Common.Multitenancy.Db;
using Brivevan.Common.Multitenancy.Db.StatDb;
using Brivevan.Common.Multitenancy.Zygo;

using NLog;

namespace Brivevan.Common.Multitenancy
{
    /// <summary>
    /// Two instances are equal whenever their identifiers are equal, even if they are separate
    /// objects, so sets or dictionaries keyed by TenantResource treat them as one tenant.
    /// </summary>
    public class TenantResource
    {
        // -- Attributes ---------------------------------------------------------------------------

        // -- Events -------------------------------------------------------------------------------

        // Fires when the Tenant state changes.
        public event EventHandler<TenantResourceStateChangedEventArgs> StateChanged;

        // -- Properties ---------------------------------------------------------------------------

        // Returns whether the Tenant use the zygo client
        public bool IsZygoClientEnabled => _enableZygoClient;

        // Gets the tenant identifier
        public string Identifier => ResourceIdentifierObject.Identifier;

        // Gets the tenant resource id
        public int ResourceId => ResourceIdentifierObject.ResourceId;

        // Gets the tenant database type
        public TenantDatabaseType Type => ResourceIdentifierObject.Type;

        // Returns the parent resource.
        public MasterResource ParentResource { get; private set; }

        // Returns the tenant resource identifier.
        public TenantResourceIdentifier ResourceIdentifierObject { get; }

        // Returns the state that the Tenant is in.

        public TenantResourceState State { get; private set; }

        // Returns the "STAT" database.
        public StatDatabase StatDatabase =>
            _statDatabase ?? throw new Exception("StatDb is not available");

        // Returns the "ZY" database for the tenant.
        public Db.ZyDb.ZyDatabase ZyDatabase =>
            _zyDatabase ?? throw new Exception("ZyDB is not available");

        // Returns the database config for the tenant.
        public DatabaseConfig DatabaseConfig =>
            _databaseConfig ?? throw new Exception("Database config is not available");

        // Returns the "Zygo" client for the tenant.
        public ZygoClient ZygoClient
        {
            get
            {
                // The client is only required when it is enabled; with the client disabled this
                // returns null instead of throwing, so callers should check IsZygoClientEnabled
                // first.
                if (_enableZygoClient && _zygoClient == null)
                    throw new Exception("ZygoClient is not available");

                return _zygoClient;
            }
        }

        /// <summary>
        /// Guards Start and Stop; Stop is called from Start's catch while this lock is held, which
        /// works because C# locks are re-entrant on the same thread.
        /// </summary>
        private readonly Object _syncRoot = new Object();

        // Returns the "Zygo" connection pool.
        internal ZygoConnectionPool ZygoConnectionPool { get; private set; }

        // -- Constructors -------------------------------------------------------------------------		

        internal TenantResource(MasterResource parentResource, TenantResourceIdentifier identifierObject, SqlConfig zyDatabaseSqlConfig, bool enableZygoClient = false, bool enableStatDatabase = false)
        {
            // The config is checked before the other arguments, so a null config reports
            // TenantConfigurationException even if the parent is also null.
            if (zyDatabaseSqlConfig == null)
                throw new TenantConfigurationException("No ZyDB config available");
            if (parentResource == null || identifierObject == null)
                throw new NullReferenceException("Reference to parent or identifier object is null");

            this.ParentResource = parentResource;
            this.ResourceIdentifierObject = identifierObject;
            this._zyDatabaseSqlConfig = zyDatabaseSqlConfig;
            this._enableStatDatabase = enableStatDatabase;
            this._enableZygoClient = enableZygoClient;
        }

        // -- Methods ------------------------------------------------------------------------------		

        // Starts the tenant resource.
        public void Start()
        {
            lock (_syncRoot)
            {
                try
                {
                    // Decides whether startup proceeds; the throws in this switch sit inside the
                    // try, so they are only logged and passed to Stop, never to the caller.
                    switch (State)
                    {
                        case TenantResourceState.Terminating: throw new Exception("Unable to start a terminating Tenant");
                        // A terminated tenant may restart only while its parent master is
                        // Establishing or Established.
                        case TenantResourceState.Terminated:
                            {
                                // -- Avoid starting the Tenant if it hasn't been established before.
                                if (ParentResource.State != MasterState.Establishing && ParentResource.State != MasterState.Established)
                                    throw new Exception("Unable to start a terminated Tenant");

                                ChangeState(TenantResourceState.Establishing);
                                break;
                            }
                        case TenantResourceState.Establishing:
                        // Already starting or started, so a repeated Start is a no-op.
                        case TenantResourceState.Established: return;
                        case TenantResourceState.Idle:
                            {
                                _logger.Info("Starting Tenant");
                                ChangeState(TenantResourceState.Establishing);
                                break;
                            }
                    }

                    // Database objects
                    if (_zyDatabase == null)
                    {
                        // Created only when absent; Stop does not clear this field, so a restart
                        // after a successful run reuses the existing ZY database without testing
                        // it again.
                        _zyDatabase = new Db.ZyDb.ZyDatabase(_zyDatabaseSqlConfig, ResourceIdentifierObject);

                        try
                        {
                            _zyDatabase.TestConnectionWithException();
                        }
                        catch (Exception)
                        {
                            // Cleared so the next Start builds and tests a fresh instance instead
                            // of keeping one that failed its test.
                            _zyDatabase = null;
                            throw;
                        }

                        _logger.Info("Successfully connected ZyDB");
                    }

                    if (_zyDatabase == null) { throw new TenantConfigurationException("Unable to start Database Config. ZyDB is not defined"); }

                    // A new DatabaseConfig is built on every Start, replacing any left from an
                    // earlier run.
                    _databaseConfig = new DatabaseConfig(null, _zyDatabase, ResourceIdentifierObject);

                    // Zygo objects
                    if (_enableZygoClient)
                    {
                        // Uses the parent's shared pool when it has one; otherwise it builds a
                        // pool from the parent's presence client settings.
                        ZygoConnectionPool = ParentResource.ZygoConnectionPool ?? new ZygoConnectionPool(ParentResource.PresenceClientEncoder, ParentResource.PresenceClientPreferV2, ParentResource.PresenceClientServiceName);
                        _zygoClient = new ZygoClient(this);
                        // The client is assigned before the config is started, so the config
                        // already holds it during its own Start.
                        _databaseConfig.AssignZygo(_zygoClient);
                    }

                    _databaseConfig.Start();

                    // Database objects depending on database config data
                    if (_enableStatDatabase)
                    {
                        if (_zyDatabase == null) { throw new TenantConfigurationException("Unable to start StatDB. ZyDB is not defined"); }

                        // The STAT connection settings are read from the ZY database, so STAT can
                        // only open after ZY has connected.
                        var databaseConfig = _zyDatabase.GetStatDatabaseSqlConfig();

                        _statDatabase = new Db.StatDb.StatDatabase(databaseConfig, ResourceIdentifierObject);

                        try
                        {
                            _statDatabase.TestConnectionWithException();
                        }
                        catch (Exception)
                        {
                            // Same reset as for ZY: the failure propagates to the catch below,
                            // which stops the tenant.
                            _statDatabase = null;
                            throw;
                        }

                        _logger.Info("Successfully connected StatDB");
                    }

                    // Start other objects
                    if (_enableZygoClient)
                    {
                        _zygoClient.Start();

                        // Connection is checked right after Start; if it fails, the throw reaches
                        // the catch, and Stop closes the client again.
                        if (!_zygoClient.Connected)
                            throw new InvalidOperationException("ZygoClient is not connected to Zygo. Either the address to zygo is incorrect or ZYGO module is down.");
                    }

                    _logger.Info("Successfully started Tenant");
                    // Established is reached only after every enabled step has succeeded.
                    ChangeState(TenantResourceState.Established);
                }
                catch (Exception e)
                {
                    _logger.Error(e, "Failed to start Tenant");
                    // Errors are swallowed here; callers learn of failure only through State or
                    // StateChanged.
                    this.Stop();
                }
            }
        }

        // Stops the tenant resource.
        public void Stop()
        {
            lock (_syncRoot)
            {
                // Makes Stop idempotent, including when Start's catch calls it after a Start that
                // was rejected for a Terminating tenant.
                if (State == TenantResourceState.Terminating ||
                    State == TenantResourceState.Terminated)
                    return;

                // Entering Terminating first makes any Start during shutdown, for example from a
                // StateChanged handler, fail instead of restarting.
                ChangeState(TenantResourceState.Terminating);

                // Only the client and the config are shut down; the database objects stay assigned
                // to their fields.
                _zygoClient?.Close();
                _databaseConfig?.Stop();

                _logger.Info("Successfully stopped Tenant");

                ChangeState(TenantResourceState.Terminated);
            }
        }

        // Changes the state, and raises any necessary events.
        private void ChangeState(TenantResourceState state)
        {
            TenantResourceState previousState = this.State;
            _logger.Info(string.Format("Changing state {0} -> {1}", previousState, state));
            this.State = state;

            try
            {
                // Handlers run while the lock is held, and their exceptions are logged rather than
                // rethrown, so a failing subscriber cannot abort Start or Stop.
                StateChanged?.Invoke(this, new TenantResourceStateChangedEventArgs(previousState, state));
            }
            catch (Exception e)
            {
                _logger.Error(e, "Failed to fire state change event");
            }
        }

        // -- Equality methods ---------------------------------------------------------------------		

        private bool Equals(TenantResource other)
        {
            return object.Equals(ResourceIdentifierObject, other.ResourceIdentifierObject);
        }

        // Comparison method that allows the object to determin itself whether it is equal to another object of the same type.
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact same runtime type, so a subclass instance never equals a base
            // instance.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((TenantResource)obj);
        }

        // Returns the hashcode of the tenant resource identifier.
        public override int GetHashCode()
        {
            return ResourceIdentifierObject == null ? 0 : ResourceIdentifierObject.GetHashCode();
        }

        // Returns the string identifier.
        public override string ToString()
        {
            return ResourceIdentifierObject.ToString();
        }

        // -- Variables ----------------------------------------------------------------------------

        private readonly SqlConfig _zyDatabaseSqlConfig;
        private readonly bool _enableStatDatabase;
        private readonly bool _enableZygoClient;
        private Db.ZyDb.ZyDatabase _zyDatabase;
        private DatabaseConfig _databaseConfig;
        private Db.StatDb.StatDatabase _statDatabase;
        private ZygoClient _zygoClient;
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
    }
}
