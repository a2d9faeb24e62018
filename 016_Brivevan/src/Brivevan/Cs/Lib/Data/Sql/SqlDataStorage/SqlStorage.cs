/*
 * Runs SQL Server commands through System.Data.SqlClient and returns fully buffered results that
 * outlive the connection. SqlStorageRequestHandler opens a new connection for each call. Its
 * ExecuteReader turns each row into a SqlEntry with typed values and DBNulls replaced by defaults,
 * computes a SHA-1 hash for each row and packs the schema and rows into a SqlStorageResult.
 * SqlStorageDataReader then presents that result through the DbDataReader API. Hashing borrows
 * MemoryStream, BinaryFormatter and SHA-1 objects from ItemPool, whose factories the handler's
 * static constructor sets. SqlStoragePointerResult holds row hashes in place of rows and resolves
 * them from a DataStorage, and ClearFromSender and ClearAll drop stored entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using Brivevan.Cs.Lib.Data.Sql.SqlDataStorage.Requests;

namespace Brivevan.Cs.Lib.Data.Sql.SqlDataStorage
{
    /// <summary>
    /// One row's column values in reader order; Columns is the array passed to the constructor, not
    /// a copy.
    /// </summary>
    internal struct SqlEntry
    {
        public readonly object[] Columns;

        /// <summary>
        /// Converts the reader's current row by switching on each column's CLR type name. A DBNull
        /// becomes the type's default (0, false, DateTime.MinValue) or an empty string or byte
        /// array, so a NULL INT reads back as 0 and cannot be told apart from a stored 0. Any type
        /// not listed, such as decimal, Guid or double, throws NotImplementedException and stops
        /// the whole read.
        /// </summary>
        public static SqlEntry FromSqlReader(DbDataReader reader)
        {
            object[] cols = new object[reader.FieldCount];
            for (int c = 0; c < reader.FieldCount; c++)
            {
                string typename = reader.GetFieldType(c).FullName;
                switch (typename)
                {
                    case "System.Int16": cols[c] = GetValue<Int16>(reader.GetValue(c)); break;
                    case "System.Int32": cols[c] = GetValue<Int32>(reader.GetValue(c)); break;
                    case "System.Int64": cols[c] = GetValue<Int64>(reader.GetValue(c)); break;
                    case "System.String": cols[c] = GetValue<string>(reader.GetValue(c), string.Empty); break;
                    case "System.Byte[]": cols[c] = GetValue<byte[]>(reader.GetValue(c), new byte[0]); break;
                    case "System.Boolean": cols[c] = GetValue<bool>(reader.GetValue(c)); break;
                    case "System.DateTime": cols[c] = GetValue<DateTime>(reader.GetValue(c)); break;
                    default: throw new NotImplementedException("Typename not implemented: " + typename);
                }
            }
            return new SqlEntry(cols);
        }

        private static TResult GetValue<TResult>(object o)
        {
            return GetValue<TResult>(o, default(TResult));
        }
        private static TResult GetValue<TResult>(object o, TResult defaultresult)
        {
            if (o is DBNull)
            {
                return defaultresult;
            }
            else
            {
                // A plain unboxing cast, which works because each case is chosen from the column's
                // own field type; a mismatched TResult would throw InvalidCastException.
                return (TResult)o;
            }
        }

        /// <summary>
        /// Recomputed on every read by serializing and hashing all columns, so rows with equal
        /// values in the same order share one hash and therefore one storage key.
        /// </summary>
        public string Hash => SqlStorageRequestHandler.ComputeHash(this.Columns);

        public SqlEntry(object[] values)
        {
            this.Columns = values;
        }
    }

    public class ConnectionConfig
    {
        public static readonly ConnectionConfig Empty = new ConnectionConfig(string.Empty, 0);

        private string host;
        public string Host => host;

        private int port;
        public int Port => port;

        /// <summary>
        /// Needs a non-empty host and a port above zero, so Empty, with port 0, is never valid.
        /// </summary>
        public bool IsValid => string.IsNullOrEmpty(this.host) == false && port > 0;

        public ConnectionConfig(string host, int port)
        {
            this.host = host;
            this.port = port;
        }
    }    

    public class SqlStorageClient
    {
        private SqlStorageRequestHandler localstorage;

        private TimeSpan LastFailedAttempt
        {
            get
            {
                // Elapsed time since lastfailedattempt; while that is still DateTime.MinValue the
                // span reaches back to year 1.
                return DateTime.Now - this.lastfailedattempt;
            }
        }
        private DateTime lastfailedattempt = DateTime.MinValue;
        private Guid sender = Guid.NewGuid();


        public SqlStorageClient(ConnectionConfig config, System.Data.SqlClient.SqlConnectionStringBuilder sqlconnectionstringbuilder)
        {
            // Each client gets its own handler and DataStorage instance, but DataStorage keeps its
            // data in static stores, so clients share stored entries and a clear from one empties
            // them for all.
            this.localstorage = new SqlStorageRequestHandler(sqlconnectionstringbuilder, new Data.Sql.SqlDataStorage.DataStorage());
        }

        public int ExecuteNonQuery(System.Data.SqlClient.SqlCommand command, ChangeRange onchanges)
        {
            return this.localstorage.ExecuteNonQuery(command);
        }

        public SqlStorageDataReader ExecuteReader(System.Data.SqlClient.SqlCommand command, ChangeRange onchanges)
        {
            // Runs the query to completion and wraps the buffered result, so the returned reader
            // holds no connection.
            return new SqlStorageDataReader(localstorage.ExecuteReader(command));
        }

        /// <summary>
        /// Serializes into memory first and then writes all the bytes in one Write call, adding no
        /// length prefix or delimiter around them.
        /// </summary>
        public static void Send(BinaryFormatter formatter, System.IO.Stream stream, object request)
        {
            using (MemoryStream serializedrequest = new MemoryStream())
            {
                formatter.Serialize(serializedrequest, request);
                var serializedbytes = serializedrequest.ToArray();
                stream.Write(serializedbytes, 0, serializedbytes.Length);
                serializedrequest.Close();
            }
        }        
    }

    /// <summary>
    /// Forward-only reader over rows already held in memory. The typed getters are direct casts, so
    /// each needs the exact boxed type; for example, GetInt64 on an Int32 column throws
    /// InvalidCastException.
    /// </summary>
    public class SqlStorageDataReader : DbDataReader
    {
        /// <summary>
        /// Starts before the first row, so CurrentRow and every getter throw
        /// IndexOutOfRangeException until Read has been called and returned true.
        /// </summary>
        private int position = -1;

        public SqlStorageDataReader(SqlStorageResult result)
        {
            // Keeps the result's arrays by reference rather than copying them.
            rows = result.Rows;
            rownames = result.Rownames;
            typenames = result.TypeNames;
            fieldcount = result.FieldCount;
        }

        private int fieldcount;
        private string[] rownames;
        private string[] typenames;
        private object[][] rows;        

        public object[] CurrentRow
        {
            get
            {
                return this.rows[this.position];
            }
        }
        
        public override object this[string name]
        {
            get
            {
                // GetOrdinal returns -1 for an unknown name, so the lookup then throws
                // IndexOutOfRangeException.
                return this.CurrentRow[this.GetOrdinal(name)];
            }
        }

        public override object this[int ordinal]
        {
            get
            {
                return CurrentRow[ordinal];
            }
        }

        /// <summary>
        /// Nothing to release, because the rows live in memory.
        /// </summary>
        public override void Close()
        {
        }

        public override int Depth
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public override int FieldCount
        {
            get
            {
                return this.fieldcount;
            }
        }

        public override bool GetBoolean(int ordinal)
        {
            return (bool)this.CurrentRow[ordinal];
        }

        public override byte GetByte(int ordinal)
        {
            return (byte)this.CurrentRow[ordinal];
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            throw new NotImplementedException();
        }

        public override char GetChar(int ordinal)
        {
            return (char)this.CurrentRow[ordinal];
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            throw new NotImplementedException();
        }

        public override string GetDataTypeName(int ordinal)
        {
            return this.typenames[ordinal];
        }

        public override DateTime GetDateTime(int ordinal)
        {
            return (DateTime)this.CurrentRow[ordinal];
        }

        public override decimal GetDecimal(int ordinal)
        {
            return (decimal)this.CurrentRow[ordinal];
        }

        public override double GetDouble(int ordinal)
        {
            return (double)this.CurrentRow[ordinal];
        }

        public override System.Collections.IEnumerator GetEnumerator()
        {
            throw new NotImplementedException();
        }

        public override Type GetFieldType(int ordinal)
        {
            // Turns the stored full type name, such as System.Int32, back into a Type;
            // Type.GetType returns null for a name it cannot resolve.
            return Type.GetType(this.typenames[ordinal]);
        }

        public override float GetFloat(int ordinal)
        {
            return (float)this.CurrentRow[ordinal];
        }

        public override Guid GetGuid(int ordinal)
        {
            return (Guid)this.CurrentRow[ordinal];
        }

        public override short GetInt16(int ordinal)
        {
            return (short)this.CurrentRow[ordinal];
        }

        public override int GetInt32(int ordinal)
        {
            return (int)this.CurrentRow[ordinal];
        }

        public override long GetInt64(int ordinal)
        {
            return (long)this.CurrentRow[ordinal];
        }

        public override string GetName(int ordinal)
        {
            return rownames[ordinal];
        }

        public override int GetOrdinal(string name)
        {
            // Linear, case-sensitive search; when names repeat the first matching column wins, and
            // -1 means no match.
            for (int i = 0; i < rownames.Length; i++)
            {
                if (rownames[i].Equals(name))
                {
                    return i;
                }
            }
            return -1;
        }

        public override DataTable GetSchemaTable()
        {
            throw new NotImplementedException();
        }

        public override string GetString(int ordinal)
        {
            object o = this.CurrentRow[ordinal];
            // Maps DBNull to an empty string instead of failing on the cast.
            if (o is DBNull)
            {
                return string.Empty;
            }
            return (string)o;
        }

        public override object GetValue(int ordinal)
        {
            return this.CurrentRow[ordinal];
        }

        public override int GetValues(object[] values)
        {
            throw new NotImplementedException();
        }

        public override bool HasRows
        {
            get
            {
                // True whenever the result holds any row, however far Read has advanced.
                return rows.Length != 0;
            }
        }

        public override bool IsClosed
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public override bool IsDBNull(int ordinal)
        {
            // Tests only for a null reference, not for DBNull; rows built by SqlEntry hold default
            // values in place of NULL, so for those rows this returns false.
            return this.CurrentRow[ordinal] == null;
        }

        public override bool NextResult()
        {
            throw new NotImplementedException();
        }

        public override bool Read()
        {
            // Increments before comparing: with 2 rows, successive calls move position to 0 and 1
            // and return true, then to 2 and return false, and any further calls keep returning
            // false.
            return ++this.position < this.rows.Length;
        }

        public override int RecordsAffected
        {
            get
            {
                throw new NotImplementedException();
            }
        }
    } // SqlStorageDataReader

    /// <summary>
    /// Result schema plus one hash per row in place of the row values; the constructor's rownames
    /// parameter fills FieldNames.
    /// </summary>
    internal class SqlStoragePointerResult
    {
        public readonly int FieldCount;
        public readonly int RecordsAffected;
        public readonly string[] FieldNames;
        public readonly string[] TypeNames;
        public readonly string[] HashValues;

        public SqlStoragePointerResult(int fieldcount, int recordsaffected, string[] rownames, string[] typenames, string[] hashvalues)
        {
            this.FieldCount = fieldcount;
            this.RecordsAffected = recordsaffected;
            this.FieldNames = rownames;
            this.TypeNames = typenames;
            this.HashValues = hashvalues;
        }

        public SqlStorageResult ToResult(DataStorage storage)
        {
            return new SqlStorageResult(FieldCount, RecordsAffected, FieldNames, TypeNames, SolveRowsFromStorage(storage, HashValues));
        }

        /// <summary>
        /// Looks up each hash as a stored SqlEntry, ignoring expiry. A hash that is not found
        /// leaves its slot null, so the array has one slot per hash in the same order. Duplicate
        /// hashes resolve to the same Columns array.
        /// </summary>
        public static object[][] SolveRowsFromStorage(DataStorage storage, string[] hashvalues)
        {
            object[][] rows = new object[hashvalues.Length][];            
            for (int i = 0; i < hashvalues.Length; i++)
            {
                if(storage.TryGet(hashvalues[i], true, out SqlEntry entry))
                {
                    rows[i] = entry.Columns;
                }
            }
            return rows;
        }
    }

    public class SqlStorageRequestHandler
    {
        private const string logId = "SqlStorageRequestHandler";        

        static SqlStorageRequestHandler()
        {
            // The static constructor runs before any static member such as ComputeHash is used, so
            // the pools have factories before any hashing starts.
            ItemPool<SHA1CryptoServiceProvider>.SetFactory(() => { return new SHA1CryptoServiceProvider(); });
            ItemPool<BinaryFormatter>.SetFactory(() => { return new BinaryFormatter(); });
            ItemPool<MemoryStream>.SetFactory(() => { return new MemoryStream(); });
        }

            public static string ComputeHash(string s)
        {
            // Hashes the string's UTF-8 bytes.
            return ComputeHash(Encoding.UTF8.GetBytes(s));
        }

        public static string ComputeHash(object[] objects)
        {
            MemoryStream ms = null;
            BinaryFormatter bf = null;
            try
            {
                ms = ItemPool<MemoryStream>.FromPool();
                // A pooled stream keeps what its previous user wrote; truncating to zero discards
                // that, so the hash covers only these objects.
                ms.SetLength(0);

                bf = ItemPool<BinaryFormatter>.FromPool();
                for (int i = 0; i < objects.Length; i++)
                {
                    // Writes the values back to back into one buffer; BinaryFormatter includes
                    // type information, so 1 as Int32 and 1 as Int64 hash differently.
                    bf.Serialize(ms, objects[i]);
                }

                return ComputeHash(ms.ToArray());
            }
            finally
            {
                // Release ignores null, so if FromPool threw before both objects were taken, only
                // the ones actually obtained go back to the pool.
                ItemPool<BinaryFormatter>.Release(bf);
                ItemPool<MemoryStream>.Release(ms);
            }
        }

        public static string ComputeHash(byte[] bytes)
        {
            SHA1CryptoServiceProvider sha1 = null;
            try
            {
                // While the instance is out of the pool no other caller can take it, so each hash
                // computation has its own SHA-1 object.
                sha1 = ItemPool<SHA1CryptoServiceProvider>.FromPool();
                // The SHA-1 digest is 20 bytes, which Base64 turns into 28 characters ending in
                // one '='.
                var hash = sha1.ComputeHash(bytes);
                // Encodes the raw 20 SHA-1 bytes as Base64, so each digest maps to a distinct string.
                return Convert.ToBase64String(hash);
            }
            finally
            {
                ItemPool<SHA1CryptoServiceProvider>.Release(sha1);
            }
        }

        private System.Data.SqlClient.SqlConnectionStringBuilder sqlconnectionstringbuilder;
        private Data.Sql.SqlDataStorage.DataStorage storage;

        /// <summary>
        /// Reads and sets the expiry of this handler's own DataStorage instance only, even though
        /// the stored data is shared.
        /// </summary>
        public TimeSpan Expires
        {
            get
            {
                return this.storage.Expires;
            }
            set
            {
                this.storage.Expires = value;
            }
        }

        public DateTime LastReset => this.lastreset;
        public long TotalStorageCount => this.storage.Count;
        public int TotalRequestCount => this.totalrequestcount;
        public int FetchFromStorageCount => this.fetchfromstoragecount;
        public double StorageRequestAverage => this.storagerequestaverage;
        public double SqlRequestAverage => this.sqlrequestaverage;

        private DateTime lastreset = DateTime.Now;
        /// <summary>
        /// Maps a sender's Guid to the hashes it stored, so that a SenderOnly clear can remove just
        /// that sender's entries.
        /// </summary>
        private Dictionary<Guid, HashSet<string>> request_owner_map = new Dictionary<Guid, HashSet<string>>();

        private int totalrequestcount = 0;
        private object totalrequestcountlock = new object();
        private int fetchfromstoragecount = 0;
        private object fetchfromstoragecountlock = new object();
        private double storagerequestaverage = 0;
        private double sqlrequestaverage = 0;
        /// <summary>
        /// Guards both running averages.
        /// </summary>
        private object averagemeasurerlock = new object();

        public SqlStorageRequestHandler(System.Data.SqlClient.SqlConnectionStringBuilder sqlconnectionstringbuilder, Data.Sql.SqlDataStorage.DataStorage storage)
        {
            this.sqlconnectionstringbuilder = sqlconnectionstringbuilder;
            this.storage = storage;
        }

        /// <summary>
        /// Times a block from construction to Dispose. The elapsed milliseconds go to the storage
        /// average or the SQL average, chosen by StorageResult, which stays false until set.
        /// </summary>
        private class TimeMeasure : IDisposable
        {
            private SqlStorageRequestHandler requesthandler;
            private bool storageresult;
            public bool StorageResult
            {
                get
                {
                    return this.storageresult;
                }
                set
                {
                    this.storageresult = value;
                }
            }

            private DateTime begin = DateTime.Now;

            public TimeMeasure(SqlStorageRequestHandler requesthandler)
            {
                this.requesthandler = requesthandler;
            }

            void IDisposable.Dispose()
            {
                var duration = (DateTime.Now - begin).TotalMilliseconds;
                if (this.storageresult)
                {
                    this.requesthandler.AddStorageRequestDuration(duration);
                }
                else
                {
                    this.requesthandler.AddSqlRequestDuration(duration);
                }
            }
        }        

        public int ExecuteNonQuery(SqlCommand command)
        {
            int rowaffected;
            using (var conn = GetSqlConnection())
            {
                command.Connection = conn;
                rowaffected = command.ExecuteNonQuery();
                if (rowaffected < 1)
                {
                    using (SqlCommand cmd = new SqlCommand("SELECT @@ROWCOUNT", conn))
                    {
                        rowaffected = (int)cmd.ExecuteScalar();
                    }
                }
                conn.Close();
            }
            return rowaffected;
        }

        /// <summary>
        /// Buffers the whole result while the connection is open. Column names and CLR type names
        /// are read once from the schema, then each row is converted by SqlEntry.FromSqlReader.
        /// StorageResult is never set here, so the elapsed time always goes into the SQL average.
        /// </summary>
        public SqlStorageResult ExecuteReader(System.Data.SqlClient.SqlCommand command)
        {
            using (new TimeMeasure(this))
            {
                SqlStoragePointerResult result;
                List<SqlEntry> response = new List<SqlEntry>();
                using (var conn = this.GetSqlConnection())
                {
                    command.Connection = conn;
                    using (var reader = command.ExecuteReader())
                    {
                        // Read before any rows; SqlClient reports -1 here for a plain SELECT.
                        var recordsaffected = reader.RecordsAffected;
                        var fieldcount = reader.FieldCount;
                        string[] fieldnames = new string[fieldcount];
                        string[] typenames = new string[fieldcount];
                        for (int i = 0; i < fieldcount; i++)
                        {
                            fieldnames[i] = reader.GetName(i);
                            typenames[i] = reader.GetFieldType(i).FullName;
                        }

                        var hashvalues = new List<string>();
                        while (reader.Read())
                        {
                            SqlEntry entry = SqlEntry.FromSqlReader(reader);
                            response.Add(entry);
                            // Each row costs one serialization and one SHA-1 computation.
                            hashvalues.Add(entry.Hash);
                        }

                        result = new SqlStoragePointerResult(fieldcount, recordsaffected, fieldnames, typenames, hashvalues.ToArray());
                        reader.Close();
                    }
                    conn.Close();
                }
                // Copies each entry's Columns reference into a jagged array; the column arrays
                // themselves are shared, not copied.
                var objectsresult = new object[response.Count][];
                for (int i = 0; i < response.Count; i++)
                {
                    objectsresult[i] = response[i].Columns;
                }
                return new SqlStorageResult(result.FieldCount, result.RecordsAffected, result.FieldNames, result.TypeNames, objectsresult);
            }
        }

        private void AddStorageRequestDuration(double ms)
        {
            lock (this.averagemeasurerlock)
            {
                try
                {
                    // Running mean that expects fetchfromstoragecount to already include the
                    // current request: with average 10, count 3 and a new 16 ms, (10·2 + 16) / 3 =
                    // 12.
                    this.storagerequestaverage = ((this.storagerequestaverage * (this.fetchfromstoragecount - 1)) + ms) / this.fetchfromstoragecount;
                }
                catch (Exception e)
                {                    
                    Log.LogExceptionLowLevel(logId, "AddStorageRequestDuration error: ", e);
                }
            }
        }
        private void AddSqlRequestDuration(double ms)
        {
            lock (this.averagemeasurerlock)
            {
                try
                {
                    // The same running mean over SQL-served requests, counted as totalrequestcount
                    // minus fetchfromstoragecount: with average 20, a count that reaches 4 with
                    // this request and a new 32 ms, (20·3 + 32) / 4 = 23.
                    this.sqlrequestaverage = ((this.sqlrequestaverage * (this.totalrequestcount - this.fetchfromstoragecount - 1)) + ms) / (this.totalrequestcount - this.fetchfromstoragecount);
                }
                catch (Exception e)
                {                    
                    Log.LogExceptionLowLevel(logId, "AddSqlRequestDuration error: ", e);
                }
            }
        }

        /// <summary>
        /// Returns an open connection that the caller owns and must dispose. On failure it writes
        /// to the console and the log, clears every SqlClient connection pool in the process, which
        /// discards idle pooled connections for all connection strings, and then rethrows.
        /// </summary>
        private System.Data.SqlClient.SqlConnection GetSqlConnection()
        {
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection();            
            conn.ConnectionString = this.sqlconnectionstringbuilder.ConnectionString;            
            try
            {
                conn.Open();
                return conn;
            }
            catch (Exception e)
            {
                Console.WriteLine("SqlStorageRequestHandler.GetSqlConnection: {0}", e.Message);
                Log.LogExceptionLowLevel(logId, "GetSqlConnection error: ", e);
                System.Data.SqlClient.SqlConnection.ClearAllPools();
                throw e;
            }
        }
        
        /// <summary>
        /// SenderOnly removes each hash the sender recorded, looked up under
        /// DataItem&lt;SqlStoragePointerResult&gt;, then empties the sender's set but keeps its map
        /// entry. All clears everything, and any other ChangeRange value does nothing.
        /// </summary>
        private void ClearFromSender(Guid sender, ChangeRange onchanges)
        {
            switch (onchanges)
            {
                case ChangeRange.SenderOnly:
                    {
                        if (this.request_owner_map.TryGetValue(sender, out var hashset))
                        {
                            string[] arr = hashset.ToArray();
                            for (int i = 0; i < arr.Length; i++)
                            {
                                this.storage.Remove<SqlStoragePointerResult>(arr[i]);
                            }
                            hashset.Clear();
                        }
                        break;
                    }
                case ChangeRange.All:
                    {
                        this.ClearAll();
                        break;
                    }
            }
        }

        /// <summary>
        /// Erases all cached data
        /// </summary>
        public void ClearAll()
        {
            // Clears every registered stored type, not only data written through this handler,
            // because DataStorage keeps its data in static stores.
            this.storage.ClearStorage();
            this.request_owner_map.Clear();
            this.lastreset = DateTime.Now;
        }
    } // class SqlStorageRequestHandler

    /// <summary>
    /// Serializable snapshot of a query: schema arrays indexed by column ordinal, and Rows with one
    /// object[] per row. The readonly fields only block reassignment; the arrays they point to are
    /// shared and can still change in place.
    /// </summary>
    [Serializable]
    public struct SqlStorageResult
    {
        public readonly int FieldCount;
        public readonly int RecordsAffected;
        public readonly string[] Rownames;
        public readonly string[] TypeNames;
        public readonly object[][] Rows;
        public SqlStorageResult(int fieldcount, int recordsaffected, string[] rownames, string[] typenames, object[][] rows)
        {
            this.FieldCount = fieldcount;
            this.RecordsAffected = recordsaffected;
            this.Rownames = rownames;
            this.TypeNames = typenames;
            this.Rows = rows;
        }
    }
}
