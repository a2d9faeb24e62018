/*
 * Loads the client timer settings for one license profile from SQL Server and caches them. The
 * ClientTimers property and ReadFromDB call the switch_zydesk_timers stored procedure only while
 * the cache still holds ClientTimers.Empty, so a failed read is retried on the next access. Each
 * column has its own default, so a missing or NULL column yields that default plus a log entry
 * instead of an exception.
 */
using System;
using System.Data;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
    public class SQLClientTimerSettings
    {
        private const string logId = "SQLClientTimerSettings";

        private MsSqlHandler sqlhandler;
        private int profileid;
        /// <summary>
        /// Holds ClientTimers.Empty, meaning not loaded, until a read returns exactly one row.
        /// </summary>
        private ClientTimers clienttimers = ClientTimers.Empty;

        public SQLClientTimerSettings(MsSqlHandler sqlhandler, int profileid)
        {
            this.sqlhandler = sqlhandler;
            this.profileid = profileid;
        }

        /// <summary>
        /// If the load fails, the getter returns Empty and queries the database again on every
        /// later access until a load succeeds.
        /// </summary>
        public ClientTimers ClientTimers
        {
            get
            {
                if (clienttimers == ClientTimers.Empty)
                {
                    ReadClientTimers(profileid);
                }
                return clienttimers;
            }

        }

        public void ReadFromDB()
        {
            if (clienttimers == ClientTimers.Empty)
            {
                if (!ReadClientTimers(profileid))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Returns false without querying when the connection is closed. Exactly one row must come
        /// back; zero rows, or two or more, leave the cache unchanged and return false.
        /// </summary>
        protected bool ReadClientTimers(int profileid)
        {
            if (!sqlhandler.IsOpen)
            {
                return false;
            }

            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("switch_zydesk_timers");
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@p_profile_id", profileid));
            ClientTimers[] result = sqlhandler.Request<ClientTimers>(cmd, ParseClientTimers);
            if (result.Length == 1)
            {
                clienttimers = result[0];
                return true;
            }
            return false;
        }

        #region Data Parsing

        /// <summary>
        /// Returns the column value cast to TResult, or nullresult when the column holds DBNull or
        /// cannot be found. Any exception from GetOrdinal counts as not found. The cast is an
        /// unboxing conversion, so the column's runtime type must match TResult, e.g. int for
        /// UnavailableTimeout, or an InvalidCastException is thrown.
        /// </summary>
        private TResult GetFromReader<TResult>(System.Data.Common.DbDataReader reader, string index, TResult nullresult)
        {
            int ordinal = -1;
            try
            {
                ordinal = reader.GetOrdinal(index);
            }
            catch
            {
                ordinal = -1;
            }

            if (ordinal < 0)
            {
                Log.LogErrorTopLevel(logId, string.Format("GetFromReader could not find column {0}", index));
                return nullresult;
            }

            object result = reader[index];
            if (result is DBNull)
            {
                Log.LogWarningTopLevel(logId, string.Format("GetFromReader DBNull value read in column {0}", index));
                return nullresult;
            }

            // Each successful read also goes to the startup log. Both log calls cast the value
            // first, so a type mismatch already fails here.
            Log.LogOkLowLevel(logId, string.Format("GetFromReader. column = {0}, value = {1}", index, (TResult)result));
            Program.AddToStartupLog(logId, string.Format("{0} = {1}", index, (TResult)result));

            return (TResult)result;
        }


        /// <summary>
        /// The type of each default literal fixes TResult for that column. For example, if
        /// CallOfferTimeout is absent the timers get 22 and an error is logged; if it is NULL they
        /// also get 22, but a warning is logged instead.
        /// </summary>
        private ClientTimers ParseClientTimers(System.Data.Common.DbDataReader reader)
        {
            ClientTimers clienttimers = new ClientTimers(GetFromReader(reader, "Clienttimer_Id", 1),
                                                         GetFromReader(reader, "Clienttimer_Name", "Default"),
                                                         GetFromReader(reader, "UnavailableTimeout", 30),
                                                         GetFromReader(reader, "UnavailableAction_Id", 2),
                                                         GetFromReader(reader, "UnavailableAction_Name", "Disconnect"),
                                                         GetFromReader(reader, "ManualIdleTimeout", 0),
                                                         GetFromReader(reader, "CampOnBusyTimeout", 0),
                                                         GetFromReader(reader, "AllowCampAbort", true),
                                                         GetFromReader(reader, "UseInactiveQueueCalls", false),
                                                         GetFromReader(reader, "CallOfferTimeout", 22),
                                                         GetFromReader(reader, "CallbackOfferTimeout", 15),
                                                         GetFromReader(reader, "AnswerTimeout", 30),
                                                         GetFromReader(reader, "TransferTimeout", 20),
                                                         GetFromReader(reader, "DialTimeout", 30),
                                                         GetFromReader(reader, "OnHoldTimeout", 20),
                                                         GetFromReader(reader, "WarnUnmonitored", false),
                                                         GetFromReader(reader, "WrapupOutbound", 2),
                                                         GetFromReader(reader, "ReasonCodesTimeout", 0)
                                                         );

            return clienttimers;
        }
        #endregion

    }
}
