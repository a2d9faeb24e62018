/*
 * Reads the schema version of a tenant's statistics database from the database_info row whose
 * application is STATDB, using a connection it opens and disposes per call.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brivevan.Common.Multitenancy.Db.StatDb
{
    /// <summary>
    /// The statistics database of a tenant; its version is the STATDB row of database_info.
    /// </summary>
    public class StatDatabase : Database
    {
        private const string SelectStatDbVersionQuery = "SELECT [version], [revision] FROM [database_info] WHERE [application] = 'STATDB'";

        /// <summary>
        /// The constructor is internal, so instances are made inside this assembly together with
        /// the tenant they belong to.
        /// </summary>
        internal StatDatabase(SqlConfig sqlConfig, TenantResourceIdentifier tenantIdentifier)
            : base(sqlConfig, DatabaseType.StatDb, tenantIdentifier)
        {
        }

        public override Version GetDatabaseVersion()
        {
            using (var connection = GetSqlConnection())
            using (var command = new SqlCommand(SelectStatDbVersionQuery, connection) { CommandType = CommandType.Text })
            {
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    // With no STATDB row the result is null. NULL columns become 0, so (5, NULL)
                    // gives version 5.0.
                    return reader.Read()
                        ? new Version(reader.IsDBNull(0) ? 0 : reader.GetInt32(0), reader.IsDBNull(1) ? 0 : reader.GetInt32(1))
                        : null;
                }
            }
        }
    }
}
