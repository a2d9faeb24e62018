/*
 * Chooses which Database subclass fits a connection by probing its schema.
 * GetDatabaseFromSqlConfig asks CheckIfTableExists whether a master_info table is present, and
 * CheckIfTableExists opens its own connection and runs one parameterized query against
 * INFORMATION_SCHEMA.TABLES.
 */
using System.Data;
using System.Data.SqlClient;
using Brivevan.Common.Multitenancy.Db.MasterDb;
using Brivevan.Common.Multitenancy.Db.ZyDb;

namespace Brivevan.Common.Multitenancy.Db
{
    internal static class DatabaseUtil
    {
        private const string DetermineIfTableExistsQuery = "SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @table_name";

        /// <summary>
        /// Get the database 
        /// </summary>
        /// <param name="sqlConfig"></param>
        /// <returns></returns>
        public static Database GetDatabaseFromSqlConfig(SqlConfig sqlConfig)
        {
            // A database holding master_info is treated as a master database; any other database,
            // including one where the table is simply absent, becomes a ZyDatabase.
            return CheckIfTableExists(sqlConfig, "master_info")
                ? (Database) new MasterDatabase(sqlConfig)
                : new ZyDatabase(sqlConfig);
        }

        /// <summary>
        /// Check if a specified table exits
        /// </summary>
        /// <param name="sqlConfig"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static bool CheckIfTableExists(SqlConfig sqlConfig, string tableName)
        {
            using (var conn = sqlConfig.GetSqlConnection())
            using (var command = new SqlCommand(DetermineIfTableExistsQuery, conn)
            {
                CommandType = CommandType.Text
            })
            {
                command.Parameters.AddWithValue("table_name", tableName);
                conn.Open();
                using (var dr = command.ExecuteReader())
                {
                    // Any matching row, in any schema, counts as the table existing; the row
                    // contents are never read.
                    return dr.HasRows;
                }
            }
        }
    }
}
