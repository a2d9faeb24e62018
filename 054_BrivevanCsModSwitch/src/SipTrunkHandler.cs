using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    /// This class implements the ISipTrunk interface. It is responsible for
    /// fetching sipTrunk information from StatDB.
    /// </summary>
    public class SipTrunkHandler : ISipTrunk
    {
        /// <summary>
        /// The id used to identify log messages
        /// </summary>
        private const string logId = "SipTrunkHandler";

        /// <summary>
        /// Sql handler interface
        /// </summary>
        private MsSqlHandler sqlhandler;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="sqlhandler">The Sql handler interface to be used for
        /// StatDB access</param>
        public SipTrunkHandler(MsSqlHandler sqlhandler)
        {
            this.sqlhandler = sqlhandler;
        }

        /// <summary>
        /// Fetches the sipTrunk from StatDB based on the specified extension,
        /// department and company. 
        /// Existing sipTrunk supplied in parameters is returned if the StatDB
        /// could not be accessed, or if the CTI server has not set up A-number
        /// to siptrunk maps in the database.
        /// </summary>
        /// <param name="extension">The extension to be used in lookup, should
        /// look like a homieCallingNumber</param>
        /// <param name="department">The calling party's department</param>
        /// <param name="company">The calling party's company</param>
        /// <param name="sipTrunk">The existing sipTrunk value</param>
        /// <returns>A string containing the sipTrunk that should be used for
        /// the specified extension, department and company.</returns>
        public string GetSipTrunk(string extension, string department, 
            string company, string sipTrunk)
        {
            string sipTrunkResult = sipTrunk;            

            // With StatDB closed, the caller's existing trunk is returned unchanged rather than
            // failing the call.
            if (!sqlhandler.IsOpen)
            {
                Log.LogWarningLowLevel(logId, string.Format("GetSipTrunk, StatDB not open. Returning existing sipTrunk: {0}", sipTrunk));
                return sipTrunkResult;
            }

            SqlCommand comm = new SqlCommand("switch_zydesk_getSipTrunk");
            comm.CommandType = CommandType.StoredProcedure;
            comm.Parameters.Add(new SqlParameter("@p_number", extension));
            comm.Parameters.Add(new SqlParameter("@p_department", department));
            comm.Parameters.Add(new SqlParameter("@p_company", company));

            // Only a result set of exactly one row is used. Zero rows or several rows both leave
            // the existing trunk in place.
            SipTrunkResult[] resultTable = sqlhandler.Request(comm, ParseSipTrunkResult);
            // Empty uses -1 and empty strings to mark "no mapping".
            SipTrunkResult result = SipTrunkResult.Empty;
            if (resultTable.Length == 1)
            {
                result = resultTable[0];

                // A row counts as a mapping only with a positive id and a non-empty name.
                // Otherwise the procedure's reason is logged and the existing trunk is kept.
                if (result.Siptrunk_id > 0 && !string.IsNullOrEmpty(result.Name))
                {
                    sipTrunkResult = result.Name;
                    Log.LogOkLowLevel(logId, string.Format(
                        "GetSipTrunk, extension = {0}, department = {1}, company = {2}, siptrunk_id = {3}, siptrunk name = {4}, reason = {5}",
                        extension, department, company, result.Siptrunk_id, result.Name, result.Reason));
                }
                else
                {
                    Log.LogOkLowLevel(logId, string.Format(
                        "GetSipTrunk. No result on: extension = {0}, department = {1}, company = {2}, reason = {3}",
                        extension, department, company, result.Reason));
                }
            }
            else
            {
                Log.LogOkLowLevel(logId, string.Format(
                        "GetSipTrunk. No result records on: extension = {0}, department = {1}, company = {2}",
                        extension, department, company));
            }

            return sipTrunkResult;
        }

        /// <summary>
        /// Gets the column with the specified name from the database reader
        /// </summary>
        /// <typeparam name="TResult">The type of the column</typeparam>
        /// <param name="reader">The SqlDataReader that should be read</param>
        /// <param name="index">The index of the column that should be read</param>
        /// <param name="nullresult">The value that should be returned if the
        /// column hold DBNull</param>
        /// <returns>Returns the value of type TResult from the column specified
        /// by index</returns>
        private TResult GetFromReader<TResult>(DbDataReader reader, string index, TResult nullresult)
        {
            // A missing column or a DBNull value returns nullresult instead of throwing, so one
            // absent field cannot abort parsing the row.
            int colIdx = -1;
            try
            {
                // GetOrdinal throws when the column is absent; that is treated the same as a
                // negative index.
                colIdx = reader.GetOrdinal(index);
            }
            catch
            {
                colIdx = -1;
            }
            if (colIdx < 0)
            {
                Log.LogErrorTopLevel(logId, string.Format("GetFromReader could not find column {0}", index));
                return nullresult;
            }
            object val = reader[index];
            if (val is DBNull)
            {
                Log.LogWarningTopLevel(logId, string.Format("GetFromReader DBNull value read in column {0}", index));
                return nullresult;
            }
            else
            {
                // The cast throws InvalidCastException if the column's type does not exactly match
                // TResult, for example a bigint read as int.
                Log.LogOkLowLevel(logId, string.Format("GetFromReader. column = {0}, value = {1}", index, (TResult)val));
                return (TResult)val;
            }
        }

        /// <summary>
        /// Internal type to hold the results of sipTrunk fetches
        /// </summary>
        public class SipTrunkResult
        {
            public readonly int Siptrunk_id;
            public readonly string Name;
            public readonly string Reason;
            internal SipTrunkResult(int siptrunk_id, string name, string reason)
            {
                Siptrunk_id = siptrunk_id;
                Name = name;
                Reason = reason;
            }

            /// <summary>
            /// Shared instance used to mean "no result". Its fields are readonly, but the static
            /// field itself can be reassigned.
            /// </summary>
            public static SipTrunkResult Empty = new SipTrunkResult(-1, "", "");
        }

        /// <summary>
        /// Gets the result from the delegate data reader.
        /// </summary>
        /// <param name="reader">The data reader containing the result</param>
        /// <returns>An instance of SipTrunkResult</returns>
        private SipTrunkResult ParseSipTrunkResult(DbDataReader reader)
        {
            // Column defaults: an id of -1 and empty name and reason, so a partial row fails the
            // mapping check in GetSipTrunk.
            return new SipTrunkResult(
                GetFromReader<int>(reader, "siptrunk_id", -1),
                GetFromReader<string>(reader, "name", string.Empty),
                GetFromReader<string>(reader, "reason", string.Empty));
        }  
    }
}
