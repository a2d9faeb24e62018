using Brivevan.Common.Multitenancy.Db;
using Xunit;

namespace Zydesk.Tests
{
    public class MultitenancyTests
    {
        [Fact]
        public void ConnectionStringCarriesTheSqlLoginPassword()
        {
            // The port follows the host after a comma, as SQL Server connection strings write it.
            string connectionString = SqlConfig.Create("127.0.0.1,1433", "zydesk", "secret", "ZYDB").GetConnectionString();

            Assert.Contains("Password=secret", connectionString);
        }
    }
}
