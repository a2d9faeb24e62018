/*
 * Reads from the master database through connections made by the base class: the tenant database
 * list, each row turned into a TenantResourceSqlConfig, and the master schema version. Each method
 * opens and disposes its own connection and command.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Brivevan.Common.Multitenancy.Db.MasterDb
{
    /// <summary>
    /// The master database of a multi-tenant installation: master_info holds its version and
    /// tenant_database one row per tenant with the address and login of the tenant's ZyDB.
    /// </summary>
    public class MasterDatabase : Database
    {
        private const string SelectMasterDbVersionQuery = "SELECT [version], [revision] FROM [master_info]";
        /// <summary>
        /// The column order fixes the reader ordinals used below: 0 tenant_id, 1 tenant, 2 server,
        /// 3 port, 4 database, 5 username, 6 password, 7 instance.
        /// </summary>
        private const string SelectTenantDatabasesQuery = "SELECT [tenant_id], [tenant], [server], [port], [database], [username], [password], [instance] FROM [tenant_database]";

        public MasterDatabase(SqlConfig sqlConfig)
            : base(sqlConfig, DatabaseType.MasterDb)
        {
        }

        public List<TenantResourceSqlConfig> GetTenantResourceSqlConfigs()
        {
            var result = new List<TenantResourceSqlConfig>();
            using (var connection = GetSqlConnection())
            using (var command = new SqlCommand(SelectTenantDatabasesQuery, connection) { CommandType = CommandType.Text })
            {
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // As for the StatDB, a named instance wins over the port.
                        var address = SqlConfig.ConstructServerAddress(reader.GetString(2), reader.IsDBNull(7) ? null : reader.GetString(7), reader.IsDBNull(3) ? (int?)null : reader.GetInt32(3));
                        // The constructor takes username and password before database, hence the
                        // ordinals 5, 6, 4. Server, tenant, username, password and database are
                        // read with GetString and must not be NULL, while port and instance may
                        // be.
                        result.Add(new TenantResourceSqlConfig(reader.GetInt32(0), reader.GetString(1), address, reader.GetString(5), reader.GetString(6), reader.GetString(4)));
                    }
                }
            }
            // An empty tenant_database table gives an empty list.
            return result;
        }

        public override Version GetDatabaseVersion()
        {
            using (var connection = GetSqlConnection())
            using (var command = new SqlCommand(SelectMasterDbVersionQuery, connection) { CommandType = CommandType.Text })
            {
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    // Only the first row counts, and no row gives null. A NULL version or revision
                    // reads as 0, so version 3 with a NULL revision gives 3.0.
                    return reader.Read()
                        ? new Version(reader.IsDBNull(0) ? 0 : reader.GetInt32(0), reader.IsDBNull(1) ? 0 : reader.GetInt32(1))
                        : null;
                }
            }
        }
    }

    /// <summary>
    /// The ZyDB connection of one tenant listed in the master database.
    /// </summary>
    public class TenantResourceSqlConfig : SqlConfig
    {
        public readonly int TenantId;
        public readonly string Tenant;

        internal TenantResourceSqlConfig(int tenantId, string tenant, string serverAddress, string username, string password, string database)
            : base(serverAddress, username, password, database)
        {
            TenantId = tenantId;
            Tenant = tenant;
        }
    }
}
