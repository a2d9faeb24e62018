// Stand-in for Microsoft SQL Server: one client session. It runs T-SQL batches, stored
// procedures and functions (kept as text in the table __standin_modules of each database) by
// interpreting the control flow and variables itself and handing each statement, rewritten for
// SQLite, to the database file of the session's catalog.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace SqlServerStandIn {
    public class Column { public string Name; public SqlType Type; public int Scale; }

    /// <summary>Receives what a batch produces, in order.</summary>
    public interface ISink {
        void Result(Column[] cols, List<object[]> rows, bool inProc);
        void Done(int count, bool inProc);
        void ProcEnd(int status);
    }

    public class Var { public string Type; public object Value; public string Table; }

    public class Arg { public string Name; public object Value; public bool Output; public bool IsDefault; public Action<object> SetBack; public SqlType? Type; public int Scale; }

    class Scope {
        public Dictionary<string, Var> Vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        public List<string> Tables = new List<string>();
        public bool InProc, Returned, Break, Continue;
        public object ReturnValue;
    }

    class Param { public string Name, Type; public List<Token> Default; public bool Output; }

    class Module {
        public string Name, Kind;
        public List<Param> Params = new List<Param>();
        public List<Token> Body;
        public bool TableValued;
    }

    public class Session : IDisposable {
        static int moduleVersion;
        static readonly object moduleLock = new object();

        readonly string dbdir;
        SqliteDb db;
        public string DbName { get; private set; }
        string loginDb;
        ISink sink;
        int rowcount, trancount, tvCounter;
        long? identity;
        bool nocount;
        Dictionary<string, Module> modules;
        int loadedVersion = -1;

        public Session(string dbdir) { this.dbdir = dbdir; }

        public static string DbPath(string dbdir, string name) {
            foreach (string f in Directory.GetFiles(dbdir, "*.db"))
                if (string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase))
                    return f;
            return null;
        }

        /// <summary>Opens the catalog; false when no such database exists.</summary>
        public bool Open(string name, bool create = false) {
            string path = DbPath(dbdir, name);
            if (path == null) {
                if (!create) return false;
                path = Path.Combine(dbdir, name + ".db");
            }
            db?.Dispose();
            db = new SqliteDb(path);
            DbName = Path.GetFileNameWithoutExtension(path);
            if (loginDb == null) loginDb = DbName;
            db.Execute("CREATE TABLE IF NOT EXISTS __standin_modules (name TEXT PRIMARY KEY COLLATE NOCASE, kind TEXT, definition TEXT)", null);
            loadedVersion = -1;
            trancount = 0;
            return true;
        }

        /// <summary>The connection-reset flag of a pooled connection: temp tables and open transactions go, and the login's database is current again.</summary>
        public void Reset() {
            Open(loginDb);
            nocount = false;
        }

        public void Dispose() { db?.Dispose(); db = null; }

        // ------------------------------------------------------------------ entry points

        public void RunBatch(string sql, ISink sink) {
            this.sink = sink;
            Scope sc = new Scope();
            try {
                RunText(sql, sc);
            }
            catch {
                // On an error the batch's open transaction is rolled back and the count reset; SQL
                // Server leaves the transaction open after most statement errors unless XACT_ABORT
                // is on, and SET XACT_ABORT has no effect here.
                AbortTransaction();
                throw;
            }
            finally {
                DropTables(sc);
            }
        }

        /// <summary>An RPC request: a stored procedure by name, or sp_executesql. Returns the status.</summary>
        public int RunRpc(string proc, List<Arg> args, ISink sink) {
            this.sink = sink;
            try {
                return Call(proc, args, true);
            }
            catch {
                AbortTransaction();
                throw;
            }
        }

        void AbortTransaction() {
            if (trancount > 0) {
                try { db.Execute("ROLLBACK", null); } catch { }
                trancount = 0;
            }
        }

        void RunText(string sql, Scope sc) {
            List<Token> t = TSqlParser.Tokenize(sql);
            int i = 0;
            while (i < t.Count && t[i].Kind == Tk.Semi) i++;
            if (i < t.Count && (t[i].Is("CREATE") || t[i].Is("ALTER"))) {
                int j = i + 1;
                if (j + 1 < t.Count && t[j].Is("OR") && t[j + 1].Is("ALTER")) j += 2;
                if (j < t.Count && (t[j].Is("PROC") || t[j].Is("PROCEDURE") || t[j].Is("FUNCTION") || t[j].Is("TRIGGER"))) {
                    StoreModule(t.GetRange(i, t.Count - i), t[j].Up, j + 1, sql);
                    return;
                }
            }
            Exec(TSqlParser.Parse(t), sc);
        }

        // ------------------------------------------------------------------ control flow

        void Exec(List<Node> nodes, Scope sc) {
            foreach (Node n in nodes) {
                if (sc.Returned || sc.Break || sc.Continue) return;
                Exec(n, sc);
            }
        }

        void Exec(Node n, Scope sc) {
            if (n is Block) Exec(((Block)n).Body, sc);
            else if (n is IfNode) {
                IfNode f = (IfNode)n;
                if (Condition(f.Cond, sc)) Exec(f.Then, sc);
                else if (f.Else != null) Exec(f.Else, sc);
            }
            else if (n is WhileNode) {
                WhileNode w = (WhileNode)n;
                // WHILE stops after 1000000 passes even while its condition still holds; SQL
                // Server places no such limit on a loop.
                for (int guard = 0; guard < 1000000 && Condition(w.Cond, sc); guard++) {
                    Exec(w.Body, sc);
                    sc.Continue = false;
                    if (sc.Break) { sc.Break = false; break; }
                    if (sc.Returned) break;
                }
            }
            else ExecSimple(((Simple)n).T, sc);
        }

        bool Condition(List<Token> cond, Scope sc) {
            object v = Scalar("SELECT CASE WHEN " + Rw(cond, 0, cond.Count, sc) + " THEN 1 ELSE 0 END", sc);
            return v != null && Convert.ToInt64(v) == 1;
        }

        void ExecSimple(List<Token> t, Scope sc) {
            string head = t[0].Up;
            switch (head) {
                case "DECLARE": Declare(t, sc); return;
                case "SET": SetStatement(t, sc); return;
                case "SELECT": Select(t, sc); return;
                case "EXEC": case "EXECUTE": ExecStatement(t, sc); return;
                case "BEGIN":
                    if (trancount++ == 0) db.Execute("BEGIN", null);
                    return;
                case "COMMIT":
                    // COMMIT with no open transaction is silently ignored here, unlike SQL Server,
                    // which raises error 3902.
                    if (trancount > 0 && --trancount == 0) db.Execute("COMMIT", null);
                    return;
                case "ROLLBACK":
                    if (trancount == 0) throw new SqlError("The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3903);
                    // Every ROLLBACK undoes the whole transaction here, even one naming a
                    // savepoint; in SQL Server a ROLLBACK naming a savepoint rolls back only to
                    // that savepoint.
                    AbortTransaction();
                    return;
                case "RETURN":
                    sc.ReturnValue = t.Count > 1 ? Eval(t.GetRange(1, t.Count - 1), sc) : null;
                    sc.Returned = true;
                    return;
                case "BREAK": sc.Break = true; return;
                case "CONTINUE": sc.Continue = true; return;
                // PRINT is dropped, so the client gets no message, unlike SQL Server, which sends
                // the text as an informational message. USE of the current database is a no-op.
                case "PRINT": case "USE" when t.Count > 1 && string.Equals(t[1].Text, DbName, StringComparison.OrdinalIgnoreCase): return;
                case "USE":
                    // USE of another database reopens the session on a different file and sets the
                    // transaction count to 0; in SQL Server, USE does not end an open transaction.
                    if (!Open(t[1].Text)) throw new SqlError("Database '" + t[1].Text + "' does not exist.", 911);
                    return;
                case "RAISERROR": case "THROW": {
                    List<List<Token>> a = TSqlParser.SplitCommas(t, t.Count > 1 && t[1].Is("(") ? 2 : 1, t.Count > 1 && t[1].Is("(") ? TSqlParser.Close(t, 1) : t.Count);
                    List<Token> msg = head == "THROW" && a.Count > 1 ? a[1] : a.Count > 0 ? a[0] : null;
                    // RAISERROR and THROW always abort with only the message text. Severity, state
                    // and the THROW error number are ignored, and RAISERROR format markers are not
                    // substituted. In SQL Server a RAISERROR of severity 10 or lower is
                    // informational and does not abort.
                    throw new SqlError(msg == null ? "error" : Convert.ToString(Eval(msg, sc), CultureInfo.InvariantCulture));
                }
                case "TRUNCATE":
                    // TRUNCATE is run as DELETE, so it reports a row count and leaves the
                    // AUTOINCREMENT sequence unchanged. In SQL Server, TRUNCATE TABLE resets an
                    // identity column to its seed.
                    Run("DELETE FROM " + Rw(t, 2, t.Count, sc), sc, true);
                    return;
                case "DROP":
                    if (t.Count > 1 && (t[1].Is("PROC") || t[1].Is("PROCEDURE") || t[1].Is("FUNCTION") || t[1].Is("TRIGGER"))) {
                        int k = 2;
                        if (t[k].Is("IF")) k += 2;
                        DropModule(NameAt(t, ref k));
                        return;
                    }
                    Run(Rw(t, 0, t.Count, sc), sc, false);
                    return;
                case "CREATE":
                    if (t.Count > 2 && t[1].Is("TABLE") && t[2].Kind == Tk.Temp) {
                        Run("CREATE TEMP TABLE " + Rw(t, 2, t.Count, sc, true), sc, false);
                        return;
                    }
                    Run(Rw(t, 0, t.Count, sc, t.Count > 1 && t[1].Is("TABLE")), sc, false);
                    return;
                case "ALTER":
                    Run(Rw(t, 0, t.Count, sc, true), sc, false);
                    return;
                case "INSERT": case "UPDATE": case "DELETE": case "MERGE": case "WITH": {
                    SqliteResult r = Run(Rw(t, 0, t.Count, sc), sc, head != "WITH");
                    if (r.HasColumns) Emit(r, t, sc);
                    return;
                }
                default:
                    if (t[0].IsName && FindModule(t[0].Text) != null) {
                        // A batch may start with a procedure name alone, as EXEC.
                        List<Token> e = new List<Token> { new Token { Kind = Tk.Word, Text = "EXEC" } };
                        e.AddRange(t);
                        ExecStatement(e, sc);
                        return;
                    }
                    throw new SqlError("Incorrect syntax near '" + t[0].Text + "'.", 102);
            }
        }

        // ------------------------------------------------------------------ statements

        void Declare(List<Token> t, Scope sc) {
            foreach (List<Token> d in TSqlParser.SplitCommas(t, 1, t.Count)) {
                if (d.Count < 2 || d[0].Kind != Tk.Var) throw new SqlError("Incorrect syntax near 'DECLARE'.", 102);
                int i = 1;
                if (d[i].Is("AS")) i++;
                if (d[i].Is("TABLE")) {
                    string name = "_tv_" + d[0].Text.TrimStart('@') + "_" + (++tvCounter);
                    db.Execute("CREATE TEMP TABLE \"" + name + "\" " + Rw(d, i + 1, d.Count, sc, true), null);
                    sc.Tables.Add(name);
                    sc.Vars[d[0].Text] = new Var { Type = "TABLE", Table = name };
                    continue;
                }
                // Cursor variables are refused here, where SQL Server supports them.
                if (d[i].Is("CURSOR")) throw new SqlError("Cursors are not supported by this server.");
                string type = TSqlParser.TypeText(d, ref i);
                Var v = new Var { Type = type };
                sc.Vars[d[0].Text] = v;
                if (i < d.Count && d[i].Is("="))
                    v.Value = Values.Coerce(Eval(d.GetRange(i + 1, d.Count - i - 1), sc), type);
            }
        }

        void SetStatement(List<Token> t, Scope sc) {
            if (t.Count > 1 && t[1].Kind == Tk.Var) {
                Var v = Lookup(t[1].Text, sc);
                string op = t[2].Text;
                List<Token> expr = t.GetRange(3, t.Count - 3);
                object val = Eval(expr, sc);
                if (op != "=") {
                    string sym = op.Substring(0, 1);
                    if (sym == "+" && v.Value is string) val = (string)v.Value + Convert.ToString(val, CultureInfo.InvariantCulture);
                    else val = Scalar("SELECT @__a " + sym + " @__b", sc, new Dictionary<string, object> { { "@__a", v.Value }, { "@__b", val } });
                }
                v.Value = Values.Coerce(val, v.Type);
                rowcount = 1;
                return;
            }
            if (t.Count > 1 && t[1].Is("NOCOUNT")) nocount = t.Count > 2 && t[2].Is("ON");
            // SET TRANSACTION ISOLATION LEVEL, ANSI options, IDENTITY_INSERT, XACT_ABORT ...: no effect here.
        }

        void Select(List<Token> t, Scope sc) {
            // SELECT @a = expr, @b = expr [FROM ...]: assigns from the last row, returns no rows.
            int i = 1;
            if (i < t.Count && t[i].Is("DISTINCT")) i++;
            if (i < t.Count && t[i].Is("TOP")) i = t[i + 1].Is("(") ? TSqlParser.Close(t, i + 1) + 1 : i + 2;
            if (i < t.Count && t[i].Kind == Tk.Var && i + 1 < t.Count && t[i + 1].Is("=")) {
                List<Var> targets = new List<Var>();
                List<Token> rest = t.GetRange(0, i);
                int end = SelectListEnd(t, i);
                bool first = true;
                foreach (List<Token> item in TSqlParser.SplitCommas(t, i, end)) {
                    if (!first) rest.Add(new Token { Kind = Tk.Op, Text = "," });
                    first = false;
                    targets.Add(Lookup(item[0].Text, sc));
                    rest.AddRange(item.Skip(2));
                }
                rest.AddRange(t.Skip(end));
                SqliteResult r = Run(Rw(rest, 0, rest.Count, sc), sc, false);
                if (r.Rows.Count > 0) {
                    object[] row = r.Rows[r.Rows.Count - 1];
                    for (int k = 0; k < targets.Count; k++) targets[k].Value = Values.Coerce(row[k], targets[k].Type);
                }
                rowcount = r.Rows.Count;
                return;
            }
            SqliteResult res = Run(Rw(t, 0, t.Count, sc), sc, false);
            Emit(res, t, sc);
        }

        void Emit(SqliteResult r, List<Token> t, Scope sc) {
            rowcount = r.Rows.Count;
            if (!r.HasColumns) { if (!nocount) sink.Done(rowcount, sc.InProc); return; }
            Column[] cols = new Column[r.Names.Length];
            string[] hints = SelectHints(t, sc, cols.Length, out bool[] unnamed);
            List<object[]> rows = new List<object[]>();
            for (int c = 0; c < cols.Length; c++) {
                int scale;
                SqlType? type = Values.TypeOf(r.DeclTypes[c], out scale) ?? Values.TypeOf(hints[c], out scale) ?? Infer(r.Rows, c);
                cols[c] = new Column { Name = unnamed[c] ? "" : r.Names[c] ?? "", Type = type.Value, Scale = scale };
            }
            foreach (object[] raw in r.Rows) {
                object[] row = new object[cols.Length];
                for (int c = 0; c < cols.Length; c++) row[c] = Final(raw[c], cols[c]);
                rows.Add(row);
            }
            sink.Result(cols, rows, sc.InProc);
        }

        static SqlType? Infer(List<object[]> rows, int c) {
            SqlType? t = null;
            foreach (object[] row in rows) {
                object v = row[c];
                if (v == null) continue;
                SqlType k = v is long ? ((long)v >= int.MinValue && (long)v <= int.MaxValue ? SqlType.Int : SqlType.BigInt)
                    : v is double ? SqlType.Float : v is byte[] ? SqlType.VarBinary
                    : Values.LooksLikeDate((string)v) ? SqlType.DateTime : SqlType.NVarChar;
                if (t == null || t == k) t = k;
                else if (t == SqlType.Int && k == SqlType.BigInt || t == SqlType.BigInt && k == SqlType.Int) t = SqlType.BigInt;
                else if ((t == SqlType.Int || t == SqlType.BigInt) && k == SqlType.Float || t == SqlType.Float && (k == SqlType.Int || k == SqlType.BigInt)) t = SqlType.Float;
                else t = SqlType.NVarChar;
            }
            return t ?? SqlType.NVarChar;
        }

        /// <summary>The stored value as the CLR value of the column's type.</summary>
        static object Final(object v, Column c) {
            if (v == null) return null;
            try {
                object k = Values.Coerce(v, c.Type);
                switch (c.Type) {
                    case SqlType.Int: return (int)(long)k;
                    case SqlType.SmallInt: return (short)(long)k;
                    case SqlType.TinyInt: return (byte)(long)k;
                    case SqlType.BigInt: return (long)k;
                    case SqlType.Bit: return (long)k != 0;
                    case SqlType.Decimal: return Math.Round((decimal)k, c.Scale);
                    case SqlType.DateTime: return Values.ToDate(k);
                    default: return k;
                }
            }
            catch (Exception e) when (!(e is SqlError)) {
                throw new SqlError(string.Format("Conversion failed when converting the value '{0}' to data type {1}.", v, c.Type.ToString().ToLowerInvariant()), 245);
            }
        }

        /// <summary>For each select-list item, the type its expression gives when SQLite declares none.</summary>
        string[] SelectHints(List<Token> t, Scope sc, int count, out bool[] unnamed) {
            string[] r = new string[count];
            unnamed = new bool[count];
            int i = 0;
            while (i < t.Count && !t[i].Is("SELECT")) i++;
            if (i >= t.Count) return r;
            i++;
            if (i < t.Count && (t[i].Is("DISTINCT") || t[i].Is("ALL"))) i++;
            if (i < t.Count && t[i].Is("TOP")) { i++; if (t[i].Is("(")) i = TSqlParser.Close(t, i) + 1; else i++; }
            int end = SelectListEnd(t, i);
            List<List<Token>> items = TSqlParser.SplitCommas(t, i, end);
            for (int k = 0; k < items.Count && k < count; k++) {
                List<Token> e = items[k];
                if (e.Count == 0) continue;
                // An expression without an alias has no column name in SQL Server.
                Token last = e[e.Count - 1];
                bool plainName = e.All(x => x.IsName || x.Is(".") || x.Is("*"));
                bool aliased = e.Count > 1 && (e[e.Count - 2].Is("AS") || last.IsName && (e[e.Count - 2].IsName || e[e.Count - 2].Is(")") || e[e.Count - 2].Kind == Tk.Str || e[e.Count - 2].Kind == Tk.Num));
                if (e.Count > 2 && e[1].Is("=") && e[0].IsName) aliased = true;
                unnamed[k] = items.Count == count && !plainName && !aliased && !last.Is("*");
                string f = e[0].Up;
                if ((f == "CAST" || f == "TRY_CAST") && e.Count > 3) {
                    int c = TSqlParser.Close(e, 1);
                    int a = c - 1;
                    while (a > 1 && !e[a].Is("AS")) a--;
                    int ti = a + 1;
                    r[k] = TSqlParser.TypeText(e, ref ti);
                }
                else if ((f == "CONVERT" || f == "TRY_CONVERT") && e.Count > 3) { int ti = 2; r[k] = TSqlParser.TypeText(e, ref ti); }
                else if (f == "GETDATE" || f == "GETUTCDATE" || f == "SYSDATETIME" || f == "SYSUTCDATETIME" || f == "DATEADD" || f == "CURRENT_TIMESTAMP") r[k] = "DATETIME";
                else if (f == "SCOPE_IDENTITY" || f == "@@IDENTITY" || f == "IDENT_CURRENT") r[k] = "NUMERIC(38,0)";
                else if (f == "COUNT" || f == "DATEDIFF" || f == "DATEPART" || f == "YEAR" || f == "MONTH" || f == "DAY" || f == "LEN" || f == "CHARINDEX" || f == "@@ROWCOUNT") r[k] = "INT";
                else if (e[0].Kind == Tk.Var && (e.Count == 1 || e[1].Is("AS") || e.Count == 2)) {
                    Var v;
                    if (sc.Vars.TryGetValue(e[0].Text, out v)) r[k] = v.Type;
                }
            }
            return r;
        }

        static int SelectListEnd(List<Token> t, int i) {
            int depth = 0;
            for (; i < t.Count; i++) {
                if (t[i].Is("(")) depth++;
                else if (t[i].Is(")")) depth--;
                else if (depth == 0 && (t[i].Is("FROM") || t[i].Is("INTO") || t[i].Is("WHERE") || t[i].Is("UNION") || t[i].Is("ORDER")
                    || t[i].Is("GROUP") || t[i].Is("HAVING") || t[i].Is("EXCEPT") || t[i].Is("INTERSECT") || t[i].Is("OPTION") || t[i].Is("FOR")))
                    return i;
            }
            return t.Count;
        }

        // ------------------------------------------------------------------ EXEC

        void ExecStatement(List<Token> t, Scope sc) {
            int i = 1;
            Var status = null;
            if (t[i].Kind == Tk.Var && i + 1 < t.Count && t[i + 1].Is("=")) { status = Lookup(t[i].Text, sc); i += 2; }
            if (t[i].Is("(")) {
                // EXEC (@sql): dynamic SQL in the caller's variables' absence, as SQL Server does.
                int c = TSqlParser.Close(t, i);
                string text = Convert.ToString(Eval(t.GetRange(i + 1, c - i - 1), sc));
                Scope inner = new Scope { InProc = true };
                try { RunText(text, inner); } finally { DropTables(inner); }
                return;
            }
            string name = NameAt(t, ref i);
            if (i < t.Count && t[i].Is(";")) i++;
            List<Arg> args = new List<Arg>();
            if (i < t.Count) {
                foreach (List<Token> a in TSqlParser.SplitCommas(t, i, t.Count)) {
                    if (a.Count == 0) continue;
                    Arg arg = new Arg();
                    int s = 0, e = a.Count;
                    if (a[0].Kind == Tk.Var && a.Count > 1 && a[1].Is("=")) { arg.Name = a[0].Text; s = 2; }
                    if (e - 1 > s && (a[e - 1].Is("OUTPUT") || a[e - 1].Is("OUT"))) {
                        e--;
                        arg.Output = true;
                        if (a[s].Kind == Tk.Var) {
                            Var target = Lookup(a[s].Text, sc);
                            arg.SetBack = v => target.Value = Values.Coerce(v, target.Type);
                        }
                    }
                    if (e - s == 1 && a[s].Is("DEFAULT")) arg.IsDefault = true;
                    else arg.Value = Eval(a.GetRange(s, e - s), sc);
                    args.Add(arg);
                }
            }
            int rc = Call(name, args, false);
            if (status != null) status.Value = (long)rc;
        }

        /// <summary>Runs a procedure (or sp_executesql) with its arguments; returns its status.</summary>
        int Call(string name, List<Arg> args, bool rpc) {
            if (string.Equals(name, "sp_executesql", StringComparison.OrdinalIgnoreCase)) {
                if (args.Count == 0) throw new SqlError("Procedure expects parameter '@statement', which was not supplied.", 201);
                string text = Convert.ToString(args[0].Value, CultureInfo.InvariantCulture);
                Scope inner = new Scope { InProc = true };
                List<Token> decl = args.Count > 1 && args[1].Name == null || args.Count > 1 && string.Equals(args[1].Name, "@params", StringComparison.OrdinalIgnoreCase)
                    ? TSqlParser.Tokenize(Convert.ToString(args[1].Value, CultureInfo.InvariantCulture) ?? "") : new List<Token>();
                List<Param> ps = ParseParams(decl, 0, decl.Count);
                int idx = 2;
                foreach (Param p in ps) {
                    Arg a = args.Skip(2).FirstOrDefault(x => string.Equals(x.Name, p.Name, StringComparison.OrdinalIgnoreCase))
                        ?? (idx < args.Count && args[idx].Name == null ? args[idx] : null);
                    idx++;
                    inner.Vars[p.Name] = new Var { Type = p.Type, Value = a == null ? null : Values.Coerce(a.Value, p.Type) };
                }
                try { RunText(text, inner); }
                finally { DropTables(inner); }
                foreach (Param p in ps) {
                    Arg a = args.FirstOrDefault(x => string.Equals(x.Name, p.Name, StringComparison.OrdinalIgnoreCase));
                    if (a != null && a.Output) { a.Value = inner.Vars[p.Name].Value; a.SetBack?.Invoke(a.Value); }
                }
                if (!rpc) sink.ProcEnd(0);
                return 0;
            }
            Module m = FindModule(name);
            if (m == null || m.Kind != "PROC")
                throw new SqlError("Could not find stored procedure '" + name + "'.", 2812);
            Scope sc = new Scope { InProc = true };
            for (int k = 0; k < m.Params.Count; k++) {
                Param p = m.Params[k];
                Arg a = args.FirstOrDefault(x => string.Equals(x.Name, p.Name, StringComparison.OrdinalIgnoreCase))
                    ?? (k < args.Count && args[k].Name == null ? args[k] : null);
                object v;
                if (a != null && !a.IsDefault) v = a.Value;
                else if (p.Default != null) v = Eval(p.Default, sc);
                else if (a == null && p.Output) v = null;
                else throw new SqlError(string.Format("Procedure or function '{0}' expects parameter '{1}', which was not supplied.", m.Name, p.Name), 201);
                sc.Vars[p.Name] = new Var { Type = p.Type, Value = Values.Coerce(v, p.Type) };
            }
            foreach (Arg a in args)
                if (a.Name != null && !m.Params.Any(p => string.Equals(p.Name, a.Name, StringComparison.OrdinalIgnoreCase)))
                    throw new SqlError(string.Format("{0} is not a parameter for procedure {1}.", a.Name, m.Name), 8145);
            try {
                Exec(TSqlParser.Parse(m.Body), sc);
            }
            finally {
                DropTables(sc);
            }
            for (int k = 0; k < m.Params.Count; k++) {
                Param p = m.Params[k];
                Arg a = args.FirstOrDefault(x => string.Equals(x.Name, p.Name, StringComparison.OrdinalIgnoreCase))
                    ?? (k < args.Count && args[k].Name == null ? args[k] : null);
                if (p.Output && a != null && a.Output) { a.Value = sc.Vars[p.Name].Value; a.SetBack?.Invoke(a.Value); }
            }
            int status = sc.ReturnValue == null ? 0 : Convert.ToInt32(sc.ReturnValue);
            if (!rpc) sink.ProcEnd(status);
            return status;
        }

        // ------------------------------------------------------------------ procedures and functions

        void StoreModule(List<Token> t, string kind, int nameAt, string text) {
            int i = nameAt;
            string name = NameAt(t, ref i);
            // CREATE TRIGGER is refused here, so no trigger ever fires.
            if (kind == "TRIGGER") throw new SqlError("Triggers are not supported by this server.");
            // Parse now, so a broken definition fails at CREATE time.
            ParseModule(t, kind, name, i);
            string body = text.Substring(0);
            db.Execute("INSERT OR REPLACE INTO __standin_modules (name, kind, definition) VALUES (@n, @k, @d)",
                p => p == "@n" ? name : p == "@k" ? (kind == "FUNCTION" ? "FUNCTION" : "PROC") : (object)body);
            lock (moduleLock) moduleVersion++;
        }

        void DropModule(string name) {
            db.Execute("DELETE FROM __standin_modules WHERE name = @n", p => name);
            lock (moduleLock) moduleVersion++;
        }

        Module FindModule(string name) {
            int v;
            lock (moduleLock) v = moduleVersion;
            if (modules == null || loadedVersion != v) {
                Dictionary<string, Module> d = new Dictionary<string, Module>(StringComparer.OrdinalIgnoreCase);
                foreach (object[] row in db.Execute("SELECT name, kind, definition FROM __standin_modules", null).Rows) {
                    List<Token> t = TSqlParser.Tokenize((string)row[2]);
                    int i = 0;
                    while (!(t[i].Is("PROC") || t[i].Is("PROCEDURE") || t[i].Is("FUNCTION"))) i++;
                    string kind = t[i].Is("FUNCTION") ? "FUNCTION" : "PROC";
                    i++;
                    string n = NameAt(t, ref i);
                    d[n] = ParseModule(t, kind, n, i);
                }
                modules = d;
                loadedVersion = v;
            }
            Module m;
            modules.TryGetValue(name, out m);
            return m;
        }

        Module ParseModule(List<Token> t, string kind, string name, int i) {
            Module m = new Module { Name = name, Kind = kind == "FUNCTION" ? "FUNCTION" : "PROC" };
            if (i < t.Count && t[i].Is(";")) i += 2;
            int start = i, end;
            if (i < t.Count && t[i].Is("(")) { end = TSqlParser.Close(t, i); start = i + 1; i = end + 1; }
            else {
                end = i;
                while (end < t.Count && !t[end].Is("AS") && !t[end].Is("WITH") && !t[end].Is("RETURNS")) end++;
                i = end;
            }
            m.Params = ParseParams(t, start, end);
            if (m.Kind == "FUNCTION") {
                while (i < t.Count && !t[i].Is("RETURNS")) i++;
                i++;
                m.TableValued = t[i].Is("TABLE");
                while (i < t.Count && !t[i].Is("RETURN")) i++;
                i++;
                int last = t.Count;
                if (!m.TableValued && t.Count > 0 && t[last - 1].Is("END")) last--;
                m.Body = t.GetRange(i, last - i);
            }
            else {
                while (i < t.Count && !t[i].Is("AS")) i++;
                m.Body = t.GetRange(i + 1, t.Count - i - 1);
            }
            return m;
        }

        static List<Param> ParseParams(List<Token> t, int start, int end) {
            List<Param> r = new List<Param>();
            foreach (List<Token> d in TSqlParser.SplitCommas(t, start, end)) {
                if (d.Count == 0) continue;
                Param p = new Param { Name = d[0].Text };
                int i = 1;
                if (d[i].Is("AS")) i++;
                p.Type = TSqlParser.TypeText(d, ref i);
                int e = d.Count;
                while (e > i && (d[e - 1].Is("OUTPUT") || d[e - 1].Is("OUT") || d[e - 1].Is("READONLY"))) { p.Output |= !d[e - 1].Is("READONLY"); e--; }
                if (i < e && d[i].Is("=")) p.Default = d.GetRange(i + 1, e - i - 1);
                r.Add(p);
            }
            return r;
        }

        /// <summary>A possibly qualified object name ([db].[dbo].[x], dbo.x, x) at i; returns x.</summary>
        static string NameAt(List<Token> t, ref int i) {
            string name = t[i++].Text;
            while (i + 1 < t.Count && t[i].Is(".")) {
                i++;
                if (t[i].Is(".")) continue;
                name = t[i++].Text;
            }
            return name;
        }

        // ------------------------------------------------------------------ evaluation

        Var Lookup(string name, Scope sc) {
            Var v;
            if (!sc.Vars.TryGetValue(name, out v))
                throw new SqlError("Must declare the scalar variable \"" + name + "\".", 137);
            return v;
        }

        object Eval(List<Token> expr, Scope sc) {
            if (expr.Count == 1) {
                Token k = expr[0];
                if (k.Kind == Tk.Str) return k.Text;
                if (k.Kind == Tk.Var) return Lookup(k.Text, sc).Value;
                if (k.Is("NULL")) return null;
                long l;
                if (k.Kind == Tk.Num && long.TryParse(k.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return l;
            }
            return Scalar("SELECT " + Rw(expr, 0, expr.Count, sc), sc);
        }

        object Scalar(string sql, Scope sc, Dictionary<string, object> extra = null) {
            SqliteResult r = db.Execute(sql, p => Bind(p, sc, extra));
            return r.Rows.Count > 0 && r.Rows[0].Length > 0 ? r.Rows[0][0] : null;
        }

        SqliteResult Run(string sql, Scope sc, bool dml) {
            SqliteResult r;
            try {
                r = db.Execute(sql, p => Bind(p, sc, null));
            }
            catch (SqliteException e) {
                throw new SqlError(e.Message + " [" + sql.Trim() + "]");
            }
            if (dml) {
                rowcount = db.Changes;
                if (sql.TrimStart().StartsWith("INSERT", StringComparison.OrdinalIgnoreCase) && rowcount > 0) identity = db.LastInsertRowId;
                if (!r.HasColumns && !nocount) sink.Done(rowcount, sc.InProc);
            }
            return r;
        }

        object Bind(string name, Scope sc, Dictionary<string, object> extra) {
            object v;
            if (extra != null && extra.TryGetValue(name, out v)) return v;
            switch (name.ToLowerInvariant()) {
                case "@__rowcount": return (long)rowcount;
                case "@__identity": return identity.HasValue ? (object)identity.Value : null;
                case "@__trancount": return (long)trancount;
                // @@ERROR reads 0 here in every case; SQL Server gives the number of the last
                // statement's error.
                case "@__error": return 0L;
                // @@SPID is 51 for every session here, whereas SQL Server gives each session its
                // own id.
                case "@__spid": return 51L;
                // @@VERSION and @@SERVERNAME return these fixed strings.
                case "@__version": return "Microsoft SQL Server stand-in on SQLite";
                case "@__servername": return "localhost";
                case "@__dbname": return DbName;
            }
            return Lookup(name, sc).Value;
        }

        void DropTables(Scope sc) {
            foreach (string t in sc.Tables) {
                try { db?.Execute("DROP TABLE IF EXISTS temp.\"" + t + "\"", null); } catch { }
            }
            sc.Tables.Clear();
        }

        // ------------------------------------------------------------------ rewriting T-SQL for SQLite

        static readonly HashSet<string> Hints = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "NOLOCK", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READPAST", "READUNCOMMITTED", "READCOMMITTED", "TABLOCK", "TABLOCKX",
            "PAGLOCK", "XLOCK", "NOWAIT", "INDEX", "SERIALIZABLE", "REPEATABLEREAD", "FORCESEEK"
        };
        static readonly HashSet<string> CharTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "CHAR", "VARCHAR", "NCHAR", "NVARCHAR", "TEXT", "NTEXT", "SYSNAME", "XML"
        };
        static readonly HashSet<string> StringFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "UPPER", "LOWER", "LTRIM", "RTRIM", "REPLACE", "SUBSTRING", "LEFT", "RIGHT", "CONCAT", "DB_NAME", "NEWID", "STR"
        };
        static readonly Dictionary<string, string> DateUnits = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            { "year", "years" }, { "yy", "years" }, { "yyyy", "years" }, { "month", "months" }, { "mm", "months" }, { "m", "months" },
            { "day", "days" }, { "dd", "days" }, { "d", "days" }, { "dayofyear", "days" }, { "dy", "days" }, { "y", "days" }, { "weekday", "days" }, { "dw", "days" },
            { "hour", "hours" }, { "hh", "hours" }, { "minute", "minutes" }, { "mi", "minutes" }, { "n", "minutes" },
            { "second", "seconds" }, { "ss", "seconds" }, { "s", "seconds" }, { "week", "weeks" }, { "wk", "weeks" }, { "ww", "weeks" },
            { "millisecond", "ms" }, { "ms", "ms" }
        };
        const string DateFormat = "'%Y-%m-%d %H:%M:%f'";

        class Out {
            readonly StringBuilder sb = new StringBuilder();
            public bool LastString;
            public void Add(string s, bool isString = false) {
                if (sb.Length > 0) {
                    char p = sb[sb.Length - 1];
                    if (p != '(' && p != '.' && s != "." && s != ")" && s != ",") sb.Append(' ');
                }
                sb.Append(s);
                LastString = isString;
            }
            public override string ToString() { return sb.ToString(); }
        }

        string Rw(List<Token> t, int s, int e, Scope sc, bool ddl = false, Dictionary<string, string> subst = null) {
            Out o = new Out();
            string limit = null;
            HashSet<int> opens, closes;
            NestedJoins(t, s, e, out opens, out closes);
            for (int i = s; i < e; i++) {
                Token k = t[i];
                if (closes.Contains(i)) o.Add(")");
                if (opens.Contains(i)) o.Add("(");
                Token nx = i + 1 < e ? t[i + 1] : null;
                string u = k.Up;
                // INFORMATION_SCHEMA.TABLES: the tables and views of this database, from sqlite_master.
                if (u == "INFORMATION_SCHEMA" && nx != null && nx.Is(".") && i + 2 < e && t[i + 2].Is("TABLES")) {
                    i += 2;
                    o.Add("(SELECT @__dbname AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name COLLATE NOCASE AS TABLE_NAME, "
                        + "CASE type WHEN 'view' THEN 'VIEW' ELSE 'BASE TABLE' END AS TABLE_TYPE FROM sqlite_master "
                        + "WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite!_%' ESCAPE '!' AND name <> '__standin_modules')");
                    if (!(i + 1 < e && (t[i + 1].Is("AS") || t[i + 1].Kind == Tk.Quoted || t[i + 1].Kind == Tk.Word && !IsClauseWord(t[i + 1]))))
                        o.Add("AS TABLES");
                    continue;
                }
                // [catalog].[dbo].x, catalog..x, dbo.x -> x
                if (k.IsName && nx != null && nx.Is(".")) {
                    if (u == "DBO") { i++; continue; }
                    if (i + 2 < e && t[i + 2].Is(".")) { i += 2; continue; }
                    if (i + 3 < e && t[i + 2].Up == "DBO" && t[i + 3].Is(".")) { i += 3; continue; }
                }
                switch (k.Kind) {
                    case Tk.Str: o.Add("'" + k.Text.Replace("'", "''") + "'", true); continue;
                    case Tk.Num: o.Add(k.Text); continue;
                    case Tk.Hex: o.Add("X'" + (k.Text.Length % 2 == 1 ? "0" : "") + k.Text + "'"); continue;
                    case Tk.Quoted:
                        if (nx != null && nx.Is("(") && FindModule(k.Text) != null) break;
                        o.Add("\"" + k.Text.Replace("\"", "\"\"") + "\"");
                        continue;
                    case Tk.Temp: o.Add("\"" + k.Text + "\""); continue;
                    case Tk.Semi: continue;
                    case Tk.SysVar: {
                        string n = u.Substring(2);
                        // Any @@ variable not listed here becomes NULL; SQL Server returns real
                        // values for @@FETCH_STATUS, @@OPTIONS and the others.
                        o.Add(n == "ROWCOUNT" ? "@__rowcount" : n == "IDENTITY" ? "@__identity" : n == "TRANCOUNT" ? "@__trancount" : n == "ERROR" ? "@__error"
                            : n == "SPID" ? "@__spid" : n == "VERSION" ? "@__version" : n == "SERVERNAME" ? "@__servername" : "NULL", n == "VERSION");
                        continue;
                    }
                    case Tk.Var: {
                        string rep;
                        if (subst != null && subst.TryGetValue(k.Text, out rep)) { o.Add("(" + rep + ")"); continue; }
                        Var v = Lookup(k.Text, sc);
                        if (v.Table != null) o.Add("temp.\"" + v.Table + "\"");
                        else o.Add(k.Text, v.Value is string);
                        continue;
                    }
                }
                if (k.Is("(")) {
                    int c = TSqlParser.Close(t, i);
                    o.Add("(" + Rw(t, i + 1, c, sc, ddl, subst) + ")");
                    i = c;
                    continue;
                }
                if (k.Is("+")) {
                    bool str = o.LastString || nx != null && (nx.Kind == Tk.Str || nx.Kind == Tk.Var && subst == null && sc.Vars.ContainsKey(nx.Text) && sc.Vars[nx.Text].Value is string
                        || (nx.Is("CONVERT") || nx.Is("CAST")) && IsCharCast(t, i + 1) || StringFunctions.Contains(nx.Text) && i + 2 < e && t[i + 2].Is("("));
                    o.Add(str ? "||" : "+");
                    continue;
                }
                if (k.Kind != Tk.Word && k.Kind != Tk.Quoted) { o.Add(k.Text); continue; }

                // keywords
                if (u == "TOP" && i > s && (t[i - 1].Is("SELECT") || t[i - 1].Is("DISTINCT"))) {
                    if (nx.Is("(")) { int c = TSqlParser.Close(t, i + 1); limit = Rw(t, i + 2, c, sc, false, subst); i = c; }
                    else { limit = nx.Kind == Tk.Var ? nx.Text : nx.Text; i++; }
                    // TOP n PERCENT becomes LIMIT n, so it yields n rows rather than n percent of
                    // the rows.
                    if (i + 1 < e && t[i + 1].Is("PERCENT")) i++;
                    continue;
                }
                // Table hints such as NOLOCK or UPDLOCK are removed and have no locking effect.
                if (u == "WITH" && nx != null && nx.Is("(") && i + 2 < e && Hints.Contains(t[i + 2].Text)) { i = TSqlParser.Close(t, i + 1); continue; }
                if (u == "COLLATE") {
                    i++;
                    // A collation whose name contains _CI becomes SQLite NOCASE, which folds only
                    // ASCII letters. Any other collation is dropped, so comparison falls back to
                    // SQLite's binary default. SQL Server honours the named collation.
                    if (t[i].Text.IndexOf("_CI", StringComparison.OrdinalIgnoreCase) >= 0 || t[i].Is("DATABASE_DEFAULT")) o.Add("COLLATE NOCASE");
                    continue;
                }
                if (u == "CURRENT_TIMESTAMP") { o.Add("strftime(" + DateFormat + ", 'now', 'localtime')"); continue; }
                if (ddl) {
                    if (u == "CLUSTERED" || u == "NONCLUSTERED") continue;
                    bool typePos = i >= 2 && t[i - 1].IsName && (t[i - 2].Is("(") || t[i - 2].Is(",") || t[i - 2].Is("ADD") || t[i - 2].Is("COLUMN"));
                    if (typePos && nx != null && nx.Is("IDENTITY")) {
                        // An IDENTITY column always becomes INTEGER PRIMARY KEY AUTOINCREMENT, so
                        // it is also the primary key. Its seed and increment are discarded: for
                        // example, IDENTITY(100,5) still starts at 1 and counts by 1. SQL Server
                        // honours both values.
                        o.Add("INTEGER PRIMARY KEY AUTOINCREMENT");
                        i++;
                        if (i + 1 < e && t[i + 1].Is("(")) i = TSqlParser.Close(t, i + 1);
                        if (i + 2 < e && t[i + 1].Is("PRIMARY") && t[i + 2].Is("KEY")) i += 2;
                        continue;
                    }
                    if (typePos && (CharTypes.Contains(u) || u == "VARBINARY" || u == "BINARY" || u == "DECIMAL" || u == "NUMERIC" || u == "DATETIME2" || u == "FLOAT")) {
                        string type = k.Text;
                        if (nx != null && nx.Is("(")) {
                            int c = TSqlParser.Close(t, i + 1);
                            string args = string.Join(",", t.Skip(i + 2).Take(c - i - 2).Where(x => !x.Is(",")).Select(x => x.Text));
                            // The MAX length is dropped; other lengths stay in the declared type.
                            // SQLite does not enforce a declared length, so longer values are
                            // stored whole, where SQL Server would raise a truncation error.
                            if (!args.Equals("MAX", StringComparison.OrdinalIgnoreCase)) type += "(" + args + ")";
                            i = c;
                        }
                        bool collated = i + 1 < e && t[i + 1].Is("COLLATE");
                        o.Add(type + (CharTypes.Contains(u) && !collated ? " COLLATE NOCASE" : ""));
                        continue;
                    }
                    if (u == "DEFAULT" && nx != null && nx.Kind == Tk.Word && i + 2 < e && t[i + 2].Is("(")) {
                        int c = TSqlParser.Close(t, i + 2);
                        o.Add("DEFAULT (" + Rw(t, i + 1, c + 1, sc, false, subst) + ")");
                        i = c;
                        continue;
                    }
                }
                if (nx != null && nx.Is("(")) {
                    int c = TSqlParser.Close(t, i + 1);
                    string f = Function(u, t, i + 2, c, sc, subst, out bool isString);
                    if (f != null) {
                        o.Add(f, isString);
                        i = c;
                        Module m = null;
                        if (f.StartsWith("(SELECT", StringComparison.Ordinal) && (m = FindModule(k.Text)) != null && m.TableValued
                            && !(i + 1 < e && (t[i + 1].Is("AS") || t[i + 1].Kind == Tk.Quoted || t[i + 1].Kind == Tk.Word && !IsClauseWord(t[i + 1]))))
                            o.Add("AS \"" + m.Name + "\"");
                        continue;
                    }
                }
                o.Add(k.Text);
            }
            string r = o.ToString();
            if (limit != null) r += " LIMIT " + limit;
            return r;
        }

        /// <summary>
        /// T-SQL lets joins nest without parentheses (a JOIN b JOIN c ON x ON y); SQLite needs
        /// a JOIN (b JOIN c ON x) ON y. Finds where the parentheses go.
        /// </summary>
        static void NestedJoins(List<Token> t, int s, int e, out HashSet<int> opens, out HashSet<int> closes) {
            opens = new HashSet<int>();
            closes = new HashSet<int>();
            List<int> joins = new List<int>();
            int depth = 0;
            for (int i = s; i < e; i++) {
                if (t[i].Is("(")) depth++;
                else if (t[i].Is(")")) depth--;
                if (depth != 0) continue;
                if (t[i].Is("JOIN")) joins.Add(i);
                else if (t[i].Is("ON") && joins.Count > 0) {
                    int j = joins[joins.Count - 1];
                    joins.RemoveAt(joins.Count - 1);
                    bool nested = false;
                    for (int k = j + 1, d = 0; k < i; k++) {
                        if (t[k].Is("(")) d++;
                        else if (t[k].Is(")")) d--;
                        else if (d == 0 && t[k].Is("JOIN")) nested = true;
                    }
                    if (nested) { opens.Add(j + 1); closes.Add(i); }
                }
                else if (t[i].Is("WHERE") || t[i].Is("GROUP") || t[i].Is("ORDER") || t[i].Is("UNION") || t[i].Is("SELECT")) joins.Clear();
            }
        }

        static bool IsClauseWord(Token k) {
            switch (k.Up) {
                case "WHERE": case "INNER": case "LEFT": case "RIGHT": case "FULL": case "CROSS": case "JOIN": case "ON": case "ORDER": case "GROUP":
                case "UNION": case "HAVING": case "OUTER": case "EXCEPT": case "INTERSECT": case "OPTION": case "FOR": case "AND": case "OR": case "WITH":
                    return true;
            }
            return TSqlParserStart(k);
        }

        static bool TSqlParserStart(Token k) {
            switch (k.Up) {
                case "SELECT": case "INSERT": case "UPDATE": case "DELETE": case "SET": case "IF": case "ELSE": case "END": case "BEGIN": case "EXEC": case "RETURN":
                    return true;
            }
            return false;
        }

        bool IsCharCast(List<Token> t, int at) {
            if (at + 2 >= t.Count || !t[at + 1].Is("(")) return false;
            if (t[at].Is("CONVERT")) return CharTypes.Contains(t[at + 2].Text);
            int c = TSqlParser.Close(t, at + 1);
            return c > 0 && CharTypes.Contains(t[c - 1].Text) || c > 3 && t[c - 1].Is(")") && CharTypes.Contains(t[c - 4].Text);
        }

        /// <summary>The SQLite form of a T-SQL function call, or null to keep it as written.</summary>
        string Function(string f, List<Token> t, int s, int e, Scope sc, Dictionary<string, string> subst, out bool isString) {
            isString = StringFunctions.Contains(f);
            Func<List<Token>, string> rw = a => Rw(a, 0, a.Count, sc, false, subst);
            switch (f) {
                case "GETDATE": case "SYSDATETIME": return "strftime(" + DateFormat + ", 'now', 'localtime')";
                case "GETUTCDATE": case "SYSUTCDATETIME": return "strftime(" + DateFormat + ", 'now')";
                case "SCOPE_IDENTITY": return "@__identity";
                case "DB_NAME": return "@__dbname";
                // NEWID here gives 32 lower-case hex digits with no hyphens. SQL Server's
                // uniqueidentifier reads as 36 characters with hyphens.
                case "NEWID": return "lower(hex(randomblob(16)))";
                case "ISNULL": f = "IFNULL"; break;
                // Both LEN and DATALENGTH map to SQLite length, which counts characters including
                // trailing spaces. SQL Server's LEN ignores trailing spaces, and DATALENGTH counts
                // bytes, two per nvarchar character.
                case "LEN": case "DATALENGTH": f = "LENGTH"; break;
                case "CAST": case "TRY_CAST": case "CONVERT": case "TRY_CONVERT": {
                    List<Token> expr, type;
                    if (f.EndsWith("CAST")) {
                        int a = e - 1;
                        int depth = 0;
                        for (; a > s; a--) {
                            if (t[a].Is(")")) depth++;
                            else if (t[a].Is("(")) depth--;
                            else if (depth == 0 && t[a].Is("AS")) break;
                        }
                        expr = t.GetRange(s, a - s);
                        type = t.GetRange(a + 1, e - a - 1);
                    }
                    else {
                        List<List<Token>> ca = TSqlParser.SplitCommas(t, s, e);
                        type = ca[0];
                        expr = ca[1];
                    }
                    int ti = 0;
                    string tt = TSqlParser.TypeText(type, ref ti);
                    int scale;
                    SqlType? st = Values.TypeOf(tt, out scale);
                    string x = rw(expr);
                    isString = st == SqlType.NVarChar;
                    switch (st) {
                        case SqlType.DateTime: return tt.StartsWith("DATE", StringComparison.OrdinalIgnoreCase) && tt.Length == 4
                            ? "strftime('%Y-%m-%d 00:00:00.000', " + x + ")" : "strftime(" + DateFormat + ", " + x + ")";
                        case SqlType.Int: case SqlType.BigInt: case SqlType.SmallInt: case SqlType.TinyInt: case SqlType.Bit: return "CAST(" + x + " AS INTEGER)";
                        case SqlType.Float: return "CAST(" + x + " AS REAL)";
                        // DECIMAL and NUMERIC casts pass through REAL, so values beyond double
                        // precision lose digits. SQL Server keeps exact decimals up to 38 digits.
                        case SqlType.Decimal: return "ROUND(CAST(" + x + " AS REAL), " + scale + ")";
                        case SqlType.VarBinary: return "CAST(" + x + " AS BLOB)";
                        default:
                            int n;
                            string len = tt.IndexOf('(') > 0 ? tt.Substring(tt.IndexOf('(') + 1).TrimEnd(')') : "";
                            // A character cast without a length is not truncated here. SQL
                            // Server's CAST and CONVERT use a default length of 30, so a
                            // 40-character string cast to VARCHAR keeps 30 characters there but
                            // all 40 here.
                            return int.TryParse(len, out n) ? "substr(CAST(" + x + " AS TEXT), 1, " + n + ")" : "CAST(" + x + " AS TEXT)";
                    }
                }
                case "CHARINDEX": {
                    List<List<Token>> a = TSqlParser.SplitCommas(t, s, e);
                    return "instr(" + rw(a[1]) + ", " + rw(a[0]) + ")";
                }
                case "LEFT": case "RIGHT": {
                    List<List<Token>> a = TSqlParser.SplitCommas(t, s, e);
                    return f == "LEFT" ? "substr(" + rw(a[0]) + ", 1, " + rw(a[1]) + ")" : "substr(" + rw(a[0]) + ", -(" + rw(a[1]) + "))";
                }
                case "CONCAT": return "(" + string.Join(" || ", TSqlParser.SplitCommas(t, s, e).Select(a => "IFNULL(" + rw(a) + ", '')")) + ")";
                case "IIF": {
                    List<List<Token>> a = TSqlParser.SplitCommas(t, s, e);
                    return "CASE WHEN " + rw(a[0]) + " THEN " + rw(a[1]) + " ELSE " + rw(a[2]) + " END";
                }
                case "YEAR": return "CAST(strftime('%Y', " + Rw(t, s, e, sc, false, subst) + ") AS INTEGER)";
                case "MONTH": return "CAST(strftime('%m', " + Rw(t, s, e, sc, false, subst) + ") AS INTEGER)";
                case "DAY": return "CAST(strftime('%d', " + Rw(t, s, e, sc, false, subst) + ") AS INTEGER)";
                case "DATEADD": {
                    List<List<Token>> a = TSqlParser.SplitCommas(t, s, e);
                    string unit;
                    if (!DateUnits.TryGetValue(a[0][0].Text, out unit)) throw new SqlError("DATEADD: unknown date part " + a[0][0].Text);
                    string n = rw(a[1]);
                    if (unit == "weeks") { unit = "days"; n = "(" + n + ") * 7"; }
                    if (unit == "ms") { unit = "seconds"; n = "(" + n + ") / 1000.0"; }
                    return "strftime(" + DateFormat + ", " + rw(a[2]) + ", (" + n + ") || ' " + unit + "')";
                }
                case "DATEDIFF": {
                    List<List<Token>> a = TSqlParser.SplitCommas(t, s, e);
                    string unit;
                    if (!DateUnits.TryGetValue(a[0][0].Text, out unit)) throw new SqlError("DATEDIFF: unknown date part " + a[0][0].Text);
                    string x = rw(a[1]), y = rw(a[2]);
                    switch (unit) {
                        case "years": return "(CAST(strftime('%Y', " + y + ") AS INTEGER) - CAST(strftime('%Y', " + x + ") AS INTEGER))";
                        case "months": return "((CAST(strftime('%Y', " + y + ") AS INTEGER) - CAST(strftime('%Y', " + x + ") AS INTEGER)) * 12 + CAST(strftime('%m', " + y + ") AS INTEGER) - CAST(strftime('%m', " + x + ") AS INTEGER))";
                        case "days": return "CAST(julianday(date(" + y + ")) - julianday(date(" + x + ")) AS INTEGER)";
                        // DATEDIFF in weeks is whole days divided by 7 here. SQL Server counts the
                        // week boundaries crossed, so from a Saturday to the next Sunday gives 0
                        // here but 1 there.
                        case "weeks": return "(CAST(julianday(date(" + y + ")) - julianday(date(" + x + ")) AS INTEGER) / 7)";
                        case "hours": return "CAST(round((julianday(strftime('%Y-%m-%d %H:00:00', " + y + ")) - julianday(strftime('%Y-%m-%d %H:00:00', " + x + "))) * 24) AS INTEGER)";
                        case "minutes": return "CAST(round((julianday(strftime('%Y-%m-%d %H:%M:00', " + y + ")) - julianday(strftime('%Y-%m-%d %H:%M:00', " + x + "))) * 1440) AS INTEGER)";
                        case "ms": return "CAST(round((julianday(" + y + ") - julianday(" + x + ")) * 86400000) AS INTEGER)";
                        default: return "CAST(round((julianday(strftime('%Y-%m-%d %H:%M:%S', " + y + ")) - julianday(strftime('%Y-%m-%d %H:%M:%S', " + x + "))) * 86400) AS INTEGER)";
                    }
                }
                case "DATEPART": {
                    List<List<Token>> a = TSqlParser.SplitCommas(t, s, e);
                    string unit;
                    DateUnits.TryGetValue(a[0][0].Text, out unit);
                    string fmt = unit == "years" ? "%Y" : unit == "months" ? "%m" : unit == "hours" ? "%H" : unit == "minutes" ? "%M" : unit == "seconds" ? "%S" : unit == "weeks" ? "%W"
                        : a[0][0].Text.StartsWith("dw", StringComparison.OrdinalIgnoreCase) || a[0][0].Is("weekday") ? "%w" : "%d";
                    return "(CAST(strftime('" + fmt + "', " + rw(a[1]) + ") AS INTEGER)" + (fmt == "%w" ? " + 1)" : ")");
                }
                case "OBJECT_ID": {
                    List<List<Token>> a = TSqlParser.SplitCommas(t, s, e);
                    string n = Convert.ToString(Eval(a[0], sc));
                    n = n.Substring(n.LastIndexOf('.') + 1).Trim('[', ']');
                    // OBJECT_ID yields 1 when a table, view, index or stored module of that name
                    // exists, and NULL otherwise. It does not return the object id that SQL Server
                    // returns. Any schema or database part of the name is dropped.
                    return "(SELECT 1 FROM (SELECT name FROM sqlite_master UNION ALL SELECT name FROM sqlite_temp_master UNION ALL SELECT name FROM __standin_modules) WHERE name = '"
                        + n.Replace("'", "''") + "' COLLATE NOCASE LIMIT 1)";
                }
                case "IDENT_CURRENT": return "(SELECT seq FROM sqlite_sequence WHERE name = " + Rw(t, s, e, sc, false, subst) + ")";
            }
            if (f == "IFNULL" || f == "LENGTH")
                return f + "(" + Rw(t, s, e, sc, false, subst) + ")";
            Module m = FindModule(f);
            if (m == null || m.Kind != "FUNCTION") return null;
            List<List<Token>> args = TSqlParser.SplitCommas(t, s, e);
            Dictionary<string, string> inner = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int k = 0; k < m.Params.Count; k++) {
                List<Token> a = k < args.Count && !(args[k].Count == 1 && args[k][0].Is("DEFAULT")) ? args[k] : m.Params[k].Default;
                inner[m.Params[k].Name] = a == null ? "NULL" : rw(a);
            }
            List<Token> body = m.Body;
            int bs = 0, be = body.Count;
            while (be > bs && body[be - 1].Kind == Tk.Semi) be--;
            if (body[bs].Is("(") && TSqlParser.Close(body, bs) == be - 1) { bs++; be--; }
            string sql = Rw(body, bs, be, sc, false, inner);
            return "(" + (m.TableValued || body[bs].Is("SELECT") ? "" : "SELECT ") + sql + ")";
        }
    }
}
