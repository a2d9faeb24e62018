/*
 * Opens the main SQL Server connection at startup and keeps a record of times the server stopped
 * responding. Init builds an MsSqlHandler from the INI and misc settings that the properties below
 * expose. It connects to the production database and, when one is defined, to a stat database, and
 * it closes the application if the main connection fails. Not-responding reports are queued under
 * a lock on errorqueue. When a request ends with the connection open, the queue is copied, cleared
 * and written on a pool thread as one SQL batch into the modules and messages tables. Closing the
 * application disposes TData and all SQLite handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Text;
using System.Threading;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Ini;
using Brivevan.Cs.App.Zydesk.Ini.Components;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.App.Zydesk.Misc.Component;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Components
{
    public class cMsSqlHandler : BackendComponent<MsSqlHandler>, IConfig
    {
        private const string logId = "MsSqlHandler";

        //Fra INI filen
        private IniData mData;
        private MiscData misc;

        /// <summary>
        /// Server string for the connection. With a tunnel it is the tunneled address plus an
        /// optional port after a comma, SQL Server's host,port form: "dbhost" and "14330" give
        /// "dbhost,14330", and an empty port gives "dbhost". Without a tunnel it is DB_Server from
        /// the INI, unchanged.
        /// </summary>
        public DataSource DataSource
        {
            get
            {
                if (misc.UsingTunnel)
                {
                    var val = misc.Tunneled_DBAdr;
                    if (!String.IsNullOrEmpty(misc.Tunneled_DBPort))
                    {
                        val += ',' + misc.Tunneled_DBPort;
                    }
                    return new DataSource(val);
                }
                else
                    return new DataSource(mData.DB_Server);
            }
        }

        public UserID UserId
        {
            get
            {
                return new UserID(mData.DB_UserID);
            }
        }

        public Password Password
        {
            get
            {
                return new Password(mData.DB_Password);
            }
        }

        public InitialCatalog InitialCatalog
        {
            get
            {
                return new InitialCatalog(mData.DB_Catalog);
            }
        }

        /// <summary>
        /// Written as the first line of every batch HandleErrorQueue builds; being a SQL comment,
        /// it labels the batch without changing what it does.
        /// </summary>
        private const string handlerrorqueueidentifier = "/*** HandleErrorQueue ***/";
        /// <summary>
        /// Both keep "not resolved" if no IPv4 address is found or the user source never reports a
        /// login; both go into every not-responding message.
        /// </summary>
        private string clientdisplayname = "not resolved";
        private string clientip = "not resolved";
        /// <summary>
        /// Filled by MsSqlHandler_ServerNotResponding and drained by MsSqlHandler_RequestEnded;
        /// both touch it only while holding ZyLock.Lock on the queue itself.
        /// </summary>
        private Queue<ServerNotRespondingData> errorqueue = new Queue<ServerNotRespondingData>();

        /// <summary>
        /// Declares the components whose data Init fetches with GetArgument: the INI settings, the
        /// misc settings (tunnel and language proxy) and the controller.
        /// </summary>
        public cMsSqlHandler()
        {
            RequirePreComponent<IniData, cIniData>();
            RequirePreComponent<MiscData, cMiscData>();
            RequirePreComponent<Controller.Controller, Controller.Components.cController>();
        }

        /// <summary>
        /// One queued not-responding report; its fields are fixed at creation, so the timestamp is
        /// the moment of the report, not of the later write.
        /// </summary>
        struct ServerNotRespondingData
        {
            public readonly DateTime TimeStamp;
            public readonly string ShortDesc;
            public readonly string Message;

            public ServerNotRespondingData(string shortdesc, string message)
            {
                this.ShortDesc = shortdesc;
                // New lines become a backslash and both quote kinds are removed, because
                // HandleErrorQueue places this text inside a single-quoted SQL literal; e.g. "it's
                // down" becomes "its down".
                this.Message = message.Replace(Environment.NewLine, "\\")
                    .Replace("'", "")
                    .Replace("\"", "");
                this.TimeStamp = DateTime.Now;
            }
        }

        /// <summary>
        /// Order matters. The client IP and language texts come first. An aborted controller leaves
        /// data null with no handlers attached. The Error handler is attached before the connection
        /// attempt, and the SQLite error and ApplicationRun handlers are attached only after a
        /// successful main connection.
        /// </summary>
        protected override void Init(out MsSqlHandler data)
        {
            // Takes the first IPv4 (InterNetwork) address in this machine's own DNS entry for the
            // not-responding messages; a host without one keeps "not resolved".
            IPAddress[] addrlist = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            foreach (IPAddress addr in addrlist)
            {
                if (addr.AddressFamily.ToString() == "InterNetwork")
                {
                    this.clientip = addr.ToString();
                    break;
                }
            }

            /*** make mSqlHandler from the INI file ***/

            //Fra Miscdata
            misc = GetArgument<MiscData>();
            // Registers fallback texts for the language ids used by the failure dialogs below.
            misc.LangProxy.Register(LanguageIdentifiers.warning, "Error");
            misc.LangProxy.Register(LanguageIdentifiers.startup_warning_cannot_connect_to_database_invalid_login_contact_your_administrator, "Cannot connect to database: Invalid login. Please contact your administrator");
            misc.LangProxy.Register(LanguageIdentifiers.startup_error_could_not_log_in_could_not_identify_user_closing, "Server could not be reached, closing ZyDesk");


            Controller.Controller controller = GetArgument<Controller.Controller>();

            if (controller.InitAborted)
            {
                data = null;
                return;
            }

            /*** events ***/
            controller.BeforeApplicationRun += new EventHandler(controller_BeforeApplicationRun);
            controller.ApplicationClose += new EventHandler(controller_ApplicationClose);
            // The logged-in user's display name is only known once the ZUserSource loader
            // finishes, so cMsSqlHandler_Initialized fills it in later.
            controller.GetLoader<ZUserSource>().Initialized += new ComponentEventHandler<ZUserSource>(cMsSqlHandler_Initialized);

            /*** konfigurering ***/
            mData = GetArgument<IniData>();
            // Passes this component, whose DataSource, UserId, Password and InitialCatalog
            // properties carry the INI and tunnel settings.
            data = new MsSqlHandler(this);

            data.ReadStatDBSettingsFromProdDB();

            /*** connect to database ***/
            if (misc.Tunneled_StatDBAdr != "")
            {
                // Runs after ReadStatDBSettingsFromProdDB, so a tunneled stat address and port are
                // applied on top of what was read; an empty tunneled address skips this step.
                data.UpdateStatDataSource(misc.Tunneled_StatDBAdr, misc.Tunneled_StatDBPort);
            }
            data.InitDBVersions();
            // Hooked before Connect so that errors raised while connecting are already logged.
            data.Error += new SqlErrorEventHandler(sqlhandler_Error);

            
            var errormsg = "";
            var statuscode = data.Connect(out errormsg);
            // The stat database is tried only once the main connection is open.
            if (data.IsOpen)
            {
                if (data.StatDBDefined())
                {

                    // This overwrites statuscode, but the failure branch below reads it only when
                    // IsOpen is false; in that case this line never ran and statuscode still holds
                    // Connect's result.
                    statuscode = data.ConnectStat(out errormsg);
                    if (data.IsStatOpen)
                        Log.LogOkLowLevel(logId, String.Format("MsSqlHandler connected to StatDB"));
                    else
                    {
                        var caption = misc.LangProxy.EntryString(LanguageIdentifiers.warning, "Warning");
                        var sWarnings = misc.LangProxy.EntryString(LanguageIdentifiers.startup_warning_cannot_connect_to_stat_database, "Cannot connect to Stat database.");
                        var UsingProdDBMessage = misc.LangProxy.EntryString(LanguageIdentifiers.startup_warning_using_prod_database_for_call_history, "Using Prod database for Call History.");


                        // A failed stat connection is only a warning: startup continues, and the
                        // message tells the user that the production database is used for call
                        // history.
                        MdiMessageBox.Show(string.Format("{0}\n\n{1}", sWarnings, UsingProdDBMessage), caption);
                        Log.LogErrorMiddleLevel(logId, String.Format("MsSqlHandler NOT connected to StatDB"));
                    }

                }
                else
                {
                    Log.LogOkLowLevel(logId, $"MsSqlHandler. StatDB - Database connection string is not defined or database does not exist");
                }
            }


            if (data.IsOpen)
                Log.LogOkLowLevel(logId, String.Format("MsSqlHandler connected to {0}, {1}", DataSource.Value, InitialCatalog.Value));
            else
            {

                var caption = misc.LangProxy.EntryString(LanguageIdentifiers.warning, "Error");                
                string txt = "";

                // WrongCredentials gets the invalid-login text; any other status gets the
                // server-not-reached text.
                if(statuscode == MsSqlHandler.ErrorMessage.WrongCredentials)
                {
                    txt = misc.LangProxy.EntryString(LanguageIdentifiers.startup_warning_cannot_connect_to_database_invalid_login_contact_your_administrator, "Cannot connect to database: Invalid login. Please contact your administrator");
                }
                else
                {
                    txt = misc.LangProxy.EntryString(LanguageIdentifiers.startup_error_could_not_log_in_could_not_identify_user_closing, "Server could not be reached, closing ZyDesk");
                }


                MdiMessageBox.Show(String.Format("{0}\n({1}, {2})\n{3}", txt, DataSource.Value, InitialCatalog.Value, errormsg), caption);
                Log.LogErrorTopLevel(logId, $"{txt} ({errormsg})");
                // kill programmet
                controller.CloseApplication(true);
                // Returns right after asking the controller to close, so the SQLite error handler
                // and the ApplicationRun handler are never attached.
                return;
            }

            /*** handle when server is not responding ***/
            SQLiteConnectionHandler.Error += new SqlErrorEventHandler(SQLiteConnectionHandler_Error);
            
            controller.ApplicationRun += Controller_ApplicationRun;
        }

        private void Controller_ApplicationRun(object sender, EventArgs e)
        {
            TData.Started = true;
        }

        private void cMsSqlHandler_Initialized(Object sender, ComponentEventArgs<ZUserSource> e)
        {
            // Replaces "not resolved" with the logged-in user's display name for later messages;
            // reports already queued keep the old text.
            clientdisplayname = e.Data.LoggedIn.DisplayName;
        }

        void controller_BeforeApplicationRun(object sender, EventArgs e)
        {
            // These handlers subscribe to MsSqlHandler's static events here rather than in Init,
            // so not-responding reports and queue flushes are handled only from this point on.
            MsSqlHandler.ServerNotResponding += new EventHandler<MsSqlHandler.ServerNotRespondingEventArgs>(MsSqlHandler_ServerNotResponding);
            MsSqlHandler.RequestEnded += MsSqlHandler_RequestEnded;
        }

        void SQLiteConnectionHandler_Error(object sender, SqlErrorEventArgs e)
        {
            Log.LogExceptionLowLevel("SQLiteHandler", "SQLite error: " + e.Message, e.Exception);
        }

        void MsSqlHandler_RequestEnded(object sender, EventArgs e)
        {
            try
            {
                // Flushes only while the connection is open, so queued reports wait until the
                // server answers again.
                if (TData.State == ConnectionState.Open)
                {
                    using (ZyLock.Lock(errorqueue, "-"))
                    {
                        if (errorqueue.Count > 0)
                        {
                            // ToArray takes a snapshot and Clear empties the queue inside the same
                            // lock, so no report is written twice or slips in between the two
                            // calls; the write runs on a pool thread, so this handler does not
                            // wait for it.
                            ThreadPool.QueueUserWorkItem(new WaitCallback(HandleErrorQueue), errorqueue.ToArray());
                            //Clean queue
                            errorqueue.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "MsSqlHandler_RequestEnded error: ", ex);
            }
        }

        /// <summary>
        /// Builds one T-SQL batch for every report in the snapshot. It finds or creates the modules
        /// row for ZyDesk at the current assembly version, looks up the FAIL error level, and
        /// inserts one messages row per report; e.g. three reports give three SET/INSERT blocks
        /// inside one BEGIN…END.
        /// </summary>
        void HandleErrorQueue(Object state)
        {
            try
            {
                // State of any other type gives null, and nothing is sent.
                ServerNotRespondingData[] errors = state as ServerNotRespondingData[];
                if (errors != null)
                {
                    StringBuilder cmdText = new StringBuilder();
                    var assemblyVersion = About.AssemblyVersion;
                    var assemblyProduct = "ZyDesk";
                    cmdText.AppendLine(handlerrorqueueidentifier);
                    cmdText.AppendLine("DECLARE @modulename VARCHAR(255)");
                    cmdText.AppendLine("DECLARE @moduleversion VARCHAR(50)");
                    cmdText.AppendLine();
                    cmdText.AppendFormat("SET @modulename = '{0}'", assemblyProduct); cmdText.AppendLine();
                    cmdText.AppendFormat("SET @moduleversion = '{0}'", assemblyVersion); cmdText.AppendLine();
                    cmdText.AppendLine();
                    cmdText.AppendLine("DECLARE @moduleid INT");
                    cmdText.AppendLine();
                    cmdText.AppendLine("SET @moduleid = (");
                    cmdText.AppendLine("  SELECT TOP(1) id FROM modules");
                    cmdText.AppendLine("  WHERE ");
                    cmdText.AppendLine("    modulename = @modulename AND ");
                    cmdText.AppendLine("    moduleversion = @moduleversion");
                    cmdText.AppendLine(")");
                    cmdText.AppendLine("IF @moduleid IS NULL OR @moduleid = 0");
                    cmdText.AppendLine("BEGIN");
                    cmdText.AppendLine("  INSERT INTO modules (modulename, moduleversion)");
                    cmdText.AppendLine("    VALUES (@modulename, @moduleversion)");
                    // @@IDENTITY holds the last identity value created in this session, here the
                    // id of the new modules row.
                    cmdText.AppendLine("  SET @moduleid = @@IDENTITY");
                    cmdText.AppendLine("END");
                    cmdText.AppendLine();
                    cmdText.AppendLine("DECLARE @errorlevel INT");
                    cmdText.AppendLine("SET @errorlevel = (");
                    cmdText.AppendLine("  SELECT TOP(1) id FROM errorlevels");
                    cmdText.AppendLine("  WHERE errorname = 'FAIL'");
                    cmdText.AppendLine(")");
                    cmdText.AppendLine();
                    // If no errorlevels row is named FAIL, @errorlevel is NULL, the test is not
                    // true and no messages are inserted, even though a new modules row may already
                    // have been added.
                    cmdText.AppendLine("IF @errorlevel > 0");
                    cmdText.AppendLine("BEGIN");
                    // @shortdesc holds up to 10 characters and @msg up to 255; "ZyDesk" is 6, and
                    // MsSqlHandler_ServerNotResponding keeps messages to at most 243.
                    cmdText.AppendLine("  DECLARE @shortdesc VARCHAR(10)");
                    cmdText.AppendLine("  DECLARE @msg VARCHAR(255)");
                    cmdText.AppendLine("  DECLARE @timestamp datetime");
                    cmdText.AppendLine("  DECLARE @expires INT");
                    foreach (ServerNotRespondingData error in errors)
                    {
                        cmdText.AppendLine();
                        cmdText.AppendFormat("  SET @shortdesc = '{0}'{1}", error.ShortDesc, Environment.NewLine);
                        cmdText.AppendFormat("  SET @msg = '{0}'{1}", error.Message, Environment.NewLine);
                        // Style 120 in CONVERT reads the yyyy-MM-dd HH:mm:ss text regardless of
                        // the server's language and date settings; the time is the client's local
                        // time.
                        cmdText.AppendFormat("  SET @timestamp = CONVERT(datetime, '{0}', 120){1}", error.TimeStamp.ToString("yyyy-MM-dd HH:mm:ss"), Environment.NewLine);
                        // De fail messages der kommer fra Zydesk er ikke tidsbestemte og skal derfor gemmes for evigt indtil de løses
                        cmdText.AppendFormat("  SET @expires = '{0}'{1}", 0, Environment.NewLine);
                        cmdText.AppendLine();
                        cmdText.AppendLine("  INSERT INTO messages (");
                        cmdText.AppendLine("  	moduleid, ");
                        cmdText.AppendLine("  	shortdescription,");
                        cmdText.AppendLine("  	message,");
                        cmdText.AppendLine("     timestamp,");
                        cmdText.AppendLine("  	expires,");
                        cmdText.AppendLine("  	errorlevel");
                        cmdText.AppendLine("  )");
                        cmdText.AppendLine("  VALUES (");
                        cmdText.AppendLine("  	@moduleid,");
                        cmdText.AppendLine("  	@shortdesc,");
                        cmdText.AppendLine("  	@msg,");
                        cmdText.AppendLine("  	@timestamp,");
                        cmdText.AppendLine("  	@expires,");
                        cmdText.AppendLine("  	@errorlevel");
                        cmdText.AppendLine("  )");
                        cmdText.AppendLine();

                    }

                    cmdText.AppendLine("END");

                    // The snapshot is not put back on the queue; if building or sending throws,
                    // the catch below only logs it.
                    TData.Request(new Statement(cmdText.ToString()));
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "HandleErrorQueue", ex);
            }
        }

        /// <summary>
        /// Turns a not-responding event into a queued report, which is written only when a later
        /// request ends with the connection open.
        /// </summary>
        void MsSqlHandler_ServerNotResponding(object sender, MsSqlHandler.ServerNotRespondingEventArgs e)
        {
            try
            {
                Log.LogErrorLowLevel(logId, "Server not responding, waiting...");
                string statement = e.SqlText;
                // Caps the text at 240 characters plus "...". With both names at "not resolved"
                // the prefix is 53 characters, so a longer statement is cut to 187 characters and
                // the message ends up 243 long.
                int maxLength = 240;
                StringBuilder message = new StringBuilder();
                message.AppendFormat("Database not responding ({0}/{1}): ", clientip, clientdisplayname);
                if (statement.Length > maxLength - message.Length)
                {
                    statement = statement.Substring(0, maxLength - message.Length) + "...";
                }
                message.Append(statement);
                // Only the enqueue happens under the lock; the message is fully built before the
                // lock is taken.
                using (ZyLock.Lock(errorqueue, "-"))
                {
                    errorqueue.Enqueue(new ServerNotRespondingData("ZyDesk", message.ToString()));
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "ServerNotResponding", ex);
            }
        }

        private void sqlhandler_Error(object sender, SqlErrorEventArgs e)
        {
            Log.LogExceptionLowLevel(logId, e.Message, e.Exception);
        }

        void controller_ApplicationClose(object sender, EventArgs e)
        {
            Log.LogOkTopLevel("CloseItem", "cMsSqlHandler.controller_ApplicationClose");
            // Disposes the main data handler and all SQLite handlers when the application closes.
            TData.Dispose();
            SQLiteConnectionHandler.DisposeAll();
        }
    }
}
