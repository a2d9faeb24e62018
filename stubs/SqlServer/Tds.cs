// Stand-in for Microsoft SQL Server: the TDS 7.4 protocol as System.Data.SqlClient speaks it
// (pre-login without encryption, login, SQL batches, RPC calls, result sets, row counts, output
// parameters, errors), for one client connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn {
    public class TdsConnection : ISink {
        readonly Stream stream;
        readonly Session session;
        int packetSize = 4096;
        int packetId;
        BinaryWriter w;
        MemoryStream buf;
        int lastDoneAt = -1;
        /// <summary>
        /// Every connection is told this one collation whatever the database, whereas SQL Server
        /// reports the collation of the database the login opens.
        /// </summary>
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };  // Latin1_General_CI_AS, code page 1252
        static readonly Encoding Ansi = GetAnsi();

        static Encoding GetAnsi() {
            try { return Encoding.GetEncoding(1252); } catch { return Encoding.GetEncoding(28591); }
        }

        public TdsConnection(TcpClient client, string dbdir) {
            client.NoDelay = true;
            stream = client.GetStream();
            session = new Session(dbdir);
        }

        public void Run() {
            try {
                while (true) {
                    byte type, status;
                    byte[] msg = ReadMessage(out type, out status);
                    if (msg == null) break;
                    Begin();
                    switch (type) {
                        case 0x12: Prelogin(); break;
                        case 0x10: if (!Login(msg)) { Flush(0x04); return; } break;
                        case 0x01:
                        case 0x03:
                            if ((status & 0x18) != 0) session.Reset();
                            Request(type, msg);
                            break;
                        case 0x06: Done(0xFD, 0x20, 0, 0); break;        // attention: acknowledged
                        case 0x0E: Done(0xFD, 0, 0, 0); break;           // transaction manager request
                        default: Error("Unsupported TDS message type " + type, 50000, 16); Done(0xFD, 0x02, 0, 0); break;
                    }
                    Flush(0x04);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("connection error: " + e); }
            finally {
                session.Dispose();
                stream.Dispose();
            }
        }

        // ------------------------------------------------------------------ framing

        byte[] ReadMessage(out byte type, out byte status) {
            MemoryStream m = new MemoryStream();
            type = 0; status = 0;
            bool first = true;
            while (true) {
                byte[] h = ReadExactly(8);
                if (h == null) return null;
                if (first) { type = h[0]; status = h[1]; first = false; }
                int len = (h[2] << 8) | h[3];
                byte[] body = ReadExactly(len - 8);
                if (body == null) return null;
                m.Write(body, 0, body.Length);
                if ((h[1] & 0x01) != 0) return m.ToArray();
            }
        }

        byte[] ReadExactly(int n) {
            byte[] b = new byte[n];
            int o = 0;
            while (o < n) {
                int r = stream.Read(b, o, n - o);
                if (r <= 0) return null;
                o += r;
            }
            return b;
        }

        void Begin() {
            buf = new MemoryStream();
            w = new BinaryWriter(buf);
            lastDoneAt = -1;
        }

        void Flush(byte type) {
            byte[] data = buf.ToArray();
            int max = packetSize - 8, o = 0;
            do {
                int n = Math.Min(max, data.Length - o);
                bool last = o + n >= data.Length;
                byte[] p = new byte[n + 8];
                p[0] = type; p[1] = (byte)(last ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                p[6] = (byte)(++packetId);
                Array.Copy(data, o, p, 8, n);
                stream.Write(p, 0, p.Length);
                o += n;
            } while (o < data.Length);
            stream.Flush();
        }

        // ------------------------------------------------------------------ pre-login and login

        void Prelogin() {
            // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS; then the terminator.
            byte[][] opts = { new byte[] { 13, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0, 0, 0, 0 }, new byte[] { 0 } };
            int offset = opts.Length * 5 + 1;
            for (int i = 0; i < opts.Length; i++) {
                w.Write((byte)i); WriteBE16(offset); WriteBE16(opts[i].Length);
                offset += opts[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (byte[] o in opts) w.Write(o);
        }

        bool Login(byte[] m) {
            // The user name and password in the login record are never read, so any credentials
            // succeed here, whereas SQL Server refuses a bad login with error 18456.
            int requested = BitConverter.ToInt32(m, 8);
            Func<int, string> field = at => {
                int off = BitConverter.ToUInt16(m, at), len = BitConverter.ToUInt16(m, at + 2);
                return Encoding.Unicode.GetString(m, off, len * 2);
            };
            string database = field(36 + 4 * 8);
            // With no database named in the login, this fixed name is opened, where SQL Server
            // would open the login's default database.
            if (string.IsNullOrEmpty(database)) database = "ZYDB";
            if (!session.Open(database)) {
                Error(string.Format("Cannot open database \"{0}\" requested by the login. The login failed.", database), 4060, 11);
                Done(0xFD, 0x02, 0, 0);
                return false;
            }
            EnvChange(1, session.DbName, "master");
            EnvChange(2, "us_english", "");
            w.Write((byte)0xE3); w.Write((ushort)(3 + Collation.Length)); w.Write((byte)7); w.Write((byte)Collation.Length); w.Write(Collation); w.Write((byte)0);
            if (requested >= 512 && requested <= 32767) packetSize = requested;
            EnvChange(4, packetSize.ToString(), "4096");
            // LOGINACK: SQL interface, TDS 7.4, program name and version 13.0.
            string prog = "Microsoft SQL Server";
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + 1 + prog.Length * 2 + 4));
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            BVarChar(prog);
            w.Write(new byte[] { 13, 0, 0, 0 });
            Done(0xFD, 0, 0, 0);
            return true;
        }

        void EnvChange(byte type, string now, string old) {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + 1 + now.Length * 2 + 1 + old.Length * 2));
            w.Write(type);
            BVarChar(now);
            BVarChar(old);
        }

        // ------------------------------------------------------------------ requests

        void Request(byte type, byte[] m) {
            int p = 0;
            if (m.Length >= 4) {
                int headers = BitConverter.ToInt32(m, 0);
                if (headers >= 4 && headers <= m.Length) p = headers;   // ALL_HEADERS
            }
            string db = session.DbName;
            try {
                if (type == 0x01) {
                    session.RunBatch(Encoding.Unicode.GetString(m, p, m.Length - p), this);
                    DatabaseChanged(db);
                    Finish(0xFD);
                }
                else {
                    string proc;
                    List<Arg> args = ReadRpc(m, ref p, out proc);
                    int status = session.RunRpc(proc, args, this);
                    DatabaseChanged(db);
                    w.Write((byte)0x79); w.Write(status);
                    ushort ordinal = 0;
                    foreach (Arg a in args) {
                        if (a.Output) ReturnValue(ordinal, a);
                        ordinal++;
                    }
                    Done(0xFE, 0, 0, 0);
                }
            }
            catch (Exception e) when (e is SqlError || e is SqliteException) {
                DatabaseChanged(db);
                // A SQLite failure is always reported as number 50000, and every failure at
                // severity 16, whereas SQL Server gives each error its own number and severity.
                Error(e.Message, e is SqlError ? ((SqlError)e).Number : 50000, 16);
                Done(type == 0x01 ? (byte)0xFD : (byte)0xFE, 0x02, 0, 0);
            }
        }

        /// <summary>After USE, the client is told which database is now current.</summary>
        void DatabaseChanged(string old) {
            if (session.DbName != old) EnvChange(1, session.DbName, old);
        }

        List<Arg> ReadRpc(byte[] m, ref int p, out string proc) {
            int nameLen = BitConverter.ToUInt16(m, p); p += 2;
            if (nameLen == 0xFFFF) {
                int id = BitConverter.ToUInt16(m, p); p += 2;
                // Only ID 10 gets a real procedure name; any other well-known procedure ID turns
                // into a name such as sp_11 rather than the procedure SQL Server runs for that ID.
                proc = id == 10 ? "sp_executesql" : "sp_" + id;
            }
            else {
                proc = Encoding.Unicode.GetString(m, p, nameLen * 2); p += nameLen * 2;
                int dot = proc.LastIndexOf('.');
                proc = proc.Substring(dot + 1).Trim('[', ']');
            }
            p += 2;     // option flags
            List<Arg> args = new List<Arg>();
            while (p < m.Length && m[p] != 0x80 && m[p] != 0xFF) {
                int n = m[p++];
                Arg a = new Arg { Name = Encoding.Unicode.GetString(m, p, n * 2) };
                p += n * 2;
                if (a.Name.Length == 0) a.Name = null;
                else if (!a.Name.StartsWith("@")) a.Name = "@" + a.Name;
                a.Output = (m[p++] & 0x01) != 0;
                a.Type = DeclaredType(m, p, out a.Scale);
                a.Value = ReadTypedValue(m, ref p);
                args.Add(a);
            }
            return args;
        }

        /// <summary>The type an RPC parameter is declared with, for sending an output value back in it.</summary>
        static SqlType? DeclaredType(byte[] m, int p, out int scale) {
            scale = 0;
            switch (m[p]) {
                case 0x30: return SqlType.TinyInt;
                case 0x32: case 0x68: return SqlType.Bit;
                case 0x34: return SqlType.SmallInt;
                case 0x38: return SqlType.Int;
                case 0x7F: return SqlType.BigInt;
                case 0x26: return m[p + 1] == 1 ? SqlType.TinyInt : m[p + 1] == 2 ? SqlType.SmallInt : m[p + 1] == 4 ? SqlType.Int : SqlType.BigInt;
                case 0x3B: case 0x3E: case 0x6D: return SqlType.Float;
                case 0x6A: case 0x6C: scale = m[p + 3]; return SqlType.Decimal;
                case 0x3C: case 0x7A: case 0x6E: scale = 4; return SqlType.Decimal;
                case 0x3A: case 0x3D: case 0x6F: case 0x28: case 0x2A: case 0x2B: return SqlType.DateTime;
                case 0xA5: case 0xAD: case 0x22: return SqlType.VarBinary;
            }
            return null;
        }

        /// <summary>TYPE_INFO followed by the value, as a parameter of an RPC request.</summary>
        static object ReadTypedValue(byte[] m, ref int p) {
            byte t = m[p++];
            switch (t) {
                case 0x1F: return null;
                case 0x30: return (long)m[p++];
                case 0x32: return m[p++] != 0;
                case 0x34: p += 2; return (long)BitConverter.ToInt16(m, p - 2);
                case 0x38: p += 4; return (long)BitConverter.ToInt32(m, p - 4);
                case 0x7F: p += 8; return BitConverter.ToInt64(m, p - 8);
                case 0x3B: p += 4; return (double)BitConverter.ToSingle(m, p - 4);
                case 0x3E: p += 8; return BitConverter.ToDouble(m, p - 8);
                case 0x3D: p += 8; return DateTimeValue(m, p - 8, 8);
                case 0x3A: p += 4; return DateTimeValue(m, p - 4, 4);
                case 0x3C: p += 8; return Money(m, p - 8, 8);
                case 0x7A: p += 4; return Money(m, p - 4, 4);
                case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: {
                    p++;    // max length
                    int len = m[p++];
                    if (len == 0) return null;
                    int at = p;
                    p += len;
                    switch (t) {
                        case 0x24: { byte[] g = new byte[16]; Array.Copy(m, at, g, 0, 16); return new Guid(g).ToString(); }
                        case 0x26: return len == 1 ? m[at] : len == 2 ? BitConverter.ToInt16(m, at) : len == 4 ? BitConverter.ToInt32(m, at) : BitConverter.ToInt64(m, at);
                        case 0x68: return m[at] != 0;
                        case 0x6D: return len == 4 ? (double)BitConverter.ToSingle(m, at) : BitConverter.ToDouble(m, at);
                        case 0x6E: return Money(m, at, len);
                        default: return DateTimeValue(m, at, len);
                    }
                }
                case 0x6A: case 0x6C: {
                    p++;
                    p++;                // precision
                    int scale = m[p++];
                    int len = m[p++];
                    if (len == 0) return null;
                    bool positive = m[p] == 1;
                    decimal v = 0;
                    for (int i = len - 1; i >= 1; i--) v = v * 256 + m[p + i];
                    p += len;
                    for (int i = 0; i < scale; i++) v /= 10;
                    return positive ? v : -v;
                }
                case 0x28: {
                    int len = m[p++];
                    if (len == 0) return null;
                    int days = m[p] | m[p + 1] << 8 | m[p + 2] << 16;
                    p += 3;
                    return new DateTime(1, 1, 1).AddDays(days);
                }
                case 0x29: case 0x2A: case 0x2B: {
                    int scale = m[p++];
                    int len = m[p++];
                    if (len == 0) return null;
                    int timeLen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    long units = 0;
                    for (int i = timeLen - 1; i >= 0; i--) units = units * 256 + m[p + i];
                    for (int i = scale; i < 7; i++) units *= 10;
                    DateTime d = new DateTime(1900, 1, 1);
                    // For DATETIMEOFFSET the two trailing offset bytes are passed over by p +=
                    // len, so the UTC date and time TDS carries come back with the offset lost,
                    // while SQL Server keeps it.
                    if (t != 0x29) {
                        int days = m[p + timeLen] | m[p + timeLen + 1] << 8 | m[p + timeLen + 2] << 16;
                        d = new DateTime(1, 1, 1).AddDays(days);
                    }
                    p += len;
                    return d.AddTicks(units);
                }
                case 0xA5: case 0xA7: case 0xAD: case 0xAF: case 0xE7: case 0xEF: {
                    int max = BitConverter.ToUInt16(m, p); p += 2;
                    bool chars = t == 0xA7 || t == 0xAF || t == 0xE7 || t == 0xEF;
                    if (chars) p += 5;
                    byte[] data;
                    if (max == 0xFFFF) data = ReadPlp(m, ref p);
                    else {
                        int len = BitConverter.ToUInt16(m, p); p += 2;
                        if (len == 0xFFFF) return null;
                        data = new byte[len];
                        Array.Copy(m, p, data, 0, len);
                        p += len;
                    }
                    if (data == null) return null;
                    if (!chars) return data;
                    return t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(data) : Ansi.GetString(data);
                }
                case 0x22: case 0x23: case 0x63: {
                    p += 4;
                    if (t != 0x22) p += 5;
                    int len = BitConverter.ToInt32(m, p); p += 4;
                    if (len == -1) return null;
                    byte[] data = new byte[len];
                    Array.Copy(m, p, data, 0, len);
                    p += len;
                    return t == 0x22 ? (object)data : t == 0x63 ? Encoding.Unicode.GetString(data) : Ansi.GetString(data);
                }
            }
            // Table-valued, XML and sql_variant parameters, among others, end here with an error,
            // though SQL Server accepts them.
            throw new SqlError("Parameter data type 0x" + t.ToString("X2") + " is not supported by this server.");
        }

        static byte[] ReadPlp(byte[] m, ref int p) {
            ulong total = BitConverter.ToUInt64(m, p); p += 8;
            if (total == 0xFFFFFFFFFFFFFFFF) return null;
            MemoryStream r = new MemoryStream();
            while (true) {
                int len = BitConverter.ToInt32(m, p); p += 4;
                if (len == 0) break;
                r.Write(m, p, len);
                p += len;
            }
            return r.ToArray();
        }

        static DateTime DateTimeValue(byte[] m, int at, int len) {
            if (len == 4)
                return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(m, at)).AddMinutes(BitConverter.ToUInt16(m, at + 2));
            return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(m, at)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(m, at + 4) * 10 / 3.0));
        }

        static decimal Money(byte[] m, int at, int len) {
            long v = len == 4 ? BitConverter.ToInt32(m, at) : ((long)BitConverter.ToInt32(m, at) << 32) | BitConverter.ToUInt32(m, at + 4);
            return v / 10000m;
        }

        // ------------------------------------------------------------------ results (ISink)

        public void Result(Column[] cols, List<object[]> rows, bool inProc) {
            bool[] plp = new bool[cols.Length];
            for (int c = 0; c < cols.Length; c++)
                foreach (object[] r in rows)
                    if (r[c] is string && ((string)r[c]).Length > 4000 || r[c] is byte[] && ((byte[])r[c]).Length > 8000) plp[c] = true;
            w.Write((byte)0x81);
            w.Write((ushort)cols.Length);
            for (int c = 0; c < cols.Length; c++) {
                w.Write(0);                     // user type
                w.Write((ushort)0x0009);        // nullable, updatable unknown
                TypeInfo(cols[c], plp[c]);
                BVarChar(cols[c].Name);
            }
            foreach (object[] r in rows) {
                w.Write((byte)0xD1);
                for (int c = 0; c < cols.Length; c++) Value(cols[c], r[c], plp[c]);
            }
            Done(inProc ? (byte)0xFF : (byte)0xFD, 0x10 | 0x01, 0xC1, rows.Count);
        }

        public void Done(int count, bool inProc) {
            Done(inProc ? (byte)0xFF : (byte)0xFD, 0x10 | 0x01, 0, count);
        }

        public void ProcEnd(int status) {
            w.Write((byte)0x79); w.Write(status);
            Done(0xFE, 0x01, 0, 0);
        }

        void Finish(byte token) {
            if (lastDoneAt >= 0) {
                // The last DONE of the batch says no more results follow.
                byte[] b = buf.GetBuffer();
                b[lastDoneAt + 1] &= 0xFE;
                if (b[lastDoneAt] == 0xFF) b[lastDoneAt] = 0xFD;
            }
            else Done(token, 0, 0, 0);
        }

        void ReturnValue(ushort ordinal, Arg a) {
            Column c = new Column { Name = a.Name, Type = SqlType.NVarChar };
            object v = a.Value;
            if (a.Type != null && v != null) {
                c.Type = a.Type.Value;
                c.Scale = a.Scale;
                v = Values.Coerce(v, c.Type);
                if (c.Type == SqlType.DateTime) v = Values.ToDate(v);
            }
            else if (v is long) { c.Type = SqlType.BigInt; }
            else if (v is double) c.Type = SqlType.Float;
            else if (v is decimal) { c.Type = SqlType.Decimal; c.Scale = 4; }
            else if (v is byte[]) c.Type = SqlType.VarBinary;
            else if (v is DateTime) c.Type = SqlType.DateTime;
            else if (v != null) v = Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
            w.Write((byte)0xAC);
            w.Write(ordinal);
            BVarChar(a.Name);
            w.Write((byte)0x01);
            w.Write(0);
            w.Write((ushort)0x0009);
            bool plp = v is string && ((string)v).Length > 4000 || v is byte[] && ((byte[])v).Length > 8000;
            TypeInfo(c, plp);
            Value(c, v, plp);
        }

        void TypeInfo(Column c, bool plp) {
            switch (c.Type) {
                case SqlType.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                case SqlType.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                case SqlType.SmallInt: w.Write((byte)0x26); w.Write((byte)2); break;
                case SqlType.TinyInt: w.Write((byte)0x26); w.Write((byte)1); break;
                case SqlType.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                case SqlType.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                // Decimals are always described as precision 38 here, whatever precision the
                // column or value has in SQL Server.
                case SqlType.Decimal: w.Write((byte)0x6A); w.Write((byte)17); w.Write((byte)38); w.Write((byte)c.Scale); break;
                // Every date or time value goes out as DATETIME, so a time of day keeps only
                // 1/300-second steps, where SQL Server sends DATE, TIME and DATETIME2 each with
                // its own type and precision.
                case SqlType.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                case SqlType.VarBinary: w.Write((byte)0xA5); w.Write((ushort)(plp ? 0xFFFF : 8000)); break;
                default: w.Write((byte)0xE7); w.Write((ushort)(plp ? 0xFFFF : 8000)); w.Write(Collation); break;
            }
        }

        void Value(Column c, object v, bool plp) {
            switch (c.Type) {
                case SqlType.Int: case SqlType.BigInt: case SqlType.SmallInt: case SqlType.TinyInt: {
                    int len = c.Type == SqlType.Int ? 4 : c.Type == SqlType.BigInt ? 8 : c.Type == SqlType.SmallInt ? 2 : 1;
                    if (v == null) { w.Write((byte)0); return; }
                    long l = Convert.ToInt64(v);
                    w.Write((byte)len);
                    if (len == 1) w.Write((byte)l); else if (len == 2) w.Write((short)l); else if (len == 4) w.Write((int)l); else w.Write(l);
                    return;
                }
                case SqlType.Bit:
                    if (v == null) { w.Write((byte)0); return; }
                    w.Write((byte)1); w.Write((byte)(Convert.ToBoolean(v) ? 1 : 0));
                    return;
                case SqlType.Float:
                    if (v == null) { w.Write((byte)0); return; }
                    w.Write((byte)8); w.Write(Convert.ToDouble(v));
                    return;
                case SqlType.Decimal: {
                    if (v == null) { w.Write((byte)0); return; }
                    decimal d = Convert.ToDecimal(v);
                    for (int i = 0; i < c.Scale; i++) d *= 10;
                    // Math.Round defaults to banker's rounding, so 2.5 units at the column's scale
                    // becomes 2 rather than 3, whereas SQL Server rounds a half away from zero.
                    d = Math.Round(d);
                    w.Write((byte)17);
                    w.Write((byte)(d >= 0 ? 1 : 0));
                    int[] bits = decimal.GetBits(Math.Abs(d));
                    w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
                    return;
                }
                case SqlType.DateTime: {
                    if (v == null) { w.Write((byte)0); return; }
                    DateTime d = (DateTime)v;
                    // Dates before 1753, the DATETIME minimum, are silently raised to 1753-01-01,
                    // whereas SQL Server fails such a conversion with an out-of-range error.
                    if (d < new DateTime(1753, 1, 1)) d = new DateTime(1753, 1, 1);
                    w.Write((byte)8);
                    w.Write((int)(d.Date - new DateTime(1900, 1, 1)).TotalDays);
                    w.Write((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 3 / 10));
                    return;
                }
                default: {
                    byte[] data = v == null ? null : v is byte[] ? (byte[])v : Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                    if (!plp) {
                        if (data == null) w.Write((ushort)0xFFFF);
                        else { w.Write((ushort)data.Length); w.Write(data); }
                        return;
                    }
                    if (data == null) { w.Write(0xFFFFFFFFFFFFFFFF); return; }
                    w.Write((ulong)data.Length);
                    if (data.Length > 0) { w.Write(data.Length); w.Write(data); }
                    w.Write(0);
                    return;
                }
            }
        }

        void Error(string msg, int number, byte cls) {
            string server = "localhost";
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + server.Length * 2 + 1 + 4));
            w.Write(number);
            w.Write((byte)1);
            w.Write(cls);
            w.Write((ushort)msg.Length); w.Write(Encoding.Unicode.GetBytes(msg));
            BVarChar(server);
            BVarChar("");
            w.Write(1);
        }

        void Done(byte token, ushort status, ushort cmd, long count) {
            w.Flush();
            lastDoneAt = (int)buf.Position;
            w.Write(token);
            w.Write(status);
            w.Write(cmd);
            w.Write(count);
        }

        void BVarChar(string s) {
            if (s.Length > 255) s = s.Substring(0, 255);
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        void WriteBE16(int v) { w.Write((byte)(v >> 8)); w.Write((byte)v); }
    }
}
