/*
 * Keeps one shared SQLite connection per connection string in a static registry, created on first
 * request by FromStringBuilder under a lock on that registry. Each handler opens its connection in
 * its constructor and runs commands either directly through Request or by queuing them with
 * BeginRequest, after which a one-shot timer drains the queue by calling Request for each
 * statement. A one-slot semaphore lets only one Request run at a time per handler, whether it
 * comes from callers or from the timer thread. Exceptions from commands are caught and passed to
 * the static Error event, so callers get 0 or a possibly empty list instead. DisposeAll closes
 * every registered connection and empties the registry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using System.Threading;
using System.Timers;

namespace Brivevan.Cs.Lib.Data.Sql
{
    public class SQLiteConnectionHandler : IDisposable
    {

        #region Constants
        const string logId = "SQLiteConnectionHandler";
        #endregion

        #region Variables
        /// <summary>
        /// Shared by all callers; FromStringBuilder reads and adds entries only while holding
        /// ZyLock on this dictionary.
        /// </summary>
        static Dictionary<string, SQLiteConnectionHandler> handlers = new Dictionary<string, SQLiteConnectionHandler>();
        /// <summary>
        /// Read only when a handler is created, so changing it does not affect handlers already in
        /// the registry.
        /// </summary>
        static bool runinmemory = false;

        /// <summary>
        /// Created with one slot, so a second Request on the same handler blocks until the first
        /// releases it.
        /// </summary>
        Semaphore waithandler;
        SQLiteConnectionStringBuilder sqLiteConnectionStringBuilder;
        SQLiteConnection sqLiteConnection;
        System.Timers.Timer asynctimer;
        Queue<Statement> asyncqueue;
        #endregion

        #region Events
        /// <summary>
        /// Static, so one subscription receives errors from every handler; the handler that failed
        /// is passed as sender.
        /// </summary>
        public static event SqlErrorEventHandler Error;
        #endregion

        #region Properties
        public static bool RunInMemory { get { return runinmemory; } set { runinmemory = value; } }
        #endregion

        #region Constructors
        public static SQLiteConnectionHandler FromStringBuilder(SQLiteConnectionStringBuilder sb)
        {
            return FromStringBuilder(sb, false);
        }
        public static SQLiteConnectionHandler FromStringBuilder(SQLiteConnectionStringBuilder sb, bool forcefromdisc)
        {
            using (ZyLock.Lock(handlers, logId))
            {
                // The key is the caller's string even when in-memory mode swaps the builder; disk
                // requests made in in-memory mode get a key of their own.
                string key = (runinmemory && forcefromdisc ? "disk:" : "") + sb.ToString();
                if (!handlers.ContainsKey(key))
                {
                    // Example: with in-memory mode on and sb "Data Source=a.db", a call without
                    // forcefromdisc is stored under "Data Source=a.db" but connects to ":memory:".
                    // With forcefromdisc it is stored under "disk:Data Source=a.db" and opens the
                    // file.
                    if (runinmemory)
                    {
                        if (!forcefromdisc)
                        {
                            sb = new SQLiteConnectionStringBuilder("Data source=:memory:");
                        }
                    }
                    handlers.Add(key, new SQLiteConnectionHandler(sb));
                }
                return handlers[key];
            }
        }
        /// <summary>
        /// If one handler fails to dispose, the error is logged and the loop continues; the
        /// registry is then cleared, so later calls create new handlers.
        /// </summary>
        public static void DisposeAll()
        {
            foreach (SQLiteConnectionHandler handler in handlers.Values)
            {
                try
                {
                    handler.Dispose();
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(logId, "DisposeAll error: ", ex);
                }
            }
            handlers.Clear();
        }
        public SQLiteConnection SQLiteConnection { get { return sqLiteConnection; } }
        #endregion

        #region Properties
        public bool IsOpen { get { return sqLiteConnection != null && sqLiteConnection.State == System.Data.ConnectionState.Open; } }
        #endregion

        #region Events
        public event EventHandler AsyncRequestHandled;
        #endregion

        #region Properties
        public int QueueCount { get { return asyncqueue.Count; } }
        /// <summary>
        /// Milliseconds between BeginRequest starting the timer and the queue being drained;
        /// defaults to 100.
        /// </summary>
        public double AsyncInterval { get { return asynctimer.Interval; } set { asynctimer.Interval = value; } }
        #endregion

        #region Constructors
        /// <summary>
        /// Open runs first, and if it fails the error only goes to the Error event. The handler is
        /// still built and registered with IsOpen false, and later Requests report "Connection is
        /// not open".
        /// </summary>
        private SQLiteConnectionHandler(SQLiteConnectionStringBuilder connSB)
        {
            sqLiteConnectionStringBuilder = connSB;
            Open();
            asyncqueue = new Queue<Statement>();
            asynctimer = new System.Timers.Timer();
            // The timer fires once per Start; BeginRequest restarts it only while it is stopped,
            // so one firing drains everything queued before it.
            asynctimer.AutoReset = false;
            asynctimer.Elapsed += WorkerWrapper.PrepareTimerElapsed(asynctimer_Elapsed).Invoke;
            asynctimer.Interval = 100;
            waithandler = new Semaphore(1, 1);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Replaces the connection object only when there is none or it is not open.
        /// </summary>
        private void Open()
        {
            if (!IsOpen)
            {
                try
                {
                    sqLiteConnection = new SQLiteConnection(sqLiteConnectionStringBuilder.ToString());
                    sqLiteConnection.Open();
                }
                catch (Exception ex)
                {
                    OnError(new SqlErrorEventArgs(0, "Could not open SQLiteConnection", ex));
                }
            }
        }

        public void Dispose()
        {
            sqLiteConnection.Close();
            sqLiteConnection.Dispose();
        }
        /// <summary>
        /// Makes sure the request is performed by a background worker for Async access. Is non blocking
        /// </summary>
        public void BeginRequest(Statement sql)
        {
            BeginRequest(sql, true);
        }
        /// <summary>
        /// Passing false only enqueues; the statement then runs when a later BeginRequest starts
        /// the timer. For example, ten calls with false followed by one with true run all eleven in
        /// a single drain.
        /// </summary>
        public void BeginRequest(Statement sql, bool starttimer)
        {
            lock (asyncqueue)
            {
                asyncqueue.Enqueue(sql);
                if (!asynctimer.Enabled & starttimer)
                {
                    asynctimer.Start();
                }
            }
        }
        private void asynctimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Count is checked without the lock and checked again under it before Dequeue, so the
            // loop ends cleanly if the queue empties in between. Statements added during a drain
            // run in the same loop.
            while (asyncqueue.Count > 0)
            {
                try
                {
                    Statement next;
                    lock (asyncqueue)
                    {
                        if (asyncqueue.Count == 0) break;
                        next = asyncqueue.Dequeue();
                    }
                    // Request reports its own failures, so this catch covers any other exception,
                    // such as one from an AsyncRequestHandled subscriber. The loop then moves on
                    // to the next statement.
                    Request(next);
                    OnAsyncRequestHandled(new EventArgs());
                }
                catch (Exception ex)
                {
                    OnError(new SqlErrorEventArgs(0, "Could not perform task", ex));
                }
            }
        }
        /// <summary>
        /// Performs a no return value request on the server
        /// </summary>
        public int Request(Statement sql)
        {
            return Request(new SQLiteCommand(sql.Value));
        }
        /// <summary>
        /// Performs a no return value request on the server
        /// </summary>
        /// <returns>How many rows were affected</returns>
        public int Request(SQLiteCommand sqlCommand)
        {
            waithandler.WaitOne();
            int row = 0;
            try
            {
                if (IsOpen)
                {
                    using (ZyLock.Lock(sqLiteConnection, "-"))
                    {
                        // Each non-query runs in its own transaction. It is committed on success;
                        // on failure it is rolled back and the exception is rethrown to the outer
                        // handlers below.
                        using (SQLiteTransaction trans = sqLiteConnection.BeginTransaction())
                        {
                            try
                            {
                                sqlCommand.Connection = sqLiteConnection;
                                row = sqlCommand.ExecuteNonQuery();
                                trans.Commit();
                            }
                            catch (SQLiteException ex)
                            {
                                trans.Rollback();
                                throw ex;
                            }
                            catch (Exception ex)
                            {
                                trans.Rollback();
                                throw ex;
                            }
                        }
                    }
                }
                else
                {
                    OnError(new SqlErrorEventArgs(0, "Connection is not open"));
                }
            }
            catch (SQLiteException ex)
            {
                // The message keeps only the text before the first ';' plus the entries in
                // ex.Data. For "INSERT ...; UPDATE ..." only the INSERT part appears. Split always
                // returns at least one element.
                string[] s = sqlCommand.CommandText.Split(';');
                StringBuilder sb = new StringBuilder();
                sb.AppendLine();
                if (s.Length > 0) sb.AppendLine(s[0]);
                foreach (var k in ex.Data.Keys)
                {
                    sb.AppendLine(string.Format("{0} : {1}", k, ex.Data[k]));
                }
                OnError(new SqlErrorEventArgs(0, string.Format("Error requesting the database:{0}", sb.ToString()), ex));
            }
            catch (Exception ex)
            {
                OnError(new SqlErrorEventArgs(0, "Could not perform request", ex));
            }
            // Reached on every path because all exceptions are caught above; the return value is 0
            // when the connection was closed or the command failed.
            waithandler.Release();
            return row;
        }

        public List<T> Request<T>(Statement sql, LDataParser<T> parser)
        {
            return new List<T>(Request(new SQLiteCommand(sql.Value), parser));
        }
        public List<T> Request<T>(SQLiteCommand sqlCommand, LDataParser<T> parser)
        {
            waithandler.WaitOne();
            List<T> list = new List<T>();
            try
            {
                bool notopen = false;
                if (IsOpen)
                {
                    using (ZyLock.Lock(sqLiteConnection, "-"))
                    {
                        // IsOpen is checked again after taking the connection lock. The error is
                        // raised only after the lock is released, through the notopen flag.
                        if (IsOpen)
                        {
                            sqlCommand.Connection = sqLiteConnection;
                            using (SQLiteDataReader r = sqlCommand.ExecuteReader())
                            {
                                while (r.Read()) list.Add(parser(r));
                            }
                        }
                        else
                        {
                            notopen = true;
                        }
                    }
                }
                if (notopen)
                    OnError(new SqlErrorEventArgs(0, "Connection is not open"));
            }
            catch (SQLiteException ex)
            {
                string[] s = sqlCommand.CommandText.Split(';');
                StringBuilder sb = new StringBuilder();
                sb.AppendLine();
                if (s.Length > 0) sb.AppendLine(s[0]);
                foreach (var k in ex.Data.Keys)
                {
                    sb.AppendLine(string.Format("{0} : {1}", k, ex.Data[k]));
                }
                OnError(new SqlErrorEventArgs(0, string.Format("Error requesting the database:{0}", sb.ToString()), ex));
            }
            catch (Exception ex)
            {
                OnError(new SqlErrorEventArgs(0, "Could not perform request", ex));
            }
            waithandler.Release();
            return list;
        }
        void OnError(SqlErrorEventArgs e)
        {
            // Raised synchronously on the calling thread, which is the timer thread for queued
            // statements.
            if (Error != null) Error(this, e);
        }
        void OnAsyncRequestHandled(EventArgs e)
        {
            if (AsyncRequestHandled != null) AsyncRequestHandled(this, e);
        }
        #endregion
    }
}
