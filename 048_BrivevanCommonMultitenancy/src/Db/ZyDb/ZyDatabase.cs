/*
 * Reads ZyDb-specific data over connections from GetSqlConnection. One method returns a statistics
 * database's connection settings from a stored procedure. The other assembles a four-part version
 * from the database_info table. Each method opens its own connection and disposes the connection,
 * command and reader before returning.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Brivevan.Common.Utilities;

namespace Brivevan.Common.Multitenancy.Db.ZyDb
{
    public class ZyDatabase : Database
    {
        private const string SelectZyDbVersionQuery = "SELECT [application], [version], [revision] FROM [database_info] WHERE [application] IN ('ZYDB', 'ZYDBLower')";
        private const string StatDbStoredProcedure = "[switch_adm_statDb]";

        public ZyDatabase(SqlConfig sqlConfig)
            :base(sqlConfig as SqlConfig, DatabaseType.ZyDb)
        {   
        }
        
        internal ZyDatabase(SqlConfig sqlConfig, TenantResourceIdentifier tenantIdentifier) 
            : base(sqlConfig, DatabaseType.ZyDb, tenantIdentifier)
        {
        }

        /// <summary>
        /// Returns null when the procedure yields no rows, and otherwise reads only the first row.
        /// Columns are read by position as server, port, database, user, password and instance.
        /// Port and instance may be NULL; the others must not be.
        /// </summary>
        public SqlConfig GetStatDatabaseSqlConfig()
        {
            SqlConfig statSqlConfig = null;

            using (var connection = GetSqlConnection())
            using (var command = new SqlCommand(StatDbStoredProcedure, connection) {CommandType = CommandType.StoredProcedure})
            {
                connection.Open();

                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var server = reader.GetString(0);
                        var port = reader.IsDBNull(1) ? (int?)null : reader.GetInt32(1);
                        var database = reader.GetString(2);
                        var user = reader.GetString(3);
                        var password = reader.GetString(4);
                        var instance = reader.IsDBNull(5) ? null : reader.GetString(5);
                        
                        // When both are present, the instance name overrides the port, as
                        // ConstructServerAddress decides.
                        statSqlConfig = new SqlConfig(SqlConfig.ConstructServerAddress(server, instance, port), user, password, database, null);
                        break;
                    }
                }
            }

            return statSqlConfig;
        }
        
        /// <summary>
        /// Combines two rows: ZYDB supplies major and minor, and ZYDBLower supplies build and
        /// revision. For example, ZYDB (5, 2) with ZYDBLower (10, 3) gives 5.2.10.3. A missing row
        /// or NULL column becomes 0, and if a row repeats, the last one read wins.
        /// </summary>
        public override Version GetDatabaseVersion()
        {
            int? versionMain = null;
            int? versionMinor = null;
            int? upperRevision = null;
            int? lowerRevision = null;
            
            using (var connection = GetSqlConnection())
            using (var command = new SqlCommand(SelectZyDbVersionQuery, connection) { CommandType = CommandType.Text })
            {
                connection.Open();

                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (string.Equals("ZYDB", reader.GetString(0), StringComparison.OrdinalIgnoreCase))
                        {
                            versionMain = reader.IsDBNull(1) ? (int?) null : reader.GetInt32(1);
                            versionMinor = reader.IsDBNull(2) ? (int?)null : reader.GetInt32(2);
                            continue;
                        }
                        
                        if (string.Equals("ZYDBLower", reader.GetString(0), StringComparison.OrdinalIgnoreCase))
                        {
                            upperRevision = reader.IsDBNull(1) ? (int?)null : reader.GetInt32(1);
                            lowerRevision = reader.IsDBNull(2) ? (int?)null : reader.GetInt32(2);
                        }
                    }
                }
            }

            // Version throws ArgumentOutOfRangeException for any negative component.
            return new Version(versionMain.GetValueOrDefault(), versionMinor.GetValueOrDefault(), upperRevision.GetValueOrDefault(), lowerRevision.GetValueOrDefault());
        }
    }
}
