/*
 * Builds a storage client for the SQL Server instance that the shared fixture exposes on a
 * loopback port. It then runs a literal one-row query and reads the column count, both values and
 * the end of the rows through the client's own reader.
 */
using System.Data.SqlClient;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql.SqlDataStorage;
using Xunit;

namespace Zydesk.Tests
{
    /// <summary>
    /// SqlDataStorage (016): the storage client runs a query on the SQL Server stand-in and hands
    /// the rows back through its own reader.
    /// </summary>
    public class SqlDataStorageTests : IClassFixture<SqlServerFixture>
    {
        private readonly SqlServerFixture fixture;

        public SqlDataStorageTests(SqlServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void ReadsRowsThroughTheStorageReader()
        {
            // The data source uses the host-comma-port form that SqlClient accepts, which lets the
            // port come from the fixture.
            var client = new SqlStorageClient(ConnectionConfig.Empty, new SqlConnectionStringBuilder
            {
                DataSource = "127.0.0.1," + fixture.Port,
                UserID = "zydesk",
                Password = "zydesk",
                InitialCatalog = "ZYDB"
            });
            using (var reader = client.ExecuteReader(new SqlCommand("SELECT 7 AS n, 'seven' AS word"), ChangeRange.Local))
            {
                Assert.Equal(2, reader.FieldCount);
                Assert.True(reader.Read());
                Assert.Equal(7, reader.GetInt32(0));
                Assert.Equal("seven", reader.GetString(reader.GetOrdinal("word")));
                // The query yields exactly one row, so a second Read has to return false.
                Assert.False(reader.Read());
            }
        }
    }
}
