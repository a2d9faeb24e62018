/*
 * Wraps SQL Server access to a main database and a statistics database whose server, user,
 * password and catalog are read once from the main database through a stored procedure. Each
 * Request or RequestStat call opens its own pooled connection on a separate thread and waits up to
 * 10000 ms for it. It then runs the command, parses each row with the caller's delegate and closes
 * the connection. The long-lived connections opened by Connect and ConnectStat only back the state
 * properties and the StateChanged event. Parse failures go into a static map shared by all
 * instances, keyed by a hash of the command text, where HasError and GetError look them up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Security.Principal;
using System.Text;
using System.Threading;

namespace Brivevan.Cs.Lib.Data.Sql {
    public class MsSqlHandler {
        /// <summary>
        /// Source name passed to every Log call here; being static, the nested types use it too.
        /// </summary>
        private static string logid = "MsSqlHandler";

        /// <summary>
        /// Static, so every handler instance reads and writes the same entries; it holds only
        /// hashes still present in errorqueue.
        /// </summary>
        private static Dictionary<int, SqlErrorEventArgs> errormap = new Dictionary<int, SqlErrorEventArgs>();
        /// <summary>
        /// Insertion order of recorded hashes, used to trim errormap to the last 10 records; the
        /// same hash may appear more than once.
        /// </summary>
        private static Queue<int> errorqueue = new Queue<int>();
        /// <summary>
        /// Used in two roles: the milliseconds GetSqlConnection waits for the connecting thread,
        /// and the most characters of SQL text TimeMeasure keeps before appending "...".
        /// </summary>
        private const int sqlloglength = 10000;

        /// <summary>
        /// Main database version pair read by Parser; both fields are 0 when GetDBVersion got no
        /// row.
        /// </summary>
        private struct ZYDBVer {
            public int version;
            public int revision;
        }

        /// <summary>
        /// Four-part statistics database version, rendered by StatDBVersion as
        /// major.minor.build.revision; all zeros when no row was read.
        /// </summary>
        private struct StatDBVer {
            public int major;
            public int minor;
            public int build;
            public int revision;
        }

        /// <summary>
        /// Raised for failed opens and for rows a parser rejects, on whichever thread ran the work,
        /// which for failed opens is the connector thread.
        /// </summary>
        public event SqlErrorEventHandler Error;
        /// <summary>
        /// Raised after Connect succeeds, on every state change of the main connection, and once by
        /// Dispose; the statistics connection never raises it.
        /// </summary>
        public event EventHandler StateChanged;
        public static event EventHandler RequestEnded;
        public static event EventHandler<ServerNotRespondingEventArgs> ServerNotResponding;

        /// <summary>
        /// Selects the connection string GetSqlConnectionThisThread builds: data uses the config
        /// values, stat uses the cached statistics settings.
        /// </summary>
        public enum Database {
            data = 0,
            stat = 1
        }

        /// <summary>
        /// Carries the SQL text alongside the Cancel flag inherited from CancelEventArgs.
        /// </summary>
        public class ServerNotRespondingEventArgs : CancelEventArgs {
            public readonly string SqlText;
            public ServerNotRespondingEventArgs(string sqltext) {
                SqlText = sqltext;
            }
        }

        /// <summary>
        /// Connect and ConnectStat only ever return Generic or None; WrongCredentials is the same
        /// value as BadLogin.
        /// </summary>
        public enum ErrorMessage {
            Generic,
            BadLogin,
            None,
            // name ZyDesk's start uses
            WrongCredentials = BadLogin,
        }

        /// <summary>
        /// Makes a second Dispose a no-op; Connect and ConnectStat clear it so a handler that
        /// reconnects can be disposed again.
        /// </summary>
        bool disposed;

        /// <summary>
        /// Long-lived main connection from Connect; its state drives IsOpen and StateChanged, but
        /// no query runs on it.
        /// </summary>
        SqlConnection sqlmetaConnection;
        /// <summary>
        /// Long-lived statistics connection from ConnectStat; read only by IsStatOpen, StatState
        /// and Dispose.
        /// </summary>
        SqlConnection sqlmetaConnectionStat;

        /// <summary>
        /// Account name without its domain, appended to the application name of both connection
        /// strings.
        /// </summary>
        string windowsLogin = "";

        IConfig config;
        ZYDBVer zyDBbVer;
        StatDBVer statDBbVer;
        /// <summary>
        /// Rows from switch_stat_globals; only element 0 is used. Null means not loaded yet or load
        /// failed. An empty array is kept and never reloaded, since only null starts a new lookup.
        /// </summary>
        ZyStatDBSettings[] zystatdbsettings;

        /// <summary>
        /// Thread that built the handler; PerformRequest logs a stack trace when called on it once
        /// Started is true.
        /// </summary>
        private int MainThreadId { get; set; } = 0;
        /// <summary>
        /// Set by the caller; while false, queries on the constructing thread are not reported.
        /// </summary>
        public bool Started { get; set; } = false;

        public IConfig Config {
            get {
                return config;
            }
        }

        public MsSqlHandler(IConfig config) {
            this.config = config;

            MainThreadId = Thread.CurrentThread.ManagedThreadId;

            try {
                this.windowsLogin = WindowsIdentity.GetCurrent().Name.Split(new char[] { '\\' })[1];
            }
            catch {
                // An account name without a backslash makes index 1 throw and lands here, as does
                // any failure reading the identity.
                this.windowsLogin = "NA";
            }
        }

        /// <summary>
        /// Set global vars ... some other stuff sets global vars also however
        /// These values may then be logged with LogDBVersions
        /// Preferably this is done after Log-connection has been established
        /// </summary>
        public void InitDBVersions() {
            // The statistics lookup builds its connection string from settings loaded through the
            // main database, so it depends on the main database being reachable too.
            GetDBVersion();
            GetStatDBVersion();
        }

        /// <summary>
        /// Logs only the cached values, so before InitDBVersions it prints 0.0 and 0.0.0.0.
        /// </summary>
        public void LogDBVersions() {
            Log.LogOkLowLevel("MsSqlHandler", "----------------------------------------------------------");
            Log.LogOkLowLevel("MsSqlHandler", string.Format("ZYDB Version = {0}", DBVersionRevision));
            Log.LogOkLowLevel("MsSqlHandler", string.Format("StatDB Version = {0}", StatDBVersion));
            Log.LogOkLowLevel("MsSqlHandler", "----------------------------------------------------------");
        }

        /// <summary>
        /// Row parser for GetDBVersion; a missing column or a non-int value throws, which
        /// PerformRequest reports as a parse error and skips that row.
        /// </summary>
        private ZYDBVer Parser(DbDataReader reader) {
            ZYDBVer zyDBbVer;

            zyDBbVer.version = (int)reader["version"];
            zyDBbVer.revision = (int)reader["revision"];

            return zyDBbVer;
        }

        /// <summary>
        /// Keeps the first row only. When the request fails, every row fails to parse, or no row
        /// matches, the version is reset to 0.0 and an error is logged.
        /// </summary>
        public void GetDBVersion() {
            Statement sql = new Statement("Select version, revision FROM database_info where application = 'ZYDB'");

            var zyDBbVers = Request(sql, Parser);

            if (zyDBbVers.Length == 0) {
                zyDBbVer.revision = 0;
                zyDBbVer.version = 0;                        
                Log.LogErrorLowLevel(logid, "GetDBVersion. Error getting ProdDB version values!");
                return;
            }
            else {
                zyDBbVer = zyDBbVers[0];
            }
        }

        public int DBVersion {
            get {
                return zyDBbVer.version;
            }
        }

        /// <summary>
        /// For example version 12 with revision 3 gives "12.3".
        /// </summary>
        public string DBVersionRevision {
            get {
                return $@"{zyDBbVer.version}.{zyDBbVer.revision}";
            }
        }

        public string StatDBVersion {
            get {
                return string.Format("{0}.{1}.{2}.{3}", statDBbVer.major, statDBbVer.minor, statDBbVer.build, statDBbVer.revision);
            }
        }

        /// <summary>
        /// Same contract as Parser, with all four columns required as int.
        /// </summary>
        private StatDBVer StatDBParser(DbDataReader reader) {
            StatDBVer statDBbVer;

            statDBbVer.major = (int)reader["major"];
            statDBbVer.minor = (int)reader["minor"];
            statDBbVer.build = (int)reader["build"];
            statDBbVer.revision = (int)reader["revision"];

            return statDBbVer;
        }

        /// <summary>
        /// Returns true only when a row was read and cached; StatDBExists uses this result to
        /// decide whether the statistics database answers.
        /// </summary>
        private bool GetStatDBVersion() {
            bool dbok = false;

            Statement sql = new Statement("Select major, minor, build, revision FROM database_info where application = 'StatDB'");

            StatDBVer[] statDBbVer = RequestStat(sql, StatDBParser);

            if (statDBbVer.Length == 0) {
                this.statDBbVer.build = 0;
                this.statDBbVer.major = 0;
                this.statDBbVer.minor = 0;
                this.statDBbVer.revision = 0;
                Log.LogErrorLowLevel(logid, "GetStatDBVersion. Error getting StatDB version values!");
                return dbok;
            }
            else {
                this.statDBbVer = statDBbVer[0];
                dbok = true;
            }

            return dbok;
        }

        /// <summary>
        /// Uses connection properties.
        /// </summary>
        public MsSqlHandler.ErrorMessage Connect(out string errormsg) {
            // Returns None at once when already open, without raising StateChanged. Otherwise it
            // opens a new connection with the same threaded 10000 ms wait used by queries.
            errormsg = "";

            if (IsOpen)
                return ErrorMessage.None;

            this.disposed = false;

            if (!GetSqlConnection(out sqlmetaConnection, MsSqlHandler.Database.data, out errormsg)) {
                return ErrorMessage.Generic;
            }

            sqlmetaConnection.StateChange += new StateChangeEventHandler(sqlConnection_StateChange);
            // Raised explicitly because the open happened before the StateChange handler was
            // attached, so that transition was never reported.
            OnStateChanged(EventArgs.Empty);
            return ErrorMessage.None;
        }

        public bool IsOpen {
            get { return State == ConnectionState.Open; }
        }

        /// <summary>
        /// Closed when no connection has been made yet or after Dispose set the field to null.
        /// </summary>
        public ConnectionState State {
            get {
                if (this.sqlmetaConnection != null) {
                    return sqlmetaConnection.State;
                }

                return ConnectionState.Closed;
            }
        }

        /// <summary>
        /// Inits private SqlConnection sqlmetaConnectionStat; uses ConnectionStringStat
        /// 
        /// ConnectionStringStat invokes InitStatDBConnectionValues() to see if new hostname and such has been set.
        /// </summary>
        /// <param name="errormsg"></param>
        /// <returns></returns>
        public MsSqlHandler.ErrorMessage ConnectStat(out string errormsg) {
            // Unlike Connect, it attaches no state handler and raises no StateChanged. It fails
            // without opening when the statistics settings are missing or the statistics version
            // query returns no row.
            errormsg = "";

            if (IsStatOpen)
                return ErrorMessage.None;

            this.disposed = false;

            if (!GetSqlConnectionStat(out sqlmetaConnectionStat, out errormsg)) {
                return ErrorMessage.Generic;
            }   // Establish connection

            return ErrorMessage.None;
        }

        public bool IsStatOpen {
            get { return StatState == ConnectionState.Open; }
        }

        public ConnectionState StatState {
            get {
                if (this.sqlmetaConnectionStat != null) {
                    return sqlmetaConnectionStat.State;
                }
                return ConnectionState.Closed;
            }
        }

        /// <summary>
        /// Check for error in last executions of provided statement. The error is removed after read.
        /// If multiple hadles exists they will share the same error dictionary.
        /// </summary>
        /// <param name="sql"> Statement to get error for</param>
        public bool HasError(Statement stm) {
            // Only the statement text is hashed, so two statements with identical text share one
            // entry.
            return HasError(stm.Value.GetHashCode());
        }

        /// <summary>
        /// Check for error in last executions of provided statement. The error is removed after read.
        /// If multiple hadles exists they will share the same error dictionary.
        /// </summary>
        /// <param name="sql"> Statement to get error for</param>
        public bool HasError(SqlCommand com) {
            // Parameter values are not part of the hash, so calls that differ only in parameters
            // share one entry.
            return HasError(com.CommandText.GetHashCode());
        }

        /// <summary>
        /// Get error in last executions of provided statement. The error is removed after read.
        /// If multiple hadles exists they will share the same error dictionary.
        /// </summary>
        /// <param name="sql"> Statement to get error for</param>
        public SqlErrorEventArgs GetError(Statement sql) {
            // Returns SqlErrorEventArgs.Empty when nothing is stored for this text.
            return GetError(sql.Value.GetHashCode());
        }

        /// <summary>
        /// Get error in last executions of provided statement. The error is removed after read.
        /// If multiple hadles exists they will share the same error dictionary.
        /// </summary>
        /// <param name="sql">  Statement to get error for
        public SqlErrorEventArgs GetError(SqlCommand com) {
            return GetError(com.CommandText.GetHashCode());
        }

        /// <summary>
        /// Wraps the catalog name in double quotes, e.g. Sales becomes "Sales".
        /// </summary>
        private string SetQuotationMarksAround(string s) {
            return "\"" + s + "\"";
        }

        /// <summary>
        /// These names may have includes colon and such and I have no clue why someone
        /// would like to include quotes in a server name.
        /// </summary>
        private string RemoveSingleQuotes(string s) {
            // Applied to the whole connection string text, so it strips quotes from server, user,
            // catalog and application name alike; callers blank the password first.
            return s.Replace("'", "");
        }

        /// <summary>
        /// Object to connect to db. Using public connection
        /// </summary>
        private SqlConnectionStringBuilder ConnectionString {
            // Builds a new builder on every read, so callers can set MaxPoolSize on it without
            // affecting later reads. Null data source, user or password values become empty.
            get {
                SqlConnectionStringBuilder connectionStr = new SqlConnectionStringBuilder();

                connectionStr.DataSource = "";
                if (config.DataSource.Value != null)
                {
                    connectionStr.DataSource = config.DataSource.Value;
                }

                connectionStr.UserID = "";
                if (config.UserId.Value != null)
                {
                    connectionStr.UserID = config.UserId.Value;
                }

                connectionStr.Password = "";
                if (config.Password.Value != null)
                {
                    connectionStr.Password = config.Password.Value;
                }

                connectionStr.InitialCatalog = SetQuotationMarksAround(config.InitialCatalog.Value);
                // Five seconds is the driver's own login timeout, shorter than the 10000 ms thread
                // wait in GetSqlConnection, so a driver timeout normally arrives first and is
                // reported through Error.
                connectionStr.ConnectTimeout = 5;
                connectionStr.AsynchronousProcessing = true;
                // Keeps at least 10 connections in the pool for this string, so the open done for
                // every request can usually reuse one.
                connectionStr.MinPoolSize = 10;
                connectionStr.Pooling = true;

                // Bug 5244, add Application name to indentify current user connected to db.
                connectionStr.ApplicationName = "ZyDesk_" + windowsLogin;

                return connectionStr;
            }
        }

        /// <summary>
        /// Opens an sql connection in a separate thread and waits a limited time for it.
        /// </summary>
        private bool GetSqlConnection(out SqlConnection sqlconnection, MsSqlHandler.Database db, out string errormsg) {
            // Takes the connector's lock before starting the thread, so the worker's PulseAll
            // cannot run until Monitor.Wait here releases the lock. The wait then returns on that
            // pulse or after 10000 ms. The id passed on is the caller's thread and is used only in
            // log text.
            int mainThreadId = Thread.CurrentThread.ManagedThreadId;

            SqlConnector connector = new SqlConnector(db, GetSqlConnectionThisThread, mainThreadId);

            bool connectedSuccessfully = true;

            Monitor.Enter(connector);
            DateTime start = System.DateTime.Now;
            long startms = start.Ticks / TimeSpan.TicksPerMillisecond;

            Thread thread = new Thread(connector.run);
            thread.Name = "SqlConnect";
            thread.Priority = ThreadPriority.AboveNormal;
            thread.Start();
            // Releases the lock while waiting and reacquires it before returning, whether pulsed
            // or timed out.
            Monitor.Wait(connector, sqlloglength);

            // The worker sets done before it takes the lock to pulse, so a worker that has
            // finished but not yet pulsed still counts as done here.
            if (!connector.done) {
                // Marks the connector so a worker that finishes late closes its own connection
                // instead of leaking it.
                connector.TerminateConnection();

                DateTime end = System.DateTime.Now;
                long endms = end.Ticks / TimeSpan.TicksPerMillisecond;

                Log.LogWarningTopLevel(logid, string.Format("SQL Connection failed (timeout): {0}ms ({1} - {2}, threadId = {3})", endms - startms, start, end, mainThreadId));
                connectedSuccessfully = false;
            }

            Monitor.Exit(connector);

            sqlconnection = connector.sqlConnection;
            errormsg = connector.errormsg;

            // A worker that finished in time but could not open leaves a closed, disposed
            // connection behind.
            return connectedSuccessfully && sqlconnection.State == ConnectionState.Open;
        }

        /// <summary>
        /// Worker body run on the connector thread. It picks the builder for db, caps the pool at
        /// 25, sets the connection string and opens. A failure is reported through Error and
        /// errormsg, and the connection is left closed and disposed rather than null, so callers
        /// check its State.
        /// </summary>
        private void GetSqlConnectionThisThread(out SqlConnection sqlconnection, MsSqlHandler.Database db, out string errormsg, int threadid) {
            errormsg = "";
            sqlconnection = new SqlConnection();

            // Reading ConnectionStringStat may itself run the settings query on the main database
            // the first time, nesting a second connector thread.
            SqlConnectionStringBuilder connectionStr = (db == MsSqlHandler.Database.data ? ConnectionString : ConnectionStringStat);
            connectionStr.MaxPoolSize = 25;

            // Set connectionstring
            try {
                // Single quotes are removed from every value but the password, which is set
                // again after the removal so that one containing a quote still matches the server's.
                string password = connectionStr.Password;
                connectionStr.Password = "";
                // For example, a server value of srv'01 becomes srv01, while a password of pa'ss
                // stays pa'ss.
                string set = new SqlConnectionStringBuilder(RemoveSingleQuotes(connectionStr.ConnectionString)) { Password = password }.ConnectionString;
                if (sqlconnection.ConnectionString != set) {
                    sqlconnection.ConnectionString = set;
                }
            }
            catch (Exception ex) {
                // A bad connection string is only logged; Open below then fails on the unset
                // string and takes the error path.
                Log.LogExceptionMiddleLevel(logid, "GetSqlConnectionThisThread. Setting ConnectionString error:", ex);
            }

            // Try open connection
            try {
                DateTime start = DateTime.Now;

                sqlconnection.Open();

                DateTime end = DateTime.Now;
                string msTime = ((int)(end - start).TotalMilliseconds).ToString();

                Log.LogOkLowLevel(logid, $"GetSqlConnectionThisThread. Connection time = {msTime}ms, threadid = {threadid}");
            }
            catch (Exception ex) {
                string dbloginerror = string.Format("Could not open SQL Db: {0}, {1}, Userid = {2}", connectionStr.DataSource, connectionStr.InitialCatalog, connectionStr.UserID);

                // Hash 0, and the instance OnError only raises Error without recording, so
                // HasError never sees open failures.
                this.OnError(new SqlErrorEventArgs(0, dbloginerror, ex));
                errormsg = ex.Message;
                // Only this connection is closed; the handler's own main and statistics
                // connections stay open. ClearAllPools empties every pool in the process, so
                // the next connections are opened anew.
                CloseConnectionn(sqlconnection);
                sqlconnection.Dispose();

                SqlConnection.ClearAllPools();
            }
        }

        /// <summary>
        /// Updates lists to current StatDB-settings via Switcher
        /// Call only if you are really going to do it!
        /// </summary>
        public void ReadStatDBSettingsFromProdDB() {
            // Loads only while the cache is null, so calling it again does not refresh settings
            // already read.
            InitStatDBConnectionValues();
        }

        /// <summary>
        /// Sets the statistics database data source to the given ip and, if provided, port.
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        public void UpdateStatDataSource(string ip, string port) {
            // Replaces the data source of the cached first settings row, e.g. host dbhost and port
            // 1433 give dbhost,1433, and with no port just dbhost. The next statistics connection
            // uses it because the cache is not reloaded. It throws when the settings were never
            // loaded or came back empty.
            string serverinfo = ip;

            if (!string.IsNullOrEmpty(port))
                serverinfo += "," + port;

            string serverinfoFromSwitcher = zystatdbsettings[0].datasource;
            int oldInstance = serverinfoFromSwitcher.IndexOf('\\', 0);

            serverinfoFromSwitcher = serverinfo;   // Instance is no longer set

            Log.LogOkLowLevel(logid, string.Format("UpdateStatDataSource. datasource set to: {0}", serverinfoFromSwitcher));

            zystatdbsettings[0].datasource = serverinfoFromSwitcher;
        }

        /// <summary>
        /// Returns the cached first row as is, including a data source changed by
        /// UpdateStatDataSource; it throws when the cache is null or empty.
        /// </summary>
        public void GetStatDBSettings(out string server, out string databaseName, out string user, out string password) {
            server = zystatdbsettings[0].datasource;
            databaseName = zystatdbsettings[0].initialcatalog;
            user = zystatdbsettings[0].userid;
            password = zystatdbsettings[0].password;
        }

        /// <summary>
        /// Object to connect to db. Using public connection
        /// </summary>
        private SqlConnectionStringBuilder ConnectionStringStat {
            // Loads the settings on first use. With none found, it returns a builder with no
            // server, user or catalog; unlike the main string, no MinPoolSize is set.
            get {
                SqlConnectionStringBuilder connectionStrStat = new SqlConnectionStringBuilder();

                this.InitStatDBConnectionValues();

                if (zystatdbsettings != null && zystatdbsettings.Length > 0) {
                    connectionStrStat.DataSource = zystatdbsettings[0].datasource;
                    connectionStrStat.UserID = zystatdbsettings[0].userid;
                    connectionStrStat.Password = zystatdbsettings[0].password;
                    connectionStrStat.InitialCatalog = SetQuotationMarksAround(zystatdbsettings[0].initialcatalog);
                    connectionStrStat.ConnectTimeout = 5;
                    connectionStrStat.AsynchronousProcessing = true;
                    connectionStrStat.Pooling = true;

                    // Bug 5244, add Application name to indentify current user connected to db.
                    connectionStrStat.ApplicationName = "ZyDesk_" + windowsLogin;
                }

                return connectionStrStat;
            }
        }

        /// <summary>
        /// Returns nullresult for DBNull; otherwise the value is cast, which throws when the
        /// column's type differs, for example an int column read as string.
        /// </summary>
        private TResult GetFromReader<TResult>(DbDataReader reader, string index, TResult nullresult) {
            int columnOrdinal = reader.GetOrdinal(index);
            if (columnOrdinal < 0) {
                Log.LogErrorTopLevel(logid, string.Format("GetFromReader could not find column {0}", index));
                return nullresult;
            }

            object value = reader[index];
            if (value is DBNull) {
                Log.LogWarningTopLevel(logid, string.Format("GetFromReader DBNull value read in column {0}", index));
                return nullresult;
            }

            return (TResult)value;
        }

        /// <summary>
        /// Builds the data source from the address plus ",port" when the port is positive, or
        /// "\instance" when the port is null. For example, port 1433 gives host,1433, and a null
        /// port with instance SQL2 gives host\SQL2. A non-null port of zero or less adds nothing
        /// and the instance is ignored. Exceptions are logged and the partly filled settings are
        /// still returned, so PerformRequest sees no parse error.
        /// </summary>
        private ZyStatDBSettings ParseZyStatDBSettings(DbDataReader reader) {
            ZyStatDBSettings settings = new ZyStatDBSettings();

            try {
                string dataSource = GetFromReader(reader, "statDB_IP", string.Empty);

                int port = -1;
                string instance = "";

                settings.datasource = dataSource;

                if (reader["statDB_Port"] is DBNull == false) {
                    port = (int)reader["statDB_Port"];
                    if (port > 0)
                        settings.datasource += "," + port.ToString();
                }
                else if (reader["statDB_Instance"] is DBNull == false) {
                    instance = GetFromReader(reader, "statDB_Instance", string.Empty);
                    if (instance.Length > 0)
                        settings.datasource += @"\" + instance;
                }

                settings.userid = GetFromReader(reader, "statDB_Usr", string.Empty);
                settings.password = GetFromReader(reader, "statDB_Pwd", string.Empty);
                settings.initialcatalog = GetFromReader(reader, "statDB_DbName", string.Empty);
            }
            catch (Exception ex) {
                Log.LogExceptionMiddleLevel(logid, "ParseZyStatDBSettings error: ", ex);
            }

            return settings;
        }

        /// <summary>
        /// Obtain server, user, password and initialcatalog for statistics database
        /// </summary>
        private void InitStatDBConnectionValues() {
            // Runs the switch_stat_globals procedure on the main database only while the cache is
            // null.
            try {
                if (zystatdbsettings == null) {
                    SqlCommand q = new SqlCommand("switch_stat_globals");
                    q.CommandType = CommandType.StoredProcedure;

                    zystatdbsettings = Request(q, ParseZyStatDBSettings);
                }
            }
            catch (Exception ex) {
                // Reset to null so the next call tries the lookup again.
                zystatdbsettings = null;
                Log.LogExceptionMiddleLevel(logid, "ParseZyStatDBSettings error: ", ex);
            }
        }

        /// <summary>
        /// Answers by running the statistics version query over a new statistics connection, which
        /// also refreshes the cached statistics version.
        /// </summary>
        private bool StatDBExists(string dbName) {
            return GetStatDBVersion();
        }

        /// <summary>
        /// True only when settings exist and the statistics database returned its version row; any
        /// exception counts as false.
        /// </summary>
        private bool StatDBDefinedAndExists() {
            bool statExists = false;

            try {
                this.InitStatDBConnectionValues();

                statExists = zystatdbsettings != null && zystatdbsettings.Length > 0 && StatDBExists(zystatdbsettings[0].initialcatalog);
            }
            catch (Exception ex) {
                statExists = false;
                Log.LogExceptionLowLevel(logid, string.Format("StatDBDefinedAndExists error"), ex);
            }

            return statExists;
        }

        /// <summary>
        /// Checks the settings only, without contacting the statistics database, though it may
        /// trigger the one-time settings load.
        /// </summary>
        public bool StatDBDefined() {
            bool statDefined = false;

            try {
                this.InitStatDBConnectionValues();

                statDefined = zystatdbsettings != null && zystatdbsettings.Length > 0;

            }
            catch (Exception ex) {
                statDefined = false;
                Log.LogExceptionLowLevel(logid, string.Format("StatDBDefined error"), ex);
            }

            return statDefined;
        }

        /// <summary>
        /// Opens on the calling thread, without the threaded 10000 ms wait, after first proving
        /// through a separate pooled connection that the statistics database answers. ConnectStat
        /// passes its field as the out argument, so IsStatOpen at the end reads this new
        /// connection.
        /// </summary>
        private bool GetSqlConnectionStat(out SqlConnection sqlconnection, out string errormsg) {
            errormsg = "";
            sqlconnection = new SqlConnection();

            SqlConnectionStringBuilder connectionStr = ConnectionStringStat;
            connectionStr.MaxPoolSize = 25;

            // Set connectionstring
            try {
                string password = connectionStr.Password;
                connectionStr.Password = "";
                string set = new SqlConnectionStringBuilder(RemoveSingleQuotes(connectionStr.ConnectionString)) { Password = password }.ConnectionString;
                if (sqlconnection.ConnectionString != set) {
                    sqlconnection.ConnectionString = set;
                }
            } catch (Exception ex) {
                Log.LogExceptionMiddleLevel(logid, "GetSqlConnectionStat. Setting ConnectionString  error:", ex);
            }

            // Try open connection
            try {
                // This check opens and closes its own connection to run the version query before
                // the open below.
                if (!StatDBDefinedAndExists()) {
                    Log.LogWarningLowLevel(logid, $@"GetSqlConnectionStat: StatDB ='{connectionStr.InitialCatalog}' not found.");
                    return false;
                }

                sqlconnection.Open();
            }
            catch (Exception ex) {

                this.OnError(new SqlErrorEventArgs(0, String.Format("Could not open SQL Connection to {0}, {1}, {2}", this.config.DataSource.Value, this.config.UserId.Value, this.config.InitialCatalog.Value), ex));
                Log.LogExceptionMiddleLevel(logid, "GetSqlConnectionStat error", ex);

                errormsg = ex.Message;
                // Closes and disposes the connection, leaving IsStatOpen false.
                CloseConnectionn(sqlconnection);
            }

            return IsStatOpen;
        }

        /// <summary>
        /// Starts a builder that produces EXEC text for the named procedure in the dbo schema.
        /// </summary>
        public static SPExecBuilder CreateEXEC(string prod) {
            return new SPExecBuilder(prod);
        }

        /// <summary>
        /// Helper class to build SQL statements
        /// </summary>
        public class SPExecBuilder {
            /// <summary>
            /// Arguments are kept in the order added and rendered as literal "name = value" text,
            /// not as command parameters.
            /// </summary>
            private string spname;
            private List<string> args = new List<string>();

            public SPExecBuilder(string spname) {
                this.spname = spname;
            }

            public SPExecBuilder Arg(string name, string value) {
                if (!name.StartsWith("@"))
                    name = "@" + name;

                if (value == null)
                    value = "";
                else
                    value = value.Replace("'", "''");

                args.Add(string.Format("{0} = {1}", name, value != null ? string.Format("N'{0}'", value) : "NULL"));
                return this;
            }

            public SPExecBuilder Arg(string name, int value) {
                if (!name.StartsWith("@"))
                    name = "@" + name;

                args.Add(string.Format("{0} = {1}", name, value));
                return this;
            }

            /// <summary>
            /// Rendered as 'yyyy-MM-ddTHH:mm:ss' in the value's own kind; milliseconds and time
            /// zone are dropped.
            /// </summary>
            public SPExecBuilder Arg(string name, DateTime datetime) {
                if (!name.StartsWith("@"))
                    name = "@" + name;

                args.Add(string.Format("{0} = '{1}'", name, datetime.ToString("yyyy-MM-ddTHH:mm:ss")));
                return this;
            }

            public Statement ToStatement() {
                StringBuilder sb = new StringBuilder();

                sb.AppendFormat("EXEC [dbo].[{0}]", spname);

                for (int i = 0; i < args.Count; i++) {
                    if (i > 0)
                        sb.Append(",");

                    sb.AppendLine();
                    sb.AppendFormat("    {0}", args[i]);
                }

                return new Statement(sb);
            }
        }

        /// <summary>
        /// Statement overloads wrap the text in a new SqlCommand; every query overload ends in
        /// PerformRequest on the main database, with ChangeRange.CallerData as the default.
        /// </summary>
        public T[] Request<T>(Statement sql, DataParser<T> parser) {
            return Request(sql, parser, ChangeRange.CallerData);
        }

        public T[] Request<T>(Statement sql, DataParser<T> parser, ChangeRange onchanges) {

            SqlCommand sqlCommand = new SqlCommand(sql.Value);

            return Request(sqlCommand, parser, onchanges);
        }

        public T[] Request<T>(SqlCommand sqlCommand, DataParser<T> parser) {
            return Request(sqlCommand, parser, ChangeRange.CallerData);
        }

        /// <summary>
        /// Returns an empty array when the connection or query fails, so an empty result does not
        /// tell failure apart from no rows.
        /// </summary>
        public T[] Request<T>(SqlCommand sqlCommand, DataParser<T> parser, ChangeRange onchanges) {
            return PerformRequest(this, MsSqlHandler.Database.data, sqlCommand, parser, onchanges).ToArray();
        }

        /// <summary>
        /// Non-query overloads return the affected row count from PerformNonQueryRequest, or 0 when
        /// anything fails.
        /// </summary>
        public int Request(Statement sql) {
            return Request(new SqlCommand(sql.Value), ChangeRange.CallerData);
        }

        public int Request(Statement sql, ChangeRange changerange) {
            return Request(new SqlCommand(sql.Value), changerange);
        }

        public int Request(SqlCommand sqlCommand) {
            return Request(sqlCommand, ChangeRange.CallerData);
        }

        public int Request(SqlCommand sqlCommand, ChangeRange onchanges) {
            return PerformNonQueryRequest(this, MsSqlHandler.Database.data, sqlCommand, onchanges);
        }

        /// <summary>
        /// Same as Request but against the statistics database, whose connection string may first
        /// load settings from the main database.
        /// </summary>
        public T[] RequestStat<T>(Statement sql, DataParser<T> parser) {
            return RequestStat(sql, parser, ChangeRange.CallerData);
        }

        public T[] RequestStat<T>(Statement sql, DataParser<T> parser, ChangeRange onchanges) {

            SqlCommand sqlCommand = new SqlCommand(sql.Value);

            return RequestStat(sqlCommand, parser, onchanges);
        }

        public T[] RequestStat<T>(SqlCommand sqlCommand, DataParser<T> parser) {
            return RequestStat(sqlCommand, parser, ChangeRange.CallerData);
        }

        public T[] RequestStat<T>(SqlCommand sqlCommand, DataParser<T> parser, ChangeRange onchanges) {
            return PerformRequest(this, MsSqlHandler.Database.stat, sqlCommand, parser, onchanges).ToArray();
        }

        public int RequestStat(Statement sql) {
            return RequestStat(new SqlCommand(sql.Value), ChangeRange.CallerData);
        }

        public int RequestStat(Statement sql, ChangeRange changerange) {
            return RequestStat(new SqlCommand(sql.Value), changerange);
        }

        public int RequestStat(SqlCommand sqlCommand) {
            return RequestStat(sqlCommand, ChangeRange.CallerData);
        }

        public int RequestStat(SqlCommand sqlCommand, ChangeRange onchanges) {
            return PerformNonQueryRequest(this, MsSqlHandler.Database.stat, sqlCommand, onchanges);
        }

        /// <summary>
        /// Disconnect, closes and releases the connections
        /// </summary>
        public void Dispose() {
            // Closes only the two long-lived connections, since request connections are already
            // closed by the request methods. StateChanged is raised once even when neither
            // connection existed.
            if (disposed)
                return;

            this.disposed = true;

            if (this.sqlmetaConnection != null) {
                // Detached before closing so the close does not raise StateChanged in addition to
                // the explicit call below.
                this.sqlmetaConnection.StateChange -= new StateChangeEventHandler(sqlConnection_StateChange);
                this.sqlmetaConnection.Close();
                this.sqlmetaConnection.Dispose();
                this.sqlmetaConnection = null;
            }

            if (this.sqlmetaConnectionStat != null) {
                this.sqlmetaConnectionStat.Close();
                this.sqlmetaConnectionStat.Dispose();
                this.sqlmetaConnectionStat = null;
            }

            OnStateChanged(new EventArgs());
        }

        /// <summary>
        /// Opens a fresh connection per call, runs the command and closes it in finally; errors are
        /// only logged, so a failure returns 0.
        /// </summary>
        internal int PerformNonQueryRequest(MsSqlHandler handler, MsSqlHandler.Database database, SqlCommand command, ChangeRange onchanges) {
            int number = 0;
            SqlConnection conn = null;

            try {
                // An empty command is logged with a stack trace but not stopped.
                if (String.IsNullOrEmpty(command.CommandText)) {
                    Log.LogStackTrace(logid, "Trying to execute empty command", 8);
                }

                // create debug sql. only used in timemeasure
                string sql = command.CommandText;
                // For example text "upd" with parameter @id = 3 gives "upd,@id=3".
                foreach (SqlParameter parameter in command.Parameters) {
                    sql += string.Format(",{0}={1}", parameter.ParameterName, parameter.Value);
                }

                using (TimeMeasure q = new TimeMeasure(sql)) {

                    string dbnotOpen;
                    if (GetSqlConnection(out conn, database, out dbnotOpen)) {

                        q.SetStartQuery();

                        command.Connection = conn;
                        number = command.ExecuteNonQuery();

                        // @@equivalent of ExecuteNonQuery
                        if (number < 1) {
                            // When ExecuteNonQuery reports less than 1, e.g. -1 when NOCOUNT is
                            // on, @@ROWCOUNT is read on the same connection and returned instead.
                            using (SqlCommand rowc = new SqlCommand("SELECT @@ROWCOUNT", conn)) {
                                number = ((int)rowc.ExecuteScalar());
                            }
                        }
                    }
                    else {
                        q.ConnectionFailed();
                    }
                }
            }
            catch (Exception ex) {
                Log.LogExceptionMiddleLevel(logid, string.Format("PerformNonQueryRequest, command = {0}, Error: ", command.CommandText), ex);
            }
            finally {
                CloseConnectionn(conn);
            }

            return number;
        }  // PerformNonQueryRequest

        /// <summary>
        /// Same connection lifecycle as PerformNonQueryRequest, but reads rows. A row whose parser
        /// throws is skipped and recorded through the static OnError, and later rows are still
        /// read. Rows collected before a reader failure are kept and returned.
        /// </summary>
        internal List<T> PerformRequest<T>(MsSqlHandler handler, MsSqlHandler.Database database, SqlCommand sqlCommand, DataParser<T> parser, ChangeRange onchanges) {
            List<T> results = new List<T>();
            SqlConnection conn = null;

            // Only logs a stack trace; the query still runs on the constructing thread.
            if (Started && Thread.CurrentThread.ManagedThreadId == this.MainThreadId) {
                Log.LogStackTrace(logid, "ERROR: SQL activity from UI thread!", 16);
            }

            try {
                // create debug sql. only used in timemeasure
                string sql = sqlCommand.CommandText;
                foreach (SqlParameter parameter in sqlCommand.Parameters) {
                    sql += string.Format(",{0}={1}", parameter.ParameterName, parameter.Value);
                }

                using (TimeMeasure q = new TimeMeasure(sql)) {

                    string dbnotOpen;
                    if (GetSqlConnection(out conn, database, out dbnotOpen)) {

                        q.SetStartQuery();

                        sqlCommand.Connection = conn;
                        using (DbDataReader reader = sqlCommand.ExecuteReader()) {

                            while (reader.Read()) {
                                try {
                                    results.Add(parser(reader));
                                }
                                catch (Exception ex) {
                                    // The first argument is the command text's hash code, the same
                                    // value HasError(SqlCommand) and GetError(SqlCommand) compute.
                                    OnError(handler, new SqlErrorEventArgs(sqlCommand.CommandText.GetHashCode(), string.Format("PerformRequest, command = {0}, Parse error: ", sqlCommand.CommandText), ex));
                                }
                            }  // while

                            reader.Close();
                        }
                    }
                    else {
                        q.ConnectionFailed();
                    }
                }
            }
            catch (Exception ex) {
                // Case-insensitive, so any message containing "timeout" also gets a top-level log
                // entry.
                if (ex.Message.ToLower().Contains("timeout")) {
                    Log.LogErrorTopLevel(logid, string.Format("PerformRequest: Database TIMEOUT Error."));
                }

                Log.LogExceptionMiddleLevel(logid, string.Format("PerformRequest, command = {0}, Exception: ", sqlCommand.CommandText), ex);
            }
            finally {
                CloseConnectionn(conn);
            }

            return results;
        }  // PerformRequest

        /// <summary>
        /// Accepts null for requests whose connection was never obtained; close errors are logged,
        /// not rethrown, so a finally block calling it cannot replace the original exception.
        /// </summary>
        private static void CloseConnectionn(SqlConnection conn) {
            try {
                if (conn != null) {
                    conn.Close();
                    conn.Dispose();
                }
            }
            catch (Exception ex) {
                Log.LogExceptionLowLevel(logid, "CloseConnectionn error: ", ex);
            }
        }

        /// <summary>
        /// Records the error under e.Hash, replacing any older one with the same hash, then raises
        /// the sender's Error event.
        /// </summary>
        private static void OnError(MsSqlHandler sender, SqlErrorEventArgs e) {
            errormap[e.Hash] = e;
            errorqueue.Enqueue(e.Hash);

            // Keeps the queue at 10. A hash queued twice leaves the map when its older queue entry
            // is dequeued, even though a newer error for it was stored.
            while (errorqueue.Count > 10) {
                errormap.Remove(errorqueue.Dequeue());
            }

            if (sender.Error != null) {
                sender.Error(sender, e);
            }
        }

        /// <summary>
        /// Raises Error without recording, so HasError and GetError do not see errors reported this
        /// way.
        /// </summary>
        private void OnError(SqlErrorEventArgs e) {
            if (Error != null) {
                Error(this, e);
            }
        }

        /// <summary>
        /// Forwards every state change of the main connection, e.g. Open to Closed, as plain
        /// EventArgs.
        /// </summary>
        private void sqlConnection_StateChange(object sender, StateChangeEventArgs e) {
            OnStateChanged(new EventArgs());
        }

        private void OnStateChanged(EventArgs e) {
            if (StateChanged != null) {
                StateChanged(this, e);
            }
        }

        private SqlErrorEventArgs GetError(int hash) {
            SqlErrorEventArgs m;

            if (!errormap.TryGetValue(hash, out m))
                return SqlErrorEventArgs.Empty;

            return m;
        }

        /// <summary>
        /// Only checks; the entry stays until the trimming in the static OnError removes it.
        /// </summary>
        private bool HasError(int sqlhash) {
            return errormap.ContainsKey(sqlhash);
        }

        /// <summary>
        /// Accepts a bool or text that bool.Parse reads, such as "True" or "false" in any case.
        /// Null, empty text, the number 1 or anything else gives false.
        /// </summary>
        public static bool ParseBool(object o) {
            if (o == null) {
                return false;
            }
            else if (o is bool) {
                return ((bool)o);
            }
            else {
                string s = o.ToString();
                if (s.Equals("")) {
                    return false;
                }

                try {
                    return bool.Parse(s);
                }
                catch {
                    return false;
                }
            }
        }

        /// <summary>
        /// For example "42" gives 42, and a long 7 gives 7 through its text. Null, DBNull, "4.5" or
        /// text beyond the int range give 0.
        /// </summary>
        public static int ParseInt(object o) {
            if (o == null) {
                return 0;
            }
            else if (o is int) {
                return ((int)o);
            }
            else {
                string s = o.ToString();
                if (s.Equals("")) {
                    return 0;
                }

                try {
                    return int.Parse(s);
                }
                catch {
                    return 0;
                }
            }
        }

        /// <summary>
        /// DBNull gives an empty string through its ToString.
        /// </summary>
        public static string ParseString(object o) {
            if (o == null) {
                return "";
            }
            else if (o is string) {
                return ((string)o);
            }
            else {
                return o.ToString();
            }
        }

        /// <summary>
        /// Null gives null, while DBNull or any other non-array value gives an empty array, so
        /// callers must handle both.
        /// </summary>
        public static byte[] ParseByteArr(object o) {
            if (o == null) {
                return null;
            }
            else if (o is byte[]) {
                return ((byte[])o);
            }
            else {
                return new byte[] { };
            }
        }

        /// <summary>
        /// Logs how long a request spent connecting and querying. The begin time is taken at
        /// construction, SetStartQuery marks the end of connecting, and Dispose logs both spans
        /// with the SQL text and up to five calling methods. Without SetStartQuery the connect span
        /// is near zero and all time counts as query time.
        /// </summary>
        class TimeMeasure : IDisposable {
            private string _sql;
            private DateTime begin = DateTime.Now;
            private DateTime startquery = DateTime.Now;
            private int threadid = Thread.CurrentThread.ManagedThreadId;
            private bool connectionSucceeded = true;

            public TimeMeasure(string sql) {
                Log.LogOkLowLevel(logid, string.Format("TimeMeasure begin: threadid = {0}", threadid));

                // Text longer than 10000 characters is cut to 10000 plus "..."; platform line
                // breaks then become spaces so the entry stays on one line.
                if (sql.Length > sqlloglength)
                    this._sql = sql.Substring(0, sqlloglength) + "...";
                else
                    this._sql = sql;

                this._sql = _sql.Replace(Environment.NewLine, " ");
            }

            public void SetStartQuery() {
                startquery = DateTime.Now;
            }

            public void ConnectionFailed() {
                connectionSucceeded = false;
            }

            void IDisposable.Dispose() {
                // ConnectionFailed replaces the timing with a warning, since no query span exists.
                if (connectionSucceeded) {
                    DateTime end = DateTime.Now;
                    int msconnect = (int)(startquery - begin).TotalMilliseconds;
                    int msquery = (int)(end - startquery).TotalMilliseconds;

                    // Starts three frames above Dispose; at most five frames are appended,
                    // separated by dots.
                    StackTrace stackTrace = new StackTrace(3);
                    StackFrame[] frames = stackTrace.GetFrames();

                    StringBuilder sb = new StringBuilder();

                    sb.AppendFormat("Connect: {0}ms, Query: {1}ms (Connect Start: {2} - Query Start: {3} - End: {4}) ", msconnect, msquery, begin, startquery, end);
                    sb.AppendLine(this._sql);

                    for (int i = 0; i < 5 && i < frames.Length; i++) {
                        if (i > 0)
                            sb.Append(".");

                        sb.Append(frames[i].GetMethod());
                    }

                    Log.LogOkLowLevel(logid, String.Format("TimeMeasure end, threadid = {0}: {1}", threadid, sb.ToString()));
                }
                else {
                    Log.LogWarningLowLevel(logid, String.Format("TimeMeasure end, threadid = {0}: Connection failed!", threadid));
                }

            }
        }

        /// <summary>
        /// Helper class to run GetSqlConnection in its own thread, and allow us to time how long we are waiting for the SQLServer to respond.
        /// </summary>
        private class SqlConnector {
            /// <summary>
            /// Thread entry: runs the worker and, if GetSqlConnection already gave up waiting,
            /// closes the connection it produced. It then sets done and pulses under the lock,
            /// which blocks until the caller is inside Monitor.Wait or has released the lock.
            /// </summary>
            public void run(object state) {
                worker(out this.sqlConnection, db, out errormsg, threadid);

                // Set by the caller only after its wait timed out.
                if (terminated && sqlConnection != null) {
                    sqlConnection.Close();
                    sqlConnection.Dispose();
                    Log.LogWarningLowLevel(logid, String.Format("SqlConnector, connection closed (timeout), threadid = {0}", threadid));
                }

                done = true;

                Monitor.Enter(this);
                Monitor.PulseAll(this);
                Monitor.Exit(this);
            }

            private GetSqlConnectionDelegate worker;
            private Database db;
            public SqlConnection sqlConnection;
            public string errormsg;
            /// <summary>
            /// Set before the pulse, so after Wait returns the caller can tell a real completion
            /// from a timeout.
            /// </summary>
            public bool done;
            private int threadid;
            private bool terminated = false;

            public SqlConnector(Database db, GetSqlConnectionDelegate worker, int threadid) {
                this.db = db;
                this.worker = worker;
                this.done = false;
                this.threadid = threadid;
            }

            /// <summary>
            /// Called by GetSqlConnection under the lock after a timeout; the worker checks the
            /// flag once its own open attempt returns.
            /// </summary>
            public void TerminateConnection() {
                terminated = true;
            }

            /// <summary>
            /// Signature of GetSqlConnectionThisThread, called with its out parameters bound to
            /// this connector's fields so the caller can read them after the wait.
            /// </summary>
            public delegate void GetSqlConnectionDelegate(out SqlConnection sqlconnection, Database db, out string errormsg, int threadid);
        }

    }
}
