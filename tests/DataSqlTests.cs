/*
 * Checks the SQLite connection handler on a new database file for each test. The file is created
 * by NewStore and deleted in Dispose. The tests cover three things: a request of several
 * statements, rollback together with the static Error event on failure, and background requests
 * that run in the order they were submitted.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using Brivevan.Cs.Lib.Data.Sql;
using Xunit;

namespace Zydesk.Tests
{
    public class DataSqlTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets its own
        /// GUID-named file.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "zymisc" + Guid.NewGuid().ToString("N") + ".db");
        private SQLiteConnectionHandler handler;

        public void Dispose()
        {
            handler?.Dispose();
            File.Delete(file);
        }

        private SQLiteConnectionHandler NewStore()
        {
            handler = SQLiteConnectionHandler.FromStringBuilder(new SQLiteConnectionStringBuilder("Data Source=" + file), true);
            // misc_key is the primary key, so the statements below delete a key before inserting
            // it again.
            handler.Request(new Statement("CREATE TABLE IF NOT EXISTS [misc] ([misc_key] [varchar](256) NOT NULL, [misc_value] [varchar](256) NOT NULL, CONSTRAINT PK_misc_key PRIMARY KEY ([misc_key] ASC));"));
            return handler;
        }

        private static List<string> Values(SQLiteConnectionHandler h) =>
            h.Request(new Statement("SELECT misc_value FROM misc ORDER BY misc_key;"), r => r.GetString(0));

        [Fact]
        public void SQLiteStoreWritesAndReadsRows()
        {
            SQLiteConnectionHandler store = NewStore();
            Assert.True(store.IsOpen);
            // The table is empty here, so the DELETE removes nothing and the INSERT adds one row;
            // 1 is the expected result.
            Assert.Equal(1, store.Request(new Statement("DELETE FROM misc WHERE misc_key = 'a';\nINSERT INTO misc (misc_key, misc_value) VALUES ('a', 'it''s');")));
            store.Request(new Statement("DELETE FROM misc WHERE misc_key = 'a';\nINSERT INTO misc (misc_key, misc_value) VALUES ('a', 'two');"));
            Assert.Equal(new[] { "two" }, Values(store).ToArray());
        }

        [Fact]
        public void FailedStatementRollsBackAndRaisesError()
        {
            SQLiteConnectionHandler store = NewStore();
            store.Request(new Statement("INSERT INTO misc (misc_key, misc_value) VALUES ('a', 'kept');"));
            SqlErrorEventArgs error = null;
            SqlErrorEventHandler onError = (s, e) => error = e;
            // Error is static, so the handler is removed in finally to keep it from seeing
            // failures raised by other tests.
            SQLiteConnectionHandler.Error += onError;
            try
            {
                // The DELETE succeeds and the INSERT into a missing table fails. The request
                // returns 0, the error message contains the statement text, and the "kept" row
                // shows that the DELETE was rolled back.
                int rows = store.Request(new Statement("DELETE FROM misc;\nINSERT INTO nosuch VALUES (1);"));
                Assert.Equal(0, rows);
            }
            finally
            {
                SQLiteConnectionHandler.Error -= onError;
            }
            Assert.NotNull(error);
            Assert.Contains("DELETE FROM misc", error.Message);
            Assert.Equal(new[] { "kept" }, Values(store).ToArray());
        }

        [Fact]
        public void QueuedStatementsRunInBackgroundInOrder()
        {
            SQLiteConnectionHandler store = NewStore();
            var done = new CountdownEvent(2);
            // Each background request raises AsyncRequestHandled once; the UPDATE finds its row
            // only if the INSERT ran first, so the value "2" confirms the order.
            store.AsyncRequestHandled += (s, e) => done.Signal();
            store.BeginRequest(new Statement("INSERT INTO misc (misc_key, misc_value) VALUES ('a', '1');"), false);
            store.BeginRequest(new Statement("UPDATE misc SET misc_value = '2' WHERE misc_key = 'a';"));
            Assert.True(done.Wait(5000));
            Assert.Equal(new[] { "2" }, Values(store).ToArray());
        }
    }
}
