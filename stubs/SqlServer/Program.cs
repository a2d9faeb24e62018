// Stand-in for Microsoft SQL Server (the ZYDB and StatDB databases of ZyDesk): listens on
// 127.0.0.1:PORT, speaks TDS to System.Data.SqlClient and keeps each database as a SQLite file
// DBDIR/<name>.db. A database that does not exist yet is made from SCRIPTDIR/<name>.sql, then
// SCRIPTDIR/<name>.seed.sql (plain T-SQL with GO between batches, as sqlcmd takes it).
//   usage: mono SqlServerStandIn.exe PORT DBDIR [SCRIPTDIR]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn {
    public static class Program {
        public static int Main(string[] args) {
            if (args.Length < 2) {
                Console.Error.WriteLine("usage: SqlServerStandIn.exe PORT DBDIR [SCRIPTDIR]");
                return 2;
            }
            int port = int.Parse(args[0]);
            string dbdir = Path.GetFullPath(args[1]);
            Directory.CreateDirectory(dbdir);
            if (args.Length > 2) {
                foreach (string script in Directory.GetFiles(args[2], "*.sql")) {
                    string name = Path.GetFileNameWithoutExtension(script);
                    if (name.Contains(".") || Session.DbPath(dbdir, name) != null)
                        continue;
                    try {
                        Load(dbdir, name, script);
                        string seed = Path.Combine(args[2], name + ".seed.sql");
                        if (File.Exists(seed)) Load(dbdir, name, seed);
                    }
                    catch (Exception e) {
                        Console.Error.WriteLine("{0}: {1}", Path.GetFileName(script), e.Message);
                        foreach (string f in Directory.GetFiles(dbdir, name + ".db*")) File.Delete(f);
                        return 1;
                    }
                }
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in ready on 127.0.0.1:{0}, databases in {1}", port, dbdir);
            Console.Out.Flush();
            while (true) {
                TcpClient client = listener.AcceptTcpClient();
                Thread t = new Thread(() => new TdsConnection(client, dbdir).Run()) { IsBackground = true, Name = "tds" };
                t.Start();
            }
        }

        /// <summary>Runs a script batch by batch, as sqlcmd does.</summary>
        static void Load(string dbdir, string name, string script) {
            using (Session s = new Session(dbdir)) {
                s.Open(name, true);
                NullSink sink = new NullSink();
                int n = 0;
                foreach (string batch in TSqlParser.SplitGo(File.ReadAllText(script))) {
                    n++;
                    try {
                        s.RunBatch(batch, sink);
                    }
                    catch (Exception e) {
                        throw new Exception(string.Format("batch {0}: {1}\n{2}", n, e.Message, batch.Trim()));
                    }
                }
            }
        }

        class NullSink : ISink {
            public void Result(Column[] cols, System.Collections.Generic.List<object[]> rows, bool inProc) { }
            public void Done(int count, bool inProc) { }
            public void ProcEnd(int status) { }
        }
    }
}
