/*
 * Runs MsSqlHandler against a SQL Server protocol server started as a separate mono process on a
 * loopback port. SqlServerFixture is built once for the test class through xUnit's IClassFixture.
 * It starts the process, waits for its ready line, points the statistics settings stored in ZYDB
 * at the same port, and hands out one connected handler per catalog. Its Dispose unhooks static
 * events, stops the process and deletes the database folder. The tests run real statements, stored
 * procedures with output parameters, and failing logins and queries, then check the results and
 * that the handler stays usable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data.Sql;
using Xunit;

namespace Zydesk.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer) on a free loopback port with fresh ZYDB and
    /// StatDB databases made from db/, and points the statistics settings at the same port.
    /// </summary>
    public sealed class SqlServerFixture : IDisposable
    {
        private readonly Process server;
        /// <summary>
        /// Each fixture gets its own temporary folder for the server's database files; Dispose
        /// deletes it.
        /// </summary>
        private readonly string dbdir = Path.Combine(Path.GetTempPath(), "zysql" + Guid.NewGuid().ToString("N"));
        public readonly int Port;
        private readonly Dictionary<string, MsSqlHandler> handlers = new Dictionary<string, MsSqlHandler>();

        public SqlServerFixture()
        {
            // Binding port 0 and stopping again yields a port that is free at that moment for the
            // server process to take.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            // bin is the folder one level above the test assembly's folder; the server executable
            // is taken from there, and the db folder beside it supplies the database scripts.
            string bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
            // The arguments are the port, the database folder and the script folder. Standard
            // output is redirected so the constructor can wait for the process's first line.
            server = Process.Start(new ProcessStartInfo("mono",
                $"\"{Path.Combine(bin, "SqlServerStandIn.exe")}\" {Port} \"{dbdir}\" \"{Path.Combine(bin, "..", "db")}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // ReadLine blocks until the process prints its first line, or returns null if the
            // process exits first, so nothing is sent to the server before it reports ready.
            string line = server.StandardOutput.ReadLine();
            Assert.True(line != null && line.Contains("ready"), "the SQL Server stand-in did not start");

            // Once statDB_IP and statDB_Port name the same server, StatDB is reached on the
            // fixture's port as well.
            Handler().Request(new Statement("UPDATE switch_globals SET statDB_IP = '127.0.0.1', statDB_Port = " + Port));
        }

        // One handler a database for the whole class, as the program keeps one: a connected handler
        // holds a connection of SqlClient's pool (25 at most) until it is disposed, and a test that
        // asks for more waits out the connect timeout and fails.
        public MsSqlHandler Handler(string catalog = "ZYDB")
        {
            if (!handlers.TryGetValue(catalog, out MsSqlHandler handler))
                handlers[catalog] = handler = new MsSqlHandler(new Config(Port, catalog));
            // Connect runs on every call, whether the handler is new or cached, and it must report
            // ErrorMessage.None.
            Assert.Equal(MsSqlHandler.ErrorMessage.None, handler.Connect(out string error));
            return handler;
        }

        // Each LayoutHandler hooks itself into Layoutset's static item events for good (the
        // program makes one); those of this fixture's tests would go on reading and writing a
        // database that is gone, once every set of a later test class loads.
        public void Dispose()
        {
            // Setting the private static fields behind the two events to null drops every
            // subscriber at once. The names must match Layoutset's fields, or GetField returns
            // null and the call on it throws.
            foreach (string name in new[] { "LayoutsetItemsRead", "LayoutsetItemsWrite" })
                typeof(Brivevan.Cs.Lib.Windows.Forms.Layoutset).GetField(name, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            // Kill throws InvalidOperationException when the process has already exited; that case
            // is ignored so cleanup still goes on.
            try { server.Kill(); } catch (InvalidOperationException) { }
            // Waiting for exit first gives the process up to five seconds to release its files
            // before the folder is deleted recursively.
            server.WaitForExit(5000);
            Directory.Delete(dbdir, true);
        }

        /// <summary>
        /// Connection settings for MsSqlHandler. DataSource uses SqlClient's "host,port" form to
        /// reach the fixture's port, the user is fixed, and the password can be set so a test can
        /// try unusual values.
        /// </summary>
        internal class Config : IConfig
        {
            public Config(int port, string catalog, string password = "zydesk")
            {
                DataSource = new DataSource("127.0.0.1," + port);
                InitialCatalog = new InitialCatalog(catalog);
                Password = new Password(password);
            }

            public DataSource DataSource { get; }
            public UserID UserId => new UserID("zydesk");
            public Password Password { get; }
            public InitialCatalog InitialCatalog { get; }
        }
    }

    /// <summary>
    /// All tests in the class share one SqlServerFixture, so data one test writes stays visible to
    /// the others.
    /// </summary>
    public class SqlServerTests : IClassFixture<SqlServerFixture>
    {
        private readonly SqlServerFixture fixture;

        public SqlServerTests(SqlServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void VersionsComeFromBothDatabasesThroughTheStatSettingsProcedure()
        {
            MsSqlHandler handler = fixture.Handler();
            Assert.True(handler.IsOpen);

            handler.InitDBVersions();

            Assert.Equal("17.0", handler.DBVersionRevision);
            Assert.Equal("1.0.0.0", handler.StatDBVersion);
            // The server returned must be the host and port that the fixture's constructor wrote
            // into switch_globals.
            handler.GetStatDBSettings(out string server, out string database, out string user, out string password);
            Assert.Equal("127.0.0.1," + fixture.Port, server);
            Assert.Equal("StatDB", database);
            // ConnectStat uses those settings, so it reaches StatDB on the same server.
            Assert.Equal(MsSqlHandler.ErrorMessage.None, handler.ConnectStat(out string error));
            handler.Dispose();
        }

        [Fact]
        public void ParameterisedCommandFindsTheSeededLoginUser()
        {
            MsSqlHandler handler = fixture.Handler();
            var command = new SqlCommand("SELECT u.usr_id, z.usr_dn, u.display_name FROM zydesk_user z INNER JOIN usr_workset u ON z.usr_dn = u.dn WHERE u.smtp_address = @mail");
            // The address travels as a parameter value rather than inside the SQL text. The mapper
            // below turns each result row into a tuple of its three columns.
            command.Parameters.AddWithValue("@mail", "OPERATOR@zydesk.local");

            var rows = handler.Request(command, r => Tuple.Create(r.GetInt32(0), r.GetString(1), r.GetString(2)));

            Assert.Equal(new[] { Tuple.Create(1, "CN=Operator,OU=Users,O=ZyDesk", "Operator") }, rows);
        }

        [Fact]
        public void StoredProceduresBuiltWithCreateExecWriteAndReadConfigEntries()
        {
            MsSqlHandler handler = fixture.Handler();
            // upd builds an EXEC of zydesk_config_entry_upd with named arguments; every call
            // writes key 42 for the same pid, owner and authlevel.
            Func<string, Statement> upd = value => MsSqlHandler.CreateEXEC("zydesk_config_entry_upd")
                .Arg("pid", 1).Arg("owner_id", "0000000000000000000000000000000a").Arg("authlevel", 1)
                .Arg("conf_key", 42).Arg("conf_val", value).ToStatement();

            Assert.Equal(1, handler.Request(upd("first")));
            // The second write replaces the first instead of adding a row, so the read below sees
            // a single entry. The quote in "it's second" must come back unchanged through the
            // generated EXEC.
            Assert.Equal(1, handler.Request(upd("it's second")));
            var entries = handler.Request(MsSqlHandler.CreateEXEC("zydesk_config_entries_get")
                    .Arg("pid", 1).Arg("owner_id", "0000000000000000000000000000000a").Arg("authlevel", 1).ToStatement(),
                r => r.GetInt32(1) + "=" + r.GetString(2));

            Assert.Equal(new[] { "42=it's second" }, entries);
        }

        [Fact]
        public void OutputParametersAndReturnStatusComeBackFromAProcedure()
        {
            MsSqlHandler handler = fixture.Handler();
            // Each call builds a new command, because the output and return parameters are read
            // back from each command after it runs.
            Func<DateTime, DateTime, SqlCommand> absence = (start, end) =>
            {
                var command = new SqlCommand("absence_add") { CommandType = CommandType.StoredProcedure };
                command.Parameters.Add("@usr_id", SqlDbType.Int).Value = 1;
                command.Parameters.Add("@subject", SqlDbType.VarChar).Value = "Lunch";
                command.Parameters.Add("@startdatetime", SqlDbType.DateTime).Value = start;
                command.Parameters.Add("@enddatetime", SqlDbType.DateTime).Value = end;
                command.Parameters.Add("@nwreason", SqlDbType.Int).Value = 2;
                command.Parameters.Add("@entry_id", SqlDbType.Int).Direction = ParameterDirection.Output;
                command.Parameters.Add("@msg", SqlDbType.VarChar, 256).Direction = ParameterDirection.Output;
                // ReturnValue receives the procedure's return status: 0 for the accepted span and
                // 1 for the refused one, as asserted below.
                command.Parameters.Add("@status", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
                return command;
            };
            DateTime begin = new DateTime(2030, 5, 6, 11, 30, 0);

            SqlCommand added = absence(begin, begin.AddHours(1));
            Assert.Equal(2, handler.Request(added));
            // A span whose end equals its start is refused. The call still returns normally, and
            // the refusal shows only in @status.
            SqlCommand refused = absence(begin, begin);
            handler.Request(refused);

            Assert.Equal("OK", added.Parameters["@msg"].Value);
            Assert.Equal(0, added.Parameters["@status"].Value);
            Assert.Equal(1, refused.Parameters["@status"].Value);
            // @entry_id holds the id of the new row, which the listing must show.
            int id = (int)added.Parameters["@entry_id"].Value;
            // The window runs from midnight of the start day to the next midnight, so it covers
            // the one-hour absence. Each row is formatted as id, subject and start-end times.
            var spans = handler.Request(MsSqlHandler.CreateEXEC("absence_get_usr_absence").Arg("usr_id", 1).Arg("limit", 10).Arg("offset", 0)
                    .Arg("begin", begin.Date).Arg("end", begin.Date.AddDays(1)).ToStatement(),
                r => r.GetInt32(0) + " " + r.GetString(1) + " " + r.GetDateTime(2).ToString("HH:mm") + "-" + r.GetDateTime(3).ToString("HH:mm"));
            Assert.Equal(new[] { id + " Lunch 11:30-12:30" }, spans);
        }

        [Fact]
        public void ConfReaderReadsTheSettingsThatServicesStore()
        {
            MsSqlHandler handler = fixture.Handler();
            Func<string, string, string, Statement> set = (section, key, value) => MsSqlHandler.CreateEXEC("ins_upd_configuration")
                .Arg("conf_name", "ocs").Arg("section_name", section).Arg("conf_key", key).Arg("conf_value", value).ToStatement();
            // Port is written twice for the same section; the later value replaces the earlier
            // one, so 5061 is read back.
            handler.Request(set("presence", "Port", "1"));
            handler.Request(set("presence", "Port", "5061"));
            handler.Request(set("ocs", "enabled", "1"));

            var reader = new ConfReader(handler);
            // The key written as "Port" is read back as "port", and "OCS.presence" finds what was
            // stored with conf_name "ocs" and section_name "presence".
            Assert.Equal("5061", reader.Read<string>("OCS.presence")["port"]);
            // AsInt gives the section's values as integers; "ocs" on its own reads the entry
            // stored with section_name "ocs".
            Assert.Equal(1, reader.Read<string>("ocs").AsInt["enabled"]);
        }

        [Fact]
        public void ConnectReportsFailureWhenTheServerRefusesTheLogin()
        {
            // The server has no catalog of this name, so the login fails and Connect returns
            // ErrorMessage.Generic instead of throwing.
            var handler = new MsSqlHandler(new SqlServerFixture.Config(fixture.Port, "NoSuchDb"));
            Assert.Equal(MsSqlHandler.ErrorMessage.Generic, handler.Connect(out string error));
        }

        [Fact]
        public void APasswordWithAQuoteReachesTheLoginAsConfigured()
        {
            var handler = new MsSqlHandler(new SqlServerFixture.Config(fixture.Port, "ZYDB", "it's"));
            Assert.Equal(MsSqlHandler.ErrorMessage.None, handler.Connect(out string error));

            // The stand-in takes any password, so the one SqlClient logs in with is read from its options.
            var connection = (SqlConnection)typeof(MsSqlHandler).GetField("sqlmetaConnection", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(handler);
            // ConnectionOptions and its Password are internal SqlClient members read through
            // reflection. They hold the values parsed from the connection string, so a quote lost
            // or altered while that string was built would show up here.
            object options = typeof(SqlConnection).GetProperty("ConnectionOptions", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(connection);
            Assert.Equal("it's", options.GetType().GetProperty("Password", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(options));
            handler.Dispose();
        }

        [Fact]
        public void AStatisticsServerThatCannotBeReachedLeavesTheMainConnectionOpen()
        {
            int deadport = ZyDesk3Tests.FreePort();
            // This test makes its own handler instead of calling fixture.Handler(), so changing
            // its statistics data source leaves the shared handler untouched.
            var handler = new MsSqlHandler(new SqlServerFixture.Config(fixture.Port, "ZYDB"));
            Assert.Equal(MsSqlHandler.ErrorMessage.None, handler.Connect(out string error));
            handler.ReadStatDBSettingsFromProdDB();
            // After loading the stored statistics settings, the host and port are replaced with
            // deadport.
            handler.UpdateStatDataSource("127.0.0.1", deadport.ToString());

            // A statistics query that cannot connect gives an empty result rather than an
            // exception, and the main connection must stay open.
            Assert.Empty(handler.RequestStat(new Statement("SELECT major FROM database_info"), r => r.GetInt32(0)));

            Assert.True(handler.IsOpen);
            handler.Dispose();
        }

        [Fact]
        public void FailingStatementGivesNoRowsAndLeavesTheHandlerUsable()
        {
            MsSqlHandler handler = fixture.Handler();

            // An unknown procedure and an unknown column each give an empty list; the third query
            // on the same handler shows the failures left it working.
            Assert.Empty(handler.Request(new Statement("EXEC no_such_procedure"), r => r.GetInt32(0)));
            Assert.Empty(handler.Request(new Statement("SELECT nosuch FROM zydesk_profile"), r => r.GetInt32(0)));
            Assert.Equal(new[] { "Operator" }, handler.Request(new Statement("SELECT TOP(1) profile_name FROM [dbo].[zydesk_profile] WITH(NOLOCK)"), r => r.GetString(0)));
        }
    }
}
