using System;
using System.Data.SqlClient;
using NLog;

namespace Brivevan.Common.Multitenancy.Db
{
    /// <summary>
    /// Base for a database reached through SqlConfig. Subclasses supply the version lookup that the
    /// connection test logs.
    /// </summary>
    public abstract class Database
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        private const string LogIdentifier = "Database";

        private readonly TenantResourceIdentifier _tenantIdentifier;

        /// <summary>
        /// Sql config
        /// </summary>
        public readonly SqlConfig SqlConfig;

        /// <summary>
        /// Database type
        /// </summary>
        public readonly DatabaseType Type;

        /// <summary>
        /// Database constructor
        /// </summary>
        /// <param name="sqlConfig"></param>
        /// <param name="type"></param>
        protected Database(SqlConfig sqlConfig, DatabaseType type) : this(sqlConfig, type, TenantResourceIdentifier.DefaultIdentifier) { }

        /// <summary>
        /// Database constructor
        /// </summary>
        /// <param name="sqlConfig"></param>
        /// <param name="type"></param>
        /// <param name="tenantIdentifier"></param>
        internal Database(SqlConfig sqlConfig, DatabaseType type, TenantResourceIdentifier tenantIdentifier)
        {
            SqlConfig = sqlConfig;
            Type = type;
            // The tenant identifier is used only in log messages.
            _tenantIdentifier = tenantIdentifier;

            _logger.Info($"Using {Type} configuration: {SqlConfig}. TenantIdentifier: {tenantIdentifier}");
        }

        /// <summary>
        /// Create sql connection to database
        /// </summary>
        /// <param name="connectionTimeout"></param>
        /// <returns></returns>
        public SqlConnection GetSqlConnection(int connectionTimeout)
        {
            return SqlConfig.GetSqlConnection(connectionTimeout);
        }

        /// <summary>
        /// Create sql connection
        /// </summary>
        /// <returns></returns>
        public SqlConnection GetSqlConnection()
        {
            return SqlConfig.GetSqlConnection();
        }

        /// <summary>
        /// Test database connection
        /// </summary>
        /// <returns></returns>
        public bool TestConnection()
        {
            // Never throws. Any failure, including in the version lookup or an override, is logged
            // and reported as false.
            try
            {
                TestConnectionWithException();
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, $"Failed to connect to {SqlConfig}. TenantIdentifier: {_tenantIdentifier}");
                return false;
            }
        }

        /// <summary>
        /// Test database connection and throw an error if it fails
        /// </summary>
        public virtual void TestConnectionWithException()
        {
            // Opening the connection only proves it is reachable. The connection is disposed
            // before the version lookup runs.
            using (var conn = GetSqlConnection(10))
            {
                conn.Open();
            }

            _logger.Info($"Successfully connected to {SqlConfig}. TenantIdentifier: {_tenantIdentifier}");

            // Get database version
            var databaseVersion = GetDatabaseVersion();
            // A null version is logged as unknown and does not fail the test.
            _logger.Info(databaseVersion == null ? $"Unknown {Type} version" : $"Running {Type} version: {databaseVersion}");
        }

        /// <summary>
        /// Get database version
        /// </summary>
        /// <returns></returns>
        public abstract Version GetDatabaseVersion();
    }
}
