// Stand-in for Microsoft SQL Server: the thin binding to SQLite (libsqlite3, the Debian package
// that Mono's own Sqlite provider uses) on which the stand-in runs the translated statements.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace SqlServerStandIn {
    /// <summary>One result column: its name, its declared SQLite type and the raw cell values.</summary>
    public class SqliteResult {
        public string[] Names;
        public string[] DeclTypes;
        public List<object[]> Rows = new List<object[]>();
        public bool HasColumns { get { return Names != null && Names.Length > 0; } }
    }

    public class SqliteException : Exception {
        public SqliteException(string msg) : base(msg) { }
    }

    public sealed class SqliteDb : IDisposable {
        const string Lib = "sqlite3";
        [DllImport(Lib)] static extern int sqlite3_open_v2(byte[] filename, out IntPtr db, int flags, IntPtr vfs);
        [DllImport(Lib)] static extern int sqlite3_close_v2(IntPtr db);
        [DllImport(Lib)] static extern int sqlite3_busy_timeout(IntPtr db, int ms);
        [DllImport(Lib)] static extern int sqlite3_prepare_v2(IntPtr db, IntPtr sql, int nbyte, out IntPtr stmt, out IntPtr tail);
        [DllImport(Lib)] static extern int sqlite3_step(IntPtr stmt);
        [DllImport(Lib)] static extern int sqlite3_finalize(IntPtr stmt);
        [DllImport(Lib)] static extern int sqlite3_bind_parameter_count(IntPtr stmt);
        [DllImport(Lib)] static extern IntPtr sqlite3_bind_parameter_name(IntPtr stmt, int i);
        [DllImport(Lib)] static extern int sqlite3_bind_null(IntPtr stmt, int i);
        [DllImport(Lib)] static extern int sqlite3_bind_int64(IntPtr stmt, int i, long v);
        [DllImport(Lib)] static extern int sqlite3_bind_double(IntPtr stmt, int i, double v);
        [DllImport(Lib)] static extern int sqlite3_bind_text(IntPtr stmt, int i, byte[] v, int n, IntPtr destructor);
        [DllImport(Lib)] static extern int sqlite3_bind_blob(IntPtr stmt, int i, byte[] v, int n, IntPtr destructor);
        [DllImport(Lib)] static extern int sqlite3_column_count(IntPtr stmt);
        [DllImport(Lib)] static extern IntPtr sqlite3_column_name(IntPtr stmt, int i);
        [DllImport(Lib)] static extern IntPtr sqlite3_column_decltype(IntPtr stmt, int i);
        [DllImport(Lib)] static extern int sqlite3_column_type(IntPtr stmt, int i);
        [DllImport(Lib)] static extern long sqlite3_column_int64(IntPtr stmt, int i);
        [DllImport(Lib)] static extern double sqlite3_column_double(IntPtr stmt, int i);
        [DllImport(Lib)] static extern IntPtr sqlite3_column_text(IntPtr stmt, int i);
        [DllImport(Lib)] static extern IntPtr sqlite3_column_blob(IntPtr stmt, int i);
        [DllImport(Lib)] static extern int sqlite3_column_bytes(IntPtr stmt, int i);
        [DllImport(Lib)] static extern int sqlite3_changes(IntPtr db);
        [DllImport(Lib)] static extern long sqlite3_last_insert_rowid(IntPtr db);
        [DllImport(Lib)] static extern IntPtr sqlite3_errmsg(IntPtr db);

        static readonly IntPtr Transient = new IntPtr(-1);
        IntPtr db;

        public SqliteDb(string path) {
            // read/write, create, full mutex
            int rc = sqlite3_open_v2(Utf8Z(path), out db, 0x02 | 0x04 | 0x10000, IntPtr.Zero);
            if (rc != 0)
                throw new SqliteException("cannot open " + path);
            sqlite3_busy_timeout(db, 10000);
            Execute("PRAGMA journal_mode=WAL", null);
            // Foreign keys are switched off, so references between tables are not checked here,
            // unlike SQL Server, which by default rejects a row that breaks a foreign key
            // constraint.
            Execute("PRAGMA foreign_keys=OFF", null);
        }

        public int Changes { get { return sqlite3_changes(db); } }
        public long LastInsertRowId { get { return sqlite3_last_insert_rowid(db); } }

        /// <summary>Runs every statement of the text; the last one that returns columns is returned.</summary>
        public SqliteResult Execute(string sql, Func<string, object> parameter) {
            SqliteResult last = new SqliteResult();
            byte[] bytes = Utf8Z(sql);
            GCHandle h = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try {
                IntPtr start = h.AddrOfPinnedObject();
                IntPtr end = start + bytes.Length - 1;
                IntPtr p = start;
                while (p.ToInt64() < end.ToInt64()) {
                    IntPtr stmt, tail;
                    if (sqlite3_prepare_v2(db, p, (int)(end.ToInt64() - p.ToInt64()), out stmt, out tail) != 0)
                        throw new SqliteException(Error());
                    p = tail;
                    if (stmt == IntPtr.Zero)
                        continue;
                    try {
                        SqliteResult r = Run(stmt, parameter);
                        // Only the last statement that yields columns is kept, so earlier result
                        // sets of a batch are dropped, unlike SQL Server, which hands back each
                        // result set of a batch in turn.
                        if (r.HasColumns || !last.HasColumns)
                            last = r;
                    }
                    finally {
                        sqlite3_finalize(stmt);
                    }
                }
            }
            finally {
                h.Free();
            }
            return last;
        }

        SqliteResult Run(IntPtr stmt, Func<string, object> parameter) {
            int n = sqlite3_bind_parameter_count(stmt);
            for (int i = 1; i <= n; i++) {
                string name = Str(sqlite3_bind_parameter_name(stmt, i));
                Bind(stmt, i, parameter == null || name == null ? null : parameter(name));
            }
            SqliteResult r = new SqliteResult();
            int cols = sqlite3_column_count(stmt);
            r.Names = new string[cols];
            r.DeclTypes = new string[cols];
            for (int i = 0; i < cols; i++) {
                r.Names[i] = Str(sqlite3_column_name(stmt, i));
                r.DeclTypes[i] = Str(sqlite3_column_decltype(stmt, i));
            }
            while (true) {
                int rc = sqlite3_step(stmt);
                if (rc == 101)          // SQLITE_DONE
                    break;
                if (rc != 100)          // SQLITE_ROW
                    throw new SqliteException(Error());
                object[] row = new object[cols];
                for (int i = 0; i < cols; i++)
                    row[i] = Column(stmt, i);
                r.Rows.Add(row);
            }
            return r;
        }

        static void Bind(IntPtr stmt, int i, object v) {
            if (v == null || v is DBNull) { sqlite3_bind_null(stmt, i); return; }
            if (v is bool) { sqlite3_bind_int64(stmt, i, (bool)v ? 1 : 0); return; }
            if (v is byte[]) { byte[] b = (byte[])v; sqlite3_bind_blob(stmt, i, b, b.Length, Transient); return; }
            if (v is double || v is float) { sqlite3_bind_double(stmt, i, Convert.ToDouble(v)); return; }
            // A decimal with a fractional part is bound as a double and can lose digits, unlike a
            // SQL Server decimal parameter, which keeps its exact value within its precision.
            if (v is decimal) {
                decimal d = (decimal)v;
                if (d == decimal.Truncate(d) && Math.Abs(d) < long.MaxValue) sqlite3_bind_int64(stmt, i, (long)d);
                else sqlite3_bind_double(stmt, i, (double)d);
                return;
            }
            if (v is DateTime) v = Values.FormatDate((DateTime)v);
            if (v is IConvertible && !(v is string) && !(v is char)) { sqlite3_bind_int64(stmt, i, Convert.ToInt64(v)); return; }
            byte[] t = Encoding.UTF8.GetBytes(v.ToString());
            sqlite3_bind_text(stmt, i, t, t.Length, Transient);
        }

        static object Column(IntPtr stmt, int i) {
            switch (sqlite3_column_type(stmt, i)) {
                case 1: return sqlite3_column_int64(stmt, i);
                case 2: return sqlite3_column_double(stmt, i);
                case 3: {
                    IntPtr p = sqlite3_column_text(stmt, i);
                    int n = sqlite3_column_bytes(stmt, i);
                    byte[] b = new byte[n];
                    Marshal.Copy(p, b, 0, n);
                    return Encoding.UTF8.GetString(b);
                }
                case 4: {
                    IntPtr p = sqlite3_column_blob(stmt, i);
                    int n = sqlite3_column_bytes(stmt, i);
                    byte[] b = new byte[n];
                    if (n > 0) Marshal.Copy(p, b, 0, n);
                    return b;
                }
                default: return null;
            }
        }

        string Error() { return Str(sqlite3_errmsg(db)); }

        static byte[] Utf8Z(string s) {
            byte[] b = Encoding.UTF8.GetBytes(s);
            Array.Resize(ref b, b.Length + 1);
            return b;
        }

        static string Str(IntPtr p) {
            if (p == IntPtr.Zero) return null;
            int n = 0;
            while (Marshal.ReadByte(p, n) != 0) n++;
            byte[] b = new byte[n];
            Marshal.Copy(p, b, 0, n);
            return Encoding.UTF8.GetString(b);
        }

        public void Dispose() {
            if (db != IntPtr.Zero) sqlite3_close_v2(db);
            db = IntPtr.Zero;
        }
    }
}
