/*
 * Manages the lifecycle of a set of per-tenant resources found through a central database,
 * together with an optional Zygo message-bus client and a database-backed configuration.
 * Construction gets a SQL configuration, either from the environment in Docker mode or from
 * config.xml. It tests the connection, classifies the database as a master list of tenants or a
 * single tenant database, starts a DatabaseConfig and leaves the instance Idle, so the fluent
 * setup calls must come next and Start last. Start wires up the optional Zygo client, loads
 * tenants and enables three timers: one re-syncs the tenant list, one restarts terminated tenants
 * and one refreshes controller resources. Tenant state-change events drive controller creation,
 * start and stop, and removal from a shared dictionary guarded by a reader-writer lock. Stop
 * cancels pending work, waits for running timer ticks, stops every tenant and ends in Terminated,
 * from which the instance cannot start again.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using NLog;
using Brivevan.Common.Domain.Model.Infrastructure.Datatypes;
using Brivevan.Common.MessageBus.Interface;
using Brivevan.Common.Multitenancy.Config;
using Brivevan.Common.Multitenancy.Db;
using Brivevan.Common.Multitenancy.Db.MasterDb;
using Brivevan.Common.Multitenancy.Db.ZyDb;
using Brivevan.Common.Multitenancy.Utils;
using Brivevan.Common.Multitenancy.Zygo;
using Brivevan.Common.Utilities;
using Timer = System.Timers.Timer;
using ApplicationType = Brivevan.Cs.Lib.Data.ApplicationType;

namespace Brivevan.Common.Multitenancy
{
    /// <summary>
    /// Owns the tenant dictionary and the master lifecycle state. A PrintStation application type
    /// turns off tenants, timers and controllers throughout, so most public members return early,
    /// empty or null for it.
    /// </summary>
    public class MasterResource
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
        
        /// <summary>
        /// Serializes Start, Stop and StartTenantResourceControllers so that their state
        /// transitions do not interleave with each other.
        /// </summary>
        private readonly object _syncRoot = new object();
        /// <summary>
        /// Each of these three locks is held for one tick of the matching timer. A tick that finds
        /// its lock taken is skipped, and Stop acquires all three (waiting up to 20 s each) so that
        /// a running tick finishes before tenants are stopped.
        /// </summary>
        private readonly object _refreshTimerLock = new object();
        private readonly object _monitorTimerLock = new object();
        private readonly object _monitorTenantControllersTimerLock = new object();

        /// <summary>
        /// Guards _tenantResources: lookups take the reader side, and adding or removing entries
        /// takes the writer side. Every acquisition here is timed, and ReaderWriterLock throws
        /// ApplicationException when the lock is not obtained in time.
        /// </summary>
        private readonly ReaderWriterLock _tenantResourceLock = new ReaderWriterLock();

        /// <summary>
        /// Remembered only when configuration came from a file; the SqlConfig overload leaves it
        /// unset.
        /// </summary>
        private string _configFilePath;
        
        private bool _enableStatDatabase;
        /// <summary>
        /// Defaults to true, so controllers start as soon as their tenant is established, unless
        /// SetControllerConstructor passes false. StartTenantResourceControllers sets it back to
        /// true.
        /// </summary>
        private bool _autoStartControllers = true;
        /// <summary>
        /// When true, tenant starts and removals during a refresh run as separate tasks instead of
        /// blocking the refresh.
        /// </summary>
        private bool _asyncTenantResourceStart;

        /// <summary>
        /// Created disabled by InitializeTimers, which runs only for non-PrintStation types, so all
        /// three stay null for PrintStation. They are enabled only once controllers are allowed to
        /// run.
        /// </summary>
        private Timer _refreshTimer;
        private Timer _monitorTimer;
        private Timer _monitorTenantControllersTimer;

        /// <summary>
        /// Recreated on each initialization and passed as the token to the async tenant tasks. Stop
        /// cancels it and then disposes it, so queued tasks that have not begun do not run.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        /// <summary>
        /// Null until the database type is determined during construction; Type and IsMultiTenant
        /// throw while it is null.
        /// </summary>
        private TenantDatabaseType? _type;
        private Database _database;
        private DatabaseConfig _databaseConfig;

        /// <summary>
        /// Keyed by tenant identifier. Entries are added only by
        /// RefreshTenantResourceIdentifierSqlConfigs and deleted only when a tenant reports
        /// Terminated.
        /// </summary>
        private readonly Dictionary<TenantResourceIdentifier, TenantResourceContainer> _tenantResources = new Dictionary<TenantResourceIdentifier, TenantResourceContainer>();

        private ZygoClient _zygoClient;

        /// <summary>
        /// Null whenever no Zygo client was created, including when the client is enabled but no
        /// Zygo address is configured.
        /// </summary>
        public IMessageBus PresenceClient => _zygoClient?.PresenceClient;

        private bool _enableZygoClient;
        /// <summary>
        /// Built in Start when the Zygo client is enabled, from the encoder, protocol preference
        /// and service name that EnableZygoClient captured.
        /// </summary>
        internal ZygoConnectionPool ZygoConnectionPool;
        internal Encoding PresenceClientEncoder;
        internal bool PresenceClientPreferV2;
        internal string PresenceClientServiceName;

        /// <summary>
        /// Invoked each time a tenant reaches Established; while it is null, no controllers are
        /// created.
        /// </summary>
        private Func<TenantResource, ITenantResourceController> _tenantResourceControllerConstructorFunc;

        [Obsolete("Application type enum will not be used in the future. Use Utilities library to identify which product is running.", false)]
        public ApplicationType ApplicationType { get; private set; }

        #region Events
        /// <summary>
        /// Raised after a tenant reaches Established and controller construction has been
        /// attempted, even when construction failed.
        /// </summary>
        public event EventHandler<TenantResourceEventArgs> TenantResourceAdded;
        /// <summary>
        /// Raised before a tenant is stopped, either because it disappeared from the database on a
        /// refresh or because the master is stopping.
        /// </summary>
        public event EventHandler<TenantResourceEventArgs> TenantResourceRemoving;

        /// <summary>
        /// Raised by ChangeState after State already holds the new value; exceptions thrown by
        /// handlers are logged, not propagated.
        /// </summary>
        public event EventHandler<MasterResourceStateChangedEventArgs> StateChanged;
        #endregion

        /// <summary>
        /// Marked with error set to true, so any call to this overload fails compilation.
        /// </summary>
        [Obsolete("This type of constructor if deprecated", true)]
        public MasterResource(ApplicationType applicationType, Version applicationVersion, string resource, bool enableStatDatabase = false, bool enableDatabasePoolMonitoring = false, bool asyncTenantStart = false)
        {
            
        }
        
        /// <summary>
        /// Utilizes default application data path to where the configuration file should be.
        /// </summary>
        public MasterResource(bool enableStatDatabase = false, bool asyncTenantStart = false): this((string)null, null, enableStatDatabase, asyncTenantStart)
        {
            
        }

        /// <summary>
        /// Create an instance of Master to be able to handle multiple Tenant
        /// </summary>
        /// <param name="configFileFolderPath">Folder path to the configuration folder. Default is BrivevanEnvironment.ApplicationDataPath. Use this if you have a custom location.</param>
        /// <param name="asyncTenantStart">Having this flag enabled could mitigate problems with Tenant's taking a long time to start. Which can cause the entire initialization take a long time. Side effects could be increased database connections</param>
        public MasterResource(string configFileFolderPath = null, string resource = null, bool enableStatDatabase = false, bool asyncTenantStart = false)
        {
            // A non-empty resource name is written to the process-wide
            // BrivevanEnvironment.ResourceName, which affects every other reader of that static.
            if (!string.IsNullOrEmpty(resource))
            {
                BrivevanEnvironment.ResourceName = resource;
            }

            // The application type comes from the resource name when one is given, otherwise from
            // the product name. For example, resource "PrintStation" yields
            // ApplicationType.PrintStation whatever the product name is.
            var productName = string.IsNullOrEmpty(resource) ? BrivevanEnvironment.FileVersionInfo.ProductName : resource;
            this.ApplicationType = ParseToApplicationTypeEnum(productName);

            // In Docker mode the SQL configuration is built from the environment and any folder
            // argument is ignored.
            if (ConfigUtilities.IsInDockerMode())
            {
                this.InitializeInitialResources(SqlConfig.CreateFromEnvironment(), enableStatDatabase, asyncTenantStart);
                return;
            }

            if (string.IsNullOrEmpty(configFileFolderPath))
            {
                configFileFolderPath = BrivevanEnvironment.ApplicationDataPath;
            }

            // With no folder given, the file read is ApplicationDataPath/config.xml. If the file
            // is missing, EstablishDatabaseConnection throws and so does the constructor.
            var configFilePath = Path.Combine(configFileFolderPath, "config.xml");
            this.InitializeInitialResources(configFilePath, enableStatDatabase, asyncTenantStart);
        }

        /// <summary>
        /// Takes an already built SqlConfig and skips both Docker detection and the file lookup; a
        /// null config throws ArgumentNullException during initialization.
        /// </summary>
        public MasterResource(SqlConfig sqlConfig,string resource = null, bool enableStatDatabase = false, bool asyncTenantStart = false)
        {
            if (!string.IsNullOrEmpty(resource))
            {
                BrivevanEnvironment.ResourceName = resource;
            }
            var productName = string.IsNullOrEmpty(resource) ? BrivevanEnvironment.FileVersionInfo.ProductName : resource;
            this.ApplicationType = ParseToApplicationTypeEnum(productName);
            this.InitializeInitialResources(sqlConfig, enableStatDatabase, asyncTenantStart);

        }

        //parse the given string to application type
        private ApplicationType ParseToApplicationTypeEnum(string appType)
        {
            // The parse ignores case, so "printstation" maps to PrintStation, and an unmatched
            // name maps to Unknown. Enum.TryParse also accepts numeric strings, so "7" yields the
            // value 7 even if no member has that value.
            ApplicationType appTypeEnum;
            return Enum.TryParse(appType, true, out appTypeEnum) ? appTypeEnum : ApplicationType.Unknown;
        }

        /// <summary>
        /// Runs once from a constructor, in this order: flags and timers are set up, the state
        /// becomes Idle, then the connection is tested and classified. Only a MasterDb or ZyDb
        /// result is accepted, and any exception escapes the constructor.
        /// </summary>
        private void InitializeInitialResources(SqlConfig sqlConfig, bool enableStatDatabase = false, bool asyncTenantStart = false)
        {
            // Re-entry guard: an instance that is already starting or started is left alone, and a
            // terminated one cannot be revived.
            if (this.State == MasterState.Established || this.State == MasterState.Establishing)
            {
                return;
            }

            if (this.State == MasterState.Terminating || this.State == MasterState.Terminated)
            {
                throw new InvalidOperationException("Unable to start terminated instance");
            }
            
            this._cancellationTokenSource = new CancellationTokenSource();
            this._asyncTenantResourceStart = asyncTenantStart;

            // For PrintStation the stat database flag is forced off and no timers are created.
            if (this.ApplicationType == ApplicationType.PrintStation)
            {
                _logger.Info("The service is " + this.ApplicationType.ToString() + ". Hence, tenant will not be supported for this service.");

                if (enableStatDatabase)
                {
                    _logger.Info("Since StatDatabase are tenant specific, it will be disabled for " + this.ApplicationType.ToString() + ".");

                    this._enableStatDatabase = false;
                }
            }
            else
            {
                this._enableStatDatabase = enableStatDatabase;
                this.InitializeTimers();
            }

            // Idle is the only state in which SetControllerConstructor and EnableZygoClient accept
            // calls.
            this.ChangeState(MasterState.Idle);
            this._database = this.EstablishDatabaseConnection(sqlConfig);
            _logger.Info($"Database info: Type: {this._database.Type}, Version: {this._database.GetDatabaseVersion()}");

            // MasterDb means one master database that lists tenant configurations; ZyDb means a
            // single tenant database.
            switch (this._database.Type)
            {
                case DatabaseType.MasterDb:
                    this._type = TenantDatabaseType.Master;
                    break;
                case DatabaseType.ZyDb:
                    this._type = TenantDatabaseType.Standard;
                    // PrintStation therefore runs only against a MasterDb connection.
                    if (this.ApplicationType == ApplicationType.PrintStation)
                    {
                        throw new Exception($"{this.ApplicationType} does not support database type {this._database.Type}");
                    }
                    break;
                default:
                    throw new Exception($"Unsupported database type {this._database.Type}");
            }

            // Started here, ahead of Start, because Start reads the Zygo settings from it before
            // calling Start on it again.
            this._databaseConfig = new DatabaseConfig(null, this._database);
            this._databaseConfig.Start();
        }

        /// <summary>
        /// Follows the same sequence as the SqlConfig overload, except that the file path is stored
        /// and the connection is built from the file, which also fills ConfigurationFile.
        /// </summary>
        private void InitializeInitialResources(string configFilePath, bool enableStatDatabase = false, bool asyncTenantStart = false)
        {
            if (this.State == MasterState.Established || this.State == MasterState.Establishing)
            {
                return;
            }

            if (this.State == MasterState.Terminating || this.State == MasterState.Terminated)
            {
                throw new InvalidOperationException("Unable to start terminated instance");
            }

            this._cancellationTokenSource = new CancellationTokenSource();

            this._configFilePath = configFilePath;
            this._asyncTenantResourceStart = asyncTenantStart;

            if (this.ApplicationType == ApplicationType.PrintStation)
            {
                _logger.Info("The service is " + this.ApplicationType.ToString() + ". Hence, tenant will not be supported for this service.");

                if (enableStatDatabase)
                {
                    _logger.Info("Since StatDatabase are tenant specific, it will be disabled for " + this.ApplicationType.ToString() + ".");

                    this._enableStatDatabase = false;
                }
            }
            else
            {
                this._enableStatDatabase = enableStatDatabase;
                this.InitializeTimers();
            }

            this.ChangeState(MasterState.Idle);
            this._database = this.EstablishDatabaseConnection(configFilePath);
            _logger.Info($"Database info: Type: {this._database.Type}, Version: {this._database.GetDatabaseVersion()}");

            switch (this._database.Type)
            {
                case DatabaseType.MasterDb:
                    this._type = TenantDatabaseType.Master;
                    break;
                case DatabaseType.ZyDb:
                    this._type = TenantDatabaseType.Standard;
                    if (this.ApplicationType == ApplicationType.PrintStation)
                    {
                        throw new Exception($"{this.ApplicationType} does not support database type {this._database.Type}");
                    }
                    break;
                default:
                    throw new Exception($"Unsupported database type {this._database.Type}");
            }

            this._databaseConfig = new DatabaseConfig(null, this._database);
            this._databaseConfig.Start();
        }

        /// <summary>
        /// Fluent setup step that must run while Idle, that is after construction and before Start.
        /// Passing autoStartControllers false leaves controllers constructed but not started, and
        /// keeps the master in Establishing until StartTenantResourceControllers is called.
        /// PrintStation ignores the call without storing anything.
        /// </summary>
        public MasterResource SetControllerConstructor(Func<TenantResource, ITenantResourceController> tenantControllerConstructor, bool autoStartControllers = true)
        {
            if (this.ApplicationType == ApplicationType.PrintStation)
            {
                return this;
            }

            if (this.State != MasterState.Idle)
            {
                throw new InvalidOperationException("Cannot enable Controller construction on already started object");
            }

            this._tenantResourceControllerConstructorFunc = tenantControllerConstructor;
            this._autoStartControllers = autoStartControllers;

            return this;
        }

        /// <summary>
        /// Must also run while Idle. A null encoder defaults to UTF-8 and the service name is taken
        /// from the product name. If a Zygo address then turns out to be configured, Start requires
        /// the client to connect.
        /// </summary>
        public MasterResource EnableZygoClient(Encoding encoder = null, bool preferV2 = false)
        {
            if (this.State != MasterState.Idle)
            {
                throw new InvalidOperationException("Cannot enable ZygoClient on already started object");
            }

            this.PresenceClientEncoder = encoder == null ? Encoding.UTF8 : encoder;
            this.PresenceClientPreferV2 = preferV2;
            this.PresenceClientServiceName = BrivevanEnvironment.FileVersionInfo.ProductName;
            this._enableZygoClient = true;

            return this;
        }

        public bool IsZygoClientEnabled => this._enableZygoClient;

        public MasterState State { get; private set; }

        /// <summary>
        /// Returns null when the Zygo client was never enabled. It throws when the client was
        /// enabled but none exists, for example before Start or when no Zygo address was found.
        /// </summary>
        public ZygoClient ZygoClient
        {
            get
            {
                if (this._enableZygoClient && this._zygoClient == null)
                {
                    throw new Exception("ZygoClient is not available");
                }
                return this._zygoClient;
            }
        }

        public TenantDatabaseType Type
        {
            get
            {
                if (!this._type.HasValue)
                {
                    throw new Exception("Tenant type is undecided. Maybe it hasn't been started yet?");
                }
                return this._type.Value;
            }
        }

        public Database Database
        {
            get
            {
                if (this._database == null)
                {
                    throw new Exception("Database is not available");
                }
                return this._database;
            }
        }

        public DatabaseConfig DatabaseConfig
        {
            get
            {
                if (this._databaseConfig == null)
                {
                    throw new Exception("Database config is not available");
                }
                return this._databaseConfig;
            }
        }

        /// <summary>
        /// True only for a MasterDb connection; a ZyDb connection represents a single tenant.
        /// </summary>
        public bool IsMultiTenant
        {
            get
            {
                if (!this._type.HasValue)
                {
                    throw new Exception("Tenant type is undecided. Maybe it hasn't been started yet?");
                }
                return this._type.Value == TenantDatabaseType.Master;
            }
        }

        /// <summary>
        /// Set only when configuration was read from a file; it stays null after SqlConfig or
        /// Docker construction.
        /// </summary>
        public ConfigurationFile ConfigurationFile { get; private set; }

        /// <summary>
        /// Moves the state from Idle to Establishing, optionally creates and connects the Zygo
        /// client, starts the database config, loads tenants and enables the timers. Any exception
        /// stops the master before being rethrown, so a failed Start leaves the instance Terminated
        /// and it cannot be started again.
        /// </summary>
        public void Start()
        {
            try
            {
                lock (this._syncRoot)
                {
                    // Calling Start a second time does nothing, because Establishing and
                    // Established return immediately.
                    switch (this.State)
                    {
                        case MasterState.Terminating:
                            throw new Exception("Unable to start a terminating Master");
                        case MasterState.Terminated:
                            throw new Exception("Unable to start a terminated Master");
                        case MasterState.Establishing:
                        case MasterState.Established:
                            return;
                        case MasterState.Idle:
                            _logger.Info("Starting Master");
                            this.ChangeState(MasterState.Establishing);
                            break;
                    }

                    if (this._enableZygoClient)
                    {
                        // The pool is created whenever the client is enabled, even if no Zygo
                        // address turns out to be configured.
                        this.ZygoConnectionPool = new ZygoConnectionPool(this.PresenceClientEncoder, this.PresenceClientPreferV2, this.PresenceClientServiceName);

                        var useZygo = false;
                        try
                        {
                            // In Docker mode, the MessageBusAddress and MessageBusPort environment
                            // variables must both be non-empty. Otherwise the ZygoAddress and
                            // ZygoPort config entries must both be present.
                            if (ConfigUtilities.IsInDockerMode())
                            {
                                useZygo = !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("MessageBusAddress")) &&
                                    !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("MessageBusPort"));
                            }
                            else
                            {
                                if (this._databaseConfig != null)
                                {
                                    useZygo = this._databaseConfig.GetString(ConfigEntries.Interfaces.ZygoAddress) != null &&
                                     this._databaseConfig.GetInt(ConfigEntries.Interfaces.ZygoPort) != null;
                                }
                                else
                                {
                                    useZygo = false;
                                    _logger.Warn("Database config object was not assigned. Unable to determine whether Master has access to zygo or not. By default, setting value to false.");
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // Any failure while probing the settings makes Start run without Zygo
                            // instead of aborting.
                            useZygo = false;
                            _logger.Warn("Failed to determine whether  Master has access to zygo or not. By default setting value to false.");
                        }

                        if (useZygo)
                        {
                            // The client is attached to the database config before the config's
                            // Start call below.
                            this._zygoClient = new ZygoClient(this);
                            this._databaseConfig.AssignZygo(this._zygoClient);
                        }
                        else
                        {
                             this._zygoClient = null;
                        }

                    }
                    // Runs whether or not Zygo is used; if it throws, the outer catch stops the
                    // master.
                    this._databaseConfig.Start();

                    if (this._enableZygoClient)
                    {
                        if (this._zygoClient != null)
                        {
                            this._zygoClient.Start();

                            // A configured but unreachable Zygo aborts Start, and the outer catch
                            // then stops the master.
                            if (!this._zygoClient.Connected)
                            {
                                throw new InvalidOperationException(
                                    "ZygoClient is not connected to Zygo. Either the address to zygo is incorrect or ZYGO module is down.");
                            }
                        }
                    }


                    if (this.ApplicationType != ApplicationType.PrintStation)
                    {
                        // Performs the first tenant sync before any timer is enabled. Whether
                        // tenants start inline or as tasks depends on the async start flag.
                        this.RefreshTenantResourceIdentifierSqlConfigs();
                        if (this._autoStartControllers)
                        {
                            // The timers are enabled here only with auto-start; otherwise
                            // StartTenantResourceControllers enables them later.
                            this._refreshTimer.Enabled = true;
                            this._monitorTimer.Enabled = true;
                            this._monitorTenantControllersTimer.Enabled = true;
                        }
                    }
                    else
                    {
                        _logger.Info("The service is " + this.ApplicationType.ToString() + ". Hence, tenants will not be supported for this service.");
                    }

                    _logger.Info("Successfully started Master");

                    // Without auto-start the state remains Establishing. GetTenantResources and
                    // the other lookups reject calls until StartTenantResourceControllers sets
                    // Established.
                    if (this._autoStartControllers)
                    {
                        this.ChangeState(MasterState.Established);
                    }
                }
            }
            catch (Exception)
            {
                this.Stop();
                throw;
            }
        }

        /// <summary>
        /// Returns at once if the state is already Terminating or Terminated. Otherwise the order
        /// is: cancel pending tasks, stop the timers, wait for running ticks, snapshot the tenants,
        /// raise TenantResourceRemoving for each, stop them all in parallel, then stop the database
        /// config and dispose the token source.
        /// </summary>
        public void Stop()
        {
            lock (this._syncRoot)
            {
                if (this.State == MasterState.Terminated || this.State == MasterState.Terminating)
                {
                    return;
                }

                this.ChangeState(MasterState.Terminating);
                this._cancellationTokenSource.Cancel();

                // The timers are null for PrintStation, hence the null-conditional calls.
                this._monitorTenantControllersTimer?.Stop();
                this._monitorTimer?.Stop();
                this._refreshTimer?.Stop();

                bool monitorTenantControllersLock = false, monitorLock = false, refreshLock = false;

                if (this.ApplicationType != ApplicationType.PrintStation)
                {
                    try
                    {
                        // Stopping a System.Timers.Timer does not abort a handler that is already
                        // running, so each timer lock is taken to wait for it. After 20 seconds
                        // without the lock, stopping proceeds anyway.
                        monitorTenantControllersLock = Monitor.TryEnter(this._monitorTenantControllersTimerLock, TimeSpan.FromSeconds(20));
                        if (!monitorTenantControllersLock)
                        {
                            _logger.Warn("Unable to get monitor Tenant Controllers timer lock within 20 secs. Will continue to stop anyway");
                        }

                        monitorLock = Monitor.TryEnter(this._monitorTimerLock, TimeSpan.FromSeconds(20));
                        if (!monitorLock)
                        {
                            _logger.Warn("Unable to get monitor timer lock within 20 secs. Will continue to stop anyway");
                        }

                        refreshLock = Monitor.TryEnter(this._refreshTimerLock, TimeSpan.FromSeconds(20));
                        if (!refreshLock)
                        {
                            _logger.Warn("Unable to get refresh timer lock within 20 secs. Will continue to stop anyway");
                        }

                        // The tenant list is copied under the reader lock, and the lock is
                        // released before the tenants are stopped. Tenants that reach Terminated
                        // remove themselves under the writer lock in TenantResourceOnStateChanged.
                        this._tenantResourceLock.AcquireReaderLock(TimeSpan.FromSeconds(15));
                        List<TenantResource> tenantResourceList;
                        try
                        {
                            tenantResourceList = this._tenantResources.Values.Select(x => x.TenantResource).ToList();
                        }
                        finally
                        {
                            this._tenantResourceLock.ReleaseReaderLock();
                        }

                        foreach (TenantResource tenantResource in tenantResourceList)
                        {
                            this.TenantResourceRemoving?.Invoke(this, new TenantResourceEventArgs(tenantResource));
                        }

                        // Tenants stop in parallel. Any Terminating or Terminated state changes
                        // they raise reach TenantResourceOnStateChanged, which stops controllers
                        // and deletes entries.
                        tenantResourceList.AsParallel().ForAll(x => x.Stop());
                    }
                    catch (Exception x)
                    {
                        _logger.Error(x, "Exception caught while stopping", x);
                    }
                    finally
                    {
                        // Only the locks actually obtained are released; Monitor.Exit on a lock
                        // that is not held would throw SynchronizationLockException.
                        if (refreshLock)
                        {
                            Monitor.Exit(this._refreshTimerLock);
                        }
                        if (monitorLock)
                        {
                            Monitor.Exit(this._monitorTimerLock);
                        }
                        if (monitorTenantControllersLock)
                        {
                            Monitor.Exit(this._monitorTenantControllersTimerLock);
                        }
                    }
                    
                }

                // The config reference is cleared, so the DatabaseConfig property throws after
                // Stop.
                this._databaseConfig?.Stop();
                this._databaseConfig = null;

                this._cancellationTokenSource.Dispose();
                _logger.Info("Successfully stopped Master");
                this.ChangeState(MasterState.Terminated);
            }
        }

        /// <summary>
        /// With no path, the folder is built as
        /// ApplicationDataPath/ProductName/ProductVersion/(resource or ProductName). For example,
        /// resource "Reports" checks
        /// ApplicationDataPath/&lt;product&gt;/&lt;version&gt;/Reports/config.xml. A path that is
        /// given is treated as the folder, and config.xml is appended to it.
        /// </summary>
        public static bool CheckIfConfigExists(string configFilePath = null, string resource = null)
        {
            if (string.IsNullOrEmpty(configFilePath))
            {
                var fileApplicationPath = BrivevanEnvironment.ApplicationDataPath;
                var fileProductName = BrivevanEnvironment.FileVersionInfo.ProductName;
                var fileProductVersion = BrivevanEnvironment.FileVersionInfo.ProductVersion;
                configFilePath = Path.Combine(fileApplicationPath, fileProductName, fileProductVersion, string.IsNullOrEmpty(resource) ? fileProductName : resource);
            }

            configFilePath = Path.Combine(configFilePath, "config.xml");
            return File.Exists(configFilePath);
        }

        /// <summary>
        /// Completes a start that was deferred by passing autoStartControllers false. It starts the
        /// controllers already registered, enables the three timers, turns auto-start on and sets
        /// Established. If auto-start was already on, it returns immediately.
        /// </summary>
        public void StartTenantResourceControllers()
        {
            if (this.ApplicationType == ApplicationType.PrintStation)
            {
                _logger.Info($"Controllers for {this.ApplicationType} are not supported");
                return;
            }

            lock (this._syncRoot)
            {
                // Establishing is accepted because, with auto-start off, Start leaves the master
                // in that state.
                if (this.State != MasterState.Established && this.State != MasterState.Establishing)
                {
                    throw new InvalidOperationException("Library has not started");
                }

                if (this._autoStartControllers)
                {
                    return; // Already started
                }

                List<TenantResourceContainer> tenantResourceContainers;

                // Snapshots containers that have a registered controller, whatever their tenant's
                // state, and releases the lock before starting them.
                this._tenantResourceLock.AcquireReaderLock(TimeSpan.FromSeconds(15));
                try
                {
                    tenantResourceContainers = this._tenantResources.Values.Where(x => x.TenantResourceController != null).ToList();
                }
                finally
                {
                    this._tenantResourceLock.ReleaseReaderLock();
                }
                // Controllers start in parallel, and each failure is logged so one failing
                // controller does not prevent the rest from starting.
                tenantResourceContainers.AsParallel().ForAll(tenantResourceContainer =>
                {
                    try
                    {
                        tenantResourceContainer.TenantResourceController.Start();
                    }
                    catch (Exception x)
                    {
                        _logger.Error(x, "Failed to start Tenant Controller", x);
                    }
                });

                this._refreshTimer.Enabled = true;
                this._monitorTimer.Enabled = true;
                this._monitorTenantControllersTimer.Enabled = true;

                // From here on, controllers for newly established tenants start immediately in
                // TenantResourceOnStateChanged.
                this._autoStartControllers = true;
                this.ChangeState(MasterState.Established);
            }
        }

        /// <summary>
        /// Returns only tenants in Established state, taken from GetTenantResourceContainers.
        /// </summary>
        public List<TenantResource> GetTenantResources()
        {
            if (this.ApplicationType == ApplicationType.PrintStation)
            {
                _logger.Warn($"Tenants for {this.ApplicationType} are not supported");
                return new List<TenantResource>();
            }

            if (this.State != MasterState.Established)
            {
                throw new InvalidOperationException("Library has not started");
            }

            return this.GetTenantResourceContainers().Select(x => x.TenantResource).ToList();
        }

        /// <summary>
        /// Returns the Tenant's that is currently running
        /// </summary>
        public List<TenantResourceContainer> GetTenantResourceContainers()
        {
            if (this.ApplicationType == ApplicationType.PrintStation)
            {
                _logger.Warn($"Tenants for {this.ApplicationType} are not supported");
                return new List<TenantResourceContainer>();
            }

            if (this.State != MasterState.Established)
            {
                throw new InvalidOperationException("Library has not started");
            }

            // Returns a new list built under the reader lock, so later changes to the dictionary
            // do not affect it.
            this._tenantResourceLock.AcquireReaderLock(TimeSpan.FromSeconds(15));
            try
            {
                // Tenants that are still starting, stopping or terminated are filtered out.
                return this._tenantResources.Values.Where(x => x.TenantResource.State == TenantResourceState.Established).ToList();
            }
            finally
            {
                this._tenantResourceLock.ReleaseReaderLock();
            }
        }

        public TenantResource FirstOrDefaultTenantResource()
        {
            if (this.ApplicationType == ApplicationType.PrintStation)
            {
                _logger.Warn($"Tenants for {this.ApplicationType} are not supported");
                return null;
            }
            // Unlike the list methods, the state check here runs inside the reader lock. The
            // result is whichever established tenant the dictionary enumerates first, or null if
            // there is none.
            this._tenantResourceLock.AcquireReaderLock(TimeSpan.FromSeconds(15));
            try
            {
                if (this.State != MasterState.Established)
                {
                    throw new InvalidOperationException("Library has not started");
                }

                return this._tenantResources.Values.Select(x => x.TenantResource).FirstOrDefault(x => x.State == TenantResourceState.Established);
            }
            finally
            {
                this._tenantResourceLock.ReleaseReaderLock();
            }
        }
        
        public TenantResourceContainer FirstOrDefaultTenantResourceContainer()
        {
            if (this.ApplicationType == ApplicationType.PrintStation)
            {
                _logger.Warn($"Tenants for {this.ApplicationType} are not supported");
                return null;
            }
            this._tenantResourceLock.AcquireReaderLock(TimeSpan.FromSeconds(15));
            try
            {
                if (this.State != MasterState.Established)
                {
                    throw new InvalidOperationException("Library has not started");
                }

                return this._tenantResources.Values.FirstOrDefault(x => x.TenantResource.State == TenantResourceState.Established);
            }
            finally
            {
                this._tenantResourceLock.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Delegates to TryGetTenantResourceContainer, so a tenant that exists but is not
        /// Established is reported as absent.
        /// </summary>
        public bool TryGetTenantResource(int tenantId, out TenantResource tenantResource)
        {
            if (this.ApplicationType == ApplicationType.PrintStation)
            {
                _logger.Warn($"Tenants for {this.ApplicationType} are not supported");
                tenantResource = null;
                return false;
            }
            if (this.State != MasterState.Established)
            {
                throw new InvalidOperationException("Library has not started");
            }

            if (this.TryGetTenantResourceContainer(tenantId, out TenantResourceContainer tenantResourceContainer))
            {
                tenantResource = tenantResourceContainer.TenantResource;
                return true;
            }

            tenantResource = null;
            return false;
        }

        public bool TryGetTenantResourceContainer(int tenantId, out TenantResourceContainer tenantResourceContainer)
        {
            if (this.ApplicationType == ApplicationType.PrintStation)
            {
                _logger.Warn($"Tenants for {this.ApplicationType} are not supported");
                tenantResourceContainer = null;
                return false;
            }
            if (this.State != MasterState.Established)
            {
                throw new InvalidOperationException("Library has not started");
            }

            TenantResourceIdentifier tenantIdentifier = TenantResourceIdentifier.CreateIdentifier(tenantId);

            this._tenantResourceLock.AcquireReaderLock(TimeSpan.FromSeconds(15));
            try
            {
                this._tenantResources.TryGetValue(tenantIdentifier, out tenantResourceContainer);
                // A missing key leaves the container null, and the null-conditional chain then
                // compares null with Established. As a result, both missing and non-established
                // tenants return false with a null out value.
                if (tenantResourceContainer?.TenantResource?.State != TenantResourceState.Established)
                {
                    tenantResourceContainer = null;
                }
                return tenantResourceContainer != null;
            }
            finally
            {
                this._tenantResourceLock.ReleaseReaderLock();
            }
        }

        #region Private methods
        /// <summary>
        /// Attaches a controller to the tenant's container, replacing any controller registered
        /// earlier. It throws when the tenant is no longer in the dictionary, and the caller logs
        /// that as a registration failure.
        /// </summary>
        private void RegisterTenantResourceController(TenantResource tenantResource, ITenantResourceController tenantResourceController)
        {
            if (this.ApplicationType == ApplicationType.PrintStation)
            {
                _logger.Warn($"Tenants for {this.ApplicationType} are not supported");
                return;
            }
            if (!this.TryGetTenantResourceContainerByIdentifier(tenantResource.ResourceIdentifierObject, out TenantResourceContainer tenantResourceContainer))
            {
                throw new Exception($"Unknown Tenant ({tenantResource})");
            }

            tenantResourceContainer.TenantResourceController = tenantResourceController;
        }

        /// <summary>
        /// The timers are created disabled with AutoReset on, so once enabled each one raises
        /// Elapsed on thread-pool threads whether or not the previous tick has finished. The
        /// per-timer locks make overlapping ticks skip.
        /// </summary>
        private void InitializeTimers()
        {
            // Refresh timer
            this._refreshTimer = new Timer
            {
                AutoReset = true,
                Enabled = false,
                Interval = TimeSpan.FromSeconds(10).TotalMilliseconds // Check every 10 seconds
            };
            this._refreshTimer.Elapsed += this.RefreshTimerOnElapsed;

            // Monitor timer
            this._monitorTimer = new Timer
            {
                AutoReset = true,
                Enabled = false,
                Interval = TimeSpan.FromSeconds(10).TotalMilliseconds // Check every 10 seconds
            };
            this._monitorTimer.Elapsed += this.MonitorTimerOnElapsed;

            // Monitor Tenant Controllers timer
            this._monitorTenantControllersTimer = new Timer
            {
                AutoReset = true,
                Enabled = false,
                Interval = TimeSpan.FromMinutes(1).TotalMilliseconds // Check every minute
            };
            this._monitorTenantControllersTimer.Elapsed += this.MonitorTenantResourceControllersTimerOnElapsed;
        }

        /// <summary>
        /// File-based path: the file must exist, and its parsed config is kept as
        /// ConfigurationFile. The connection is then tested, with any failure rewrapped as "Unable
        /// to connect to database", and finally the database type is detected from the config.
        /// </summary>
        private Database EstablishDatabaseConnection(string configFilePath)
        {
            if (!File.Exists(configFilePath))
            {
                throw new Exception("Database config file at path: " + configFilePath + " does not exist");
            }
            _logger.Info("Reading database configuration from " + configFilePath);
            var config = SqlConfigReader.ReadConfig(configFilePath);
            this.ConfigurationFile = new ConfigurationFile(config, configFilePath);

            try
            {
                _logger.Info($"Testing database connection {config}");
                config.TestSqlConnection();
                _logger.Info($"Successfully connected to database");
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to connect to database", ex);
            }

            _logger.Info("Determining database type");
            return DatabaseUtil.GetDatabaseFromSqlConfig(config);
        }

        /// <summary>
        /// Same steps as the file variant, without reading a file or setting ConfigurationFile.
        /// </summary>
        private Database EstablishDatabaseConnection(SqlConfig sqlConfig)
        {
            if (sqlConfig == null)
            {
                throw new ArgumentNullException(nameof(sqlConfig));
            }
            try
            {
                _logger.Info($"Testing database connection {sqlConfig}");
                sqlConfig.TestSqlConnection();
                _logger.Info($"Successfully connected to database");
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to connect to database", ex);
            }

            _logger.Info("Determining database type");
            return DatabaseUtil.GetDatabaseFromSqlConfig(sqlConfig);
        }

        /// <summary>
        /// Turns the master database's tenant rows into a map keyed by an identifier built from the
        /// tenant id and tenant. When rows produce equal identifiers, the first is kept and later
        /// ones are logged and skipped. For example, three rows where the second repeats the
        /// first's identifier yield two entries.
        /// </summary>
        private Dictionary<TenantResourceIdentifier, SqlConfig> GetTenantSqlConfigs(MasterDatabase masterDatabase)
        {
            List<TenantResourceSqlConfig> configs = masterDatabase.GetTenantResourceSqlConfigs();

            Dictionary<TenantResourceIdentifier, SqlConfig> dictionary = new Dictionary<TenantResourceIdentifier, SqlConfig>();
            foreach (var config in configs)
            {
                var tenantIdentifier = TenantResourceIdentifier.CreateIdentifier(config.TenantId, config.Tenant);
                if (dictionary.ContainsKey(tenantIdentifier))
                {
                    _logger.Warn("Unable to add Tenant because an equivalent entry already exists. tenantIdentifier: " + tenantIdentifier);
                    continue;
                }
                dictionary.Add(tenantIdentifier, config);
            }
            return dictionary;
        }

        /// <summary>
        /// A ZyDb connection counts as one tenant: a single entry under DefaultIdentifier that uses
        /// the database's own SqlConfig.
        /// </summary>
        private Dictionary<TenantResourceIdentifier, SqlConfig> GetTenantSqlConfigs(ZyDatabase zyDatabase)
        {
            return new Dictionary<TenantResourceIdentifier, SqlConfig>
            {
                { TenantResourceIdentifier.DefaultIdentifier, zyDatabase.SqlConfig }
            };
        }

        /// <summary>
        /// Compares the database's tenant list with the dictionary. Example: dictionary {A, B} and
        /// database {B, C}. C is created, subscribed and added; A is collected for removal; B is
        /// left untouched even if its SqlConfig changed.
        /// </summary>
        private void RefreshTenantResourceIdentifierSqlConfigs()
        {
            Dictionary<TenantResourceIdentifier, SqlConfig> tenantResourceSqlConfigs;
            switch (this._database.Type)
            {
                case DatabaseType.MasterDb:
                    {
                        tenantResourceSqlConfigs = this.GetTenantSqlConfigs((MasterDatabase)this._database);
                        break;
                    }
                case DatabaseType.ZyDb:
                    {
                        tenantResourceSqlConfigs = this.GetTenantSqlConfigs((ZyDatabase)this._database);
                        break;
                    }
                default:
                    throw new NotSupportedException($"Not possible to get config from {this._database.Type}");
            }

            List<TenantResource> addedTenantResource = new List<TenantResource> ();
            List<TenantResource> removedTenantResource = new List<TenantResource>();
            // The writer lock covers only the dictionary edits. Starting and stopping happen after
            // it is released, because the state-change handler for those tenants takes the same
            // lock.
            this._tenantResourceLock.AcquireWriterLock(TimeSpan.FromSeconds(15));
            try
            {
                foreach (var tenantResourceSqlConfig in tenantResourceSqlConfigs)
                {
                    var tenantIdentifier = tenantResourceSqlConfig.Key;
                    var sqlConfig = tenantResourceSqlConfig.Value;

                    // Only unknown identifiers are created. If constructing one throws, the error
                    // is logged, and since the identifier stays absent, the next refresh tries
                    // again.
                    if (!this._tenantResources.TryGetValue(tenantIdentifier, out TenantResourceContainer tenantContainer))
                    {
                        try
                        {
                            _logger.Info("Adding Tenant");

                            tenantContainer = new TenantResourceContainer(new TenantResource(this, tenantIdentifier, sqlConfig, this._enableZygoClient, this._enableStatDatabase));
                            // Subscribing before the tenant is started means its transition to
                            // Established, which creates the controller, is observed.
                            tenantContainer.TenantResource.StateChanged += this.TenantResourceOnStateChanged;
                            this._tenantResources.Add(tenantIdentifier, tenantContainer);
                            addedTenantResource.Add(tenantContainer.TenantResource);
                        }
                        catch (Exception x)
                        {
                            _logger.Error(x, "Failed to add Tenant", x);
                        }
                    }
                }

                // Entries whose identifier no longer appears in the database are collected here,
                // not deleted. Deletion waits for their Terminated state, and until then a later
                // refresh collects them again.
                foreach (KeyValuePair<TenantResourceIdentifier, TenantResourceContainer> tenantContainerKvp in this._tenantResources.Where(x => !tenantResourceSqlConfigs.ContainsKey(x.Key)).ToList())
                {
                    TenantResource tenantContainerTenant = tenantContainerKvp.Value.TenantResource;

                    _logger.Info("Removing Tenant");
                    removedTenantResource.Add(tenantContainerTenant);
                }
            }
            finally
            {
                this._tenantResourceLock.ReleaseWriterLock();
            }
            
            // In async mode, each removal raises TenantResourceRemoving and then calls Stop in its
            // own task, and each addition starts in its own task, so a slow tenant does not hold
            // up the timer tick. Tasks that have not begun are dropped once Stop cancels the
            // token.
            if (this._asyncTenantResourceStart) //for removed and added TenantResource, do separate thread to avoid freeze
            {
                foreach (TenantResource tenantResource in removedTenantResource)
                {

                    Task.Factory.StartNew(() =>
                    {
                        this.TenantResourceRemoving?.Invoke(this, new TenantResourceEventArgs(tenantResource));
                        tenantResource.Stop();
                    }, this._cancellationTokenSource.Token);
                }

                foreach (TenantResource teanntResource in addedTenantResource)
                {
                    Task.Factory.StartNew(() =>
                    {

                        teanntResource.Start();
                    }, this._cancellationTokenSource.Token);
                }
            }
            else
            {

                // In sync mode the order is: all Removing events first, then added tenants start
                // in parallel, then removed tenants stop in parallel. The refresh returns only
                // after all of them finish.
                foreach (TenantResource tenantResource in removedTenantResource)
                {
                    this.TenantResourceRemoving?.Invoke(this, new TenantResourceEventArgs(tenantResource));
                }

                addedTenantResource.AsParallel().ForAll(tenant => tenant.Start());

                removedTenantResource.AsParallel().ForAll(tenant => tenant.Stop());
            }
        }

        /// <summary>
        /// Ties controller lifecycle to tenant state. Established constructs, registers and
        /// optionally starts a controller, then raises TenantResourceAdded. Terminating stops the
        /// registered controller. Terminated unsubscribes and deletes the entry. Other states are
        /// ignored.
        /// </summary>
        private void TenantResourceOnStateChanged(object sender, TenantResourceStateChangedEventArgs tenantResourceStateChanged)
        {
            TenantResource tenantResource = (TenantResource) sender;

            switch (tenantResourceStateChanged.CurrentState)
            {
                case TenantResourceState.Established:
                    if (this._tenantResourceControllerConstructorFunc != null)
                    {
                        try
                        {
                            // A new controller is built on every transition to Established, so a
                            // tenant that becomes Established again gets a fresh controller that
                            // replaces the old one.
                            ITenantResourceController tenantResourceController = this._tenantResourceControllerConstructorFunc.Invoke(tenantResource);
                            this.RegisterTenantResourceController(tenantResource, tenantResourceController);
                            // With auto-start off, the controller is left for
                            // StartTenantResourceControllers to start.
                            if (this._autoStartControllers)
                            {
                                try
                                {
                                    tenantResourceController.Start();
                                }
                                catch (Exception x)
                                {
                                    _logger.Error(x, "Failed to start Tenant Controller");
                                }
                            }
                        }
                        catch (Exception x)
                        {
                            _logger.Error(x, "Failed to register Tenant Controller");
                        }
                    }
                    // Raised even when no constructor is set or the controller failed.
                    this.TenantResourceAdded?.Invoke(this, new TenantResourceEventArgs(tenantResource));
                    break;
                case TenantResourceState.Terminating:
                    {
                        if (this.TryGetTenantResourceContainerByIdentifier(tenantResource.ResourceIdentifierObject, out TenantResourceContainer tenantResourceContainer))
                        {
                            tenantResourceContainer?.TenantResourceController?.Stop();
                        }
                        break;
                    }
                case TenantResourceState.Terminated:
                    // Uses a two-minute writer timeout, longer than the 15-second waits elsewhere;
                    // if the timeout expires, the exception leaves this handler.
                    this._tenantResourceLock.AcquireWriterLock(TimeSpan.FromMinutes(2));
                    try
                    {
                        tenantResource.StateChanged -= this.TenantResourceOnStateChanged;
                        this._tenantResources.Remove(tenantResource.ResourceIdentifierObject);
                    }
                    finally
                    {
                        this._tenantResourceLock.ReleaseWriterLock();
                    }
                    break;
            }
        }

        /// <summary>
        /// Looks up a container whatever its tenant's state, unlike the public TryGet methods,
        /// which require Established.
        /// </summary>
        private bool TryGetTenantResourceContainerByIdentifier(TenantResourceIdentifier tenantIdentifier, out TenantResourceContainer tenantContainer)
        {
            this._tenantResourceLock.AcquireReaderLock(TimeSpan.FromSeconds(15));
            try
            {
                return this._tenantResources.TryGetValue(tenantIdentifier, out tenantContainer);
            }
            finally
            {
                this._tenantResourceLock.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// State is assigned before handlers run, so a handler that reads State sees the new value.
        /// Handler exceptions are logged and swallowed so a failing subscriber cannot break Start
        /// or Stop.
        /// </summary>
        private void ChangeState(MasterState state)
        {
            MasterState oldState = this.State;
            _logger.Info($"Changing state {oldState} -> {state}");

            this.State = state;
            try
            {
                this.StateChanged?.Invoke(this, new MasterResourceStateChangedEventArgs(oldState, state));
            }
            catch (Exception x)
            {
                _logger.Error(x, "Failed to fire state change event", x);
            }
        }
        #endregion
        
        #region Timers
        /// <summary>
        /// Every minute, calls RefreshResources in parallel on the controller of each established
        /// tenant, outside the tenant lock, and logs failures per controller.
        /// </summary>
        private void MonitorTenantResourceControllersTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            // TryEnter does not wait: if the previous tick or Stop holds the lock, this tick is
            // skipped.
            if (!Monitor.TryEnter(this._monitorTenantControllersTimerLock))
            {
                return;
            }

            try
            {
                Dictionary<TenantResource, ITenantResourceController> tenantResourceControllerDictionary;

                this._tenantResourceLock.AcquireReaderLock(TimeSpan.FromSeconds(15));
                try
                {
                    // Only established tenants with a registered controller are included, keyed by
                    // their TenantResource.
                    tenantResourceControllerDictionary = this._tenantResources.Values.Where(x => x.TenantResource.State == TenantResourceState.Established).Where(x => x.TenantResourceController != null).ToDictionary(x => x.TenantResource, x => x.TenantResourceController);
                }
                finally
                {
                    this._tenantResourceLock.ReleaseReaderLock();
                }

                // Essentially starts up Tenant Controllers that arent start (especially if they were created before Master was started)
                tenantResourceControllerDictionary.AsParallel().ForAll(x =>
                {
                    ITenantResourceController controller = x.Value;
                    try
                    {
                        controller.RefreshResources();
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex, "Failed to start up resourcing not running on Tenant Controller", ex);
                    }
                });
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Failed to perform periodic monitoring of Tenant Controllers", ex);
            }
            finally
            {
                Monitor.Exit(this._monitorTenantControllersTimerLock);
            }
        }

        /// <summary>
        /// Every 10 seconds, takes a snapshot of tenants in Terminated state and calls Start on
        /// each in parallel, outside the tenant lock.
        /// </summary>
        private void MonitorTimerOnElapsed(object sender, ElapsedEventArgs e)
        {
            if (!Monitor.TryEnter(this._monitorTimerLock))
            {
                return;
            }

            try
            {
                List<TenantResource> terminatedTenants;

                this._tenantResourceLock.AcquireReaderLock(TimeSpan.FromSeconds(15));
                try
                {
                    terminatedTenants = this._tenantResources.Values.Select(x => x.TenantResource).Where(x => x.State == TenantResourceState.Terminated).ToList();
                }
                finally
                {
                    this._tenantResourceLock.ReleaseReaderLock();
                }

                // Essentially restarts Tenants in a Terminated state
                terminatedTenants.AsParallel().ForAll(tenant => tenant.Start());
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Failed to perform periodic monitoring of Tenant's", ex);
            }
            finally
            {
                Monitor.Exit(this._monitorTimerLock);
            }
        }

        /// <summary>
        /// Every 10 seconds, re-syncs the tenant list. Exceptions are logged so the timer keeps
        /// firing.
        /// </summary>
        private void RefreshTimerOnElapsed(object sender, ElapsedEventArgs e)
        {
            if (!Monitor.TryEnter(this._refreshTimerLock))
            {
                return;
            }

            try
            {
                this.RefreshTenantResourceIdentifierSqlConfigs();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Failed to perform periodic refresh", ex);
            }
            finally
            {
                Monitor.Exit(this._refreshTimerLock);
            }
        }
        #endregion
    }
}
