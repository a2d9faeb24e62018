/*
 * Holds SQL Server connection settings that come from one of two sources. One is a raw connection
 * string. The other is a server address and database with an optional credential, given through
 * the Create factories, environment variables or the Docker-mode default constructor. Connection
 * strings are built with SqlConnectionStringBuilder, but a stored raw string overrides every
 * overload. Connections open against master with the credential attached, then switch to the
 * configured database once open. TestSqlConnection opens a connection repeatedly, with a retry
 * count and delay read from the environment.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Brivevan.Common.Multitenancy.Utils;

namespace Brivevan.Common.Multitenancy.Db
{
    public class SqlConfig
    {
        /// <summary>
        /// Set only by the connection-string constructor. When it is non-empty, every
        /// GetConnectionString overload returns it unchanged, while the server, database and
        /// credential fields stay null.
        /// </summary>
        private string connectionString;
        
        public readonly string ServerAddress;
        public readonly string Database;
        public readonly SqlCredential LoginCredentials;
        public string FilePath { get; set; }
        /// <summary>
        /// Strips the port and instance name: "srv\inst,1433" splits on ',' to "srv\inst", then on
        /// '\' to "srv". ServerAddress must be non-null.
        /// </summary>
        public string BareAddress => ServerAddress.Split(',').First().Split('\\').First();
        
        public static SqlConfig Create(string connectionString)
        {
            return new SqlConfig(connectionString);
        }
        
        public static SqlConfig Create(string serverAddress, SqlCredential loginCredentials, string database, string filePath = null)
        {
            return new SqlConfig(serverAddress, loginCredentials, database, filePath);
        }

        public static SqlConfig Create(string serverAddress, string username, string password, string database, string filePath = null)
        {
            return new SqlConfig(serverAddress, username, password, database, filePath);
        }

        /// <summary>
        /// Requires SqlServerAddress and SqlDatabase. If SqlUserName or SqlPassword is unset, the
        /// credential is null and connections use integrated security.
        /// </summary>
        public static SqlConfig CreateFromEnvironment()
        {
            GetEnvironmentVariables(out var serverAddress, out var username, out var password, out var database);

            return new SqlConfig(serverAddress, username, password, database, null);
        }

        private static void GetEnvironmentVariables(out string serverAddress, out string userName, out string password, out string database)
        {
            serverAddress = Environment.GetEnvironmentVariable("SqlServerAddress");
            userName = Environment.GetEnvironmentVariable("SqlUserName");
            password = Environment.GetEnvironmentVariable("SqlPassword");
            database = Environment.GetEnvironmentVariable("SqlDatabase");
            
            ThrowIfNull(serverAddress);
            ThrowIfNull(database);
            
            // SqlPassword holds Base64 text of the UTF-8 password bytes. Invalid Base64 throws
            // FormatException.
            if (!string.IsNullOrEmpty(password))
            {
                password = Encoding.UTF8.GetString(Convert.FromBase64String(password));
            }
        }

        private static void ThrowIfNull(string serverAddress)
        {
            if (string.IsNullOrEmpty(serverAddress))
            {
                throw new ArgumentNullException(serverAddress);
            }
        }

        /// <summary>
        /// Throws NotSupportedException unless ConfigUtilities.IsInDockerMode returns true.
        /// FilePath stays null.
        /// </summary>
        internal SqlConfig()
        {
            if (ConfigUtilities.IsInDockerMode())
            {
                GetEnvironmentVariables(out var serverAddress, out var username, out var password, out var database);
                ServerAddress = serverAddress;
                Database = database;
                LoginCredentials = ConstructSqlCredential(username, password);
            }
            else
            {
                throw new NotSupportedException("Using the default constructor is only supported in RuntimeMode Docker");
            }
        }

        /// <summary>
        /// All other fields stay null, so connections made from this config use the string as given
        /// and skip the database switch.
        /// </summary>
        internal SqlConfig(string connectionString)
        {
            this.connectionString = connectionString;
        }
        
        internal SqlConfig(string serverAddress, string username, string password, string database, string filePath = null)
            :this(serverAddress, ConstructSqlCredential(username, password), database, filePath)
        {
        }
        
        /// <summary>
        /// The address and database must be non-null. A null credential is allowed and selects
        /// integrated security when connecting.
        /// </summary>
        internal SqlConfig(string serverAddress, SqlCredential loginCredentials, string database, string filePath = null)
        {
            FilePath = filePath;

            if (serverAddress == null)
            {
                throw new ArgumentNullException(nameof(serverAddress));
            }

            if (database == null)
            {
                throw new ArgumentNullException(nameof(database));
            }
            
            ServerAddress = serverAddress;
            Database = database;
            LoginCredentials = loginCredentials;
        }

        internal SqlConnection GetSqlConnection(int connectionTimeout)
        {
            return CreateSqlConnection(connectionTimeout);
        }

        internal SqlConnection GetSqlConnection()
        {
            return CreateSqlConnection();
        }

        /// <summary>
        /// The instance name takes precedence over the port: ("srv", "inst", 1433) gives "srv\inst"
        /// and ("srv", null, 1433) gives "srv,1433". With neither, the address is returned
        /// unchanged.
        /// </summary>
        internal static string ConstructServerAddress(string address, string instanceName, int? port)
        {
            if (!string.IsNullOrEmpty(instanceName))
            {
                return $"{address}\\{instanceName}";
            }

            if (port != null)
            {
                return $"{address},{port}";
            }

            return address;
        }

        /// <summary>
        /// Opens and disposes a test connection with a 10-second timeout. Retries happen only when
        /// SqlRetryCount parses as an integer. The delay comes from SqlSecondsBetweenRetries and
        /// defaults to 3600 seconds.
        /// </summary>
        internal void TestSqlConnection()
        {
            var doRetry = false;

            var sqlRetryCount = Environment.GetEnvironmentVariable("SqlRetryCount");
            var sqlSecondsBetweenRetries = Environment.GetEnvironmentVariable("SqlSecondsBetweenRetries");

            if (int.TryParse(sqlRetryCount, out var retryCount))
            {
                doRetry = true;
            }

            if (!int.TryParse(sqlSecondsBetweenRetries, out var secondsBetweenRetries))
            {
                secondsBetweenRetries = (int)TimeSpan.FromHours(1).TotalSeconds;
            }
            
            while (true)
            {
                try
                {
                    using (var sqlConnection = GetSqlConnection(connectionTimeout: 10))
                    {
                        sqlConnection.Open();
                    }
                }
                catch (Exception)
                {
                    if (doRetry)
                    {
                        // The post-decrement allows exactly retryCount retries: with 3, the fourth
                        // failure rethrows, and zero or a negative count rethrows at once.
                        if (retryCount-- > 0)
                        {
                            Task.Delay(TimeSpan.FromSeconds(secondsBetweenRetries)).Wait();
                            continue;
                        }
                    }
                    
                    throw;
                }

                break;
            }
        }
        
        /// <summary>
        /// Returns null unless both values are non-null, so empty strings still yield a credential.
        /// SqlCredential requires a read-only SecureString, hence MakeReadOnly.
        /// </summary>
        private static SqlCredential ConstructSqlCredential(string username, string password)
        {
            SqlCredential credentials = null;
            
            if (username != null && password != null)
            {
                var securePassword = new SecureString();
                foreach (var chr in password)
                {
                    securePassword.AppendChar(chr);
                }

                securePassword.MakeReadOnly();
                
                credentials = new SqlCredential(username, securePassword);
            }

            return credentials;
        }

        /// <summary>
        /// Puts the stored credential into the string, reading the password back out of the
        /// SecureString through NetworkCredential. With no credential it uses integrated security.
        /// The timeout is fixed at 30 seconds.
        /// </summary>
        public string GetConnectionString()
        {
            return GetConnectionString(Database, LoginCredentials?.UserId,
                LoginCredentials == null ? null : new NetworkCredential(string.Empty, LoginCredentials.Password).Password, 30,
                LoginCredentials == null);
        }

        public string GetConnectionString(string catalog, int connectionTimeout = 30, bool useIntegratedSecurity = false)
        {
            return GetConnectionString(catalog, username: null, password: null, connectionTimeout, useIntegratedSecurity);
        }

        public string GetConnectionString(int connectionTimeout = 30, bool useIntegratedSecurity = false)
        {
            return GetConnectionString(Database, connectionTimeout, useIntegratedSecurity);
        }
        
        /// <summary>
        /// A stored raw connection string wins over every argument. Integrated security takes
        /// precedence over a username, and a password is added only alongside a non-empty username.
        /// </summary>
        public string GetConnectionString(string catalog, string username, string password, int connectionTimeout = 30, bool useIntegratedSecurity = false)
        {
            if (!string.IsNullOrEmpty(connectionString))
            {
                return connectionString;
            }

            var builder = new SqlConnectionStringBuilder
            {
                DataSource = ServerAddress,
                InitialCatalog = catalog,
                ConnectTimeout = connectionTimeout
            };

            if (useIntegratedSecurity)
            {
                builder.IntegratedSecurity = true;
            }
            else if (!string.IsNullOrEmpty(username))
            {
                builder.UserID = username;

                if (!string.IsNullOrEmpty(password))
                {
                    builder.Password = password;
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Opens against master and passes the credential through SqlConnection.Credential rather
        /// than the string, falling back to integrated security when there is none. The StateChange
        /// handler then switches to the configured database once the connection reaches Open.
        /// </summary>
        private SqlConnection CreateSqlConnection(int connectionTimeout = 30)
        {
            var connection = new SqlConnection(GetConnectionString("master", connectionTimeout, LoginCredentials == null))
            {
                Credential = LoginCredentials
            };

            connection.StateChange += (sender, args) =>
            {
                // A null or empty Database, as with a raw connection string, leaves the connection
                // on the catalog it opened with.
                if (args.CurrentState == ConnectionState.Open && !string.IsNullOrEmpty(Database))
                {
                    ((SqlConnection)sender).ChangeDatabase(Database);
                }
            };

            return connection;
        }
        
        private bool Equals(SqlConfig other)
        {
            return string.Equals(ServerAddress, other.ServerAddress) && string.Equals(Database, other.Database) && Equals(LoginCredentials, other.LoginCredentials);
        }

        public override bool Equals(object obj)
        {
            if (obj is null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((SqlConfig) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (ServerAddress != null ? ServerAddress.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Database != null ? Database.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (LoginCredentials != null ? LoginCredentials.GetHashCode() : 0);
                return hashCode;
            }
        }

        public override string ToString()
        {
            return $"ServerAddress={ServerAddress};Database={Database}";
        }
    }
}
