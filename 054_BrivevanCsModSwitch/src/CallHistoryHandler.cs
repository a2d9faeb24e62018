/*
 * Reads call history for one owner DN from a statistics database by running a stored procedure
 * with a comma-separated date list, and turns each result row into a CallHistoryItem. Read gets
 * the EXEC text from BuildQuery, then streams rows through sqlhandler.RequestStat with ParseStat
 * mapping each row. It yields nothing when the stat connection is closed or no days are given. A
 * separate todays list is cleared under a lock, and TodaysChanged is raised after clearing or when
 * UpdateCallInfo is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.Operator;

namespace Brivevan.Cs.Mod.Switch {

   public class CallHistoryHandler {

      private MsSqlHandler sqlhandler;
      private IServerTime serverTime;

      private const String logId = "CallHistoryHandler";
      private String owner_dn;
      /// <summary>
      /// In the shown code, items serves as the lock object for ClearTodays when it empties todays.
      /// </summary>
      private List<CallHistoryItem> items = new List<CallHistoryItem>();
      private List<CallHistoryItem> todays = new List<CallHistoryItem>();

      public String OwnerDn => owner_dn;

      public List<CallHistoryItem> Todays => todays;

      public event EventHandler TodaysChanged;

      public CallHistoryHandler(MsSqlHandler sqlhandler, String owner_dn, IServerTime serverTime) {
         this.sqlhandler = sqlhandler;
         this.owner_dn = owner_dn;
         this.serverTime = serverTime;
      }

      public void ClearTodays() {
         using (ZyLock.Lock(items, "-")) {
            todays.Clear();
         }
         // The event is raised after the using block ends, so handlers run without the lock held.
         OnTodaysChanged(EventArgs.Empty);
      }

      /// <summary>
      /// Returns an empty string when the stat connection is closed; days is then never enumerated,
      /// so noDaysDefined stays true and Read stops at its first check.
      /// </summary>
      private String BuildQuery(IEnumerable<DateTime> days, out bool noDaysDefined) {
         StringBuilder buffer = new StringBuilder();
         bool noDays = true;
         if (sqlhandler.IsStatOpen) {
            buffer.Append("EXEC ");
            buffer.Append("[dbo].[zydesk_callhistory]");
            buffer.Append(" @p_DateList = '");
            foreach (DateTime day in days) {
               // Each day becomes yyyy-MM-dd followed by a comma, so two days give a parameter of
               // the form 'day1,day2,' before the trailing comma is trimmed.
               buffer.Append(day.ToString("yyyy-MM-dd") + ",");
               noDays = false;
            }
            // Only trim when something was appended, otherwise the opening quote would be removed.
            if (!noDays) {
               buffer.Remove(buffer.Length - 1, 1);
            }
            buffer.Append("'");

            buffer.Append(", @p_Receptionist = N'");
            // owner_dn goes through Statement.Escape before it is placed inside the N-prefixed
            // Unicode literal.
            buffer.Append(Statement.Escape(owner_dn));
            buffer.Append("'");
         } else {
            Log.LogErrorTopLevel(logId, "BuildQuery for call history: NO connection to StatDB!");
         }
         noDaysDefined = noDays;
         return buffer.ToString();
      }

      /// <summary>
      /// Because this is an iterator, BuildQuery and the connection checks run only when the caller
      /// starts enumerating, not when Read is called.
      /// </summary>
      public IEnumerable<CallHistoryItem> Read(IEnumerable<DateTime> days) {
         bool noDaysDefined = true;
         String sql = BuildQuery(days, out noDaysDefined);
         if (sql.Length == 0 | noDaysDefined) {
            yield break;
         }
         // The connection is checked again, since its state may differ from the one BuildQuery
         // saw.
         if (sqlhandler.IsStatOpen) {
            foreach (CallHistoryItem item in sqlhandler.RequestStat<CallHistoryItem>(new Statement(sql), ParseStat)) {
               yield return item;
            }
         } else {
            Log.LogErrorTopLevel(logId, "Read history: NO connection to StatDB!");
            yield break;
         }
      }

      public void UpdateCallInfo() {
         OnTodaysChanged(EventArgs.Empty);
      }

      #region Private

      /// <summary>
      /// Builds MM/dd/yyyy HH:mm:ss with zero padding, e.g. hour 9 and minute 5 give "09:05"; the
      /// year is appended unpadded.
      /// </summary>
      private String ToString(DateTime dt) {
         StringBuilder buffer = new StringBuilder();
         if (dt.Month < 10) {
            buffer.Append("0");
         }
         buffer.Append(dt.Month);
         buffer.Append("/");
         if (dt.Day < 10) {
            buffer.Append("0");
         }
         buffer.Append(dt.Day);
         buffer.Append("/");
         buffer.Append(dt.Year);
         buffer.Append(" ");
         if (dt.Hour < 10) {
            buffer.Append("0");
         }
         buffer.Append(dt.Hour);
         buffer.Append(":");
         if (dt.Minute < 10) {
            buffer.Append("0");
         }
         buffer.Append(dt.Minute);
         buffer.Append(":");
         if (dt.Second < 10) {
            buffer.Append("0");
         }
         buffer.Append(dt.Second);
         return buffer.ToString();
      }

      private String ReadDBString(System.Data.Common.DbDataReader reader, Int32 fieldNo) {
         String returnValue = "";
         // A field index at or beyond FieldCount logs a warning and yields the default instead of
         // throwing.
         if (reader.FieldCount > fieldNo) {
            if (!reader.IsDBNull(fieldNo)) {
               returnValue = reader.GetString(fieldNo);
            }
         } else {
            Log.LogWarningLowLevel(logId, String.Format("ReadDBString. Field {0} missing", fieldNo));
         }
         return returnValue;
      }
      private Int32 ReadDBInt(System.Data.Common.DbDataReader reader, Int32 fieldNo) {
         // -1 is the result both for a DB null and for a missing field.
         Int32 returnValue = -1;
         if (reader.FieldCount > fieldNo) {
            if (!reader.IsDBNull(fieldNo)) {
               returnValue = reader.GetInt32(fieldNo);
            }
         } else {
            Log.LogWarningLowLevel(logId, String.Format("ReadDBInt. Field {0} missing", fieldNo));
         }
         return returnValue;
      }
      private DateTime ReadDBDateTime(System.Data.Common.DbDataReader reader, Int32 fieldNo) {
         // DateTime.MinValue is returned for a DB null or a missing field.
         DateTime returnValue = DateTime.MinValue;
         if (reader.FieldCount > fieldNo) {
            if (!reader.IsDBNull(fieldNo)) {
               returnValue = reader.GetDateTime(fieldNo);
            }
         } else {
            Log.LogWarningLowLevel(logId, String.Format("ReadDBDateTime. Field {0} missing", fieldNo));
         }
         return returnValue;
      }

      /// <summary>
      /// Columns 0 to 18 are read by position and the last three by name; a name that GetOrdinal
      /// cannot find is not caught here, because these lookups sit outside the try block.
      /// </summary>
      private CallHistoryItem ParseStat(System.Data.Common.DbDataReader reader) {
         Boolean startTimeLocal = true;
         String callId = ReadDBString(reader, 0);
         DateTime startTime = ReadDBDateTime(reader, 1);
         String source = ReadDBString(reader, 2);
         String target = ReadDBString(reader, 3);
         Int32 duration = ReadDBInt(reader, 4);
         Int32 ringTime = ReadDBInt(reader, 5);
         Int32 answerAttempts = ReadDBInt(reader, 6);
         String answerQueueName = ReadDBString(reader, 7);
         String answerQueueDn = ReadDBString(reader, 8);
         String answerAgentFullname = ReadDBString(reader, 9);
         String answerAgentDn = ReadDBString(reader, 10);
         String answerPlace = ReadDBString(reader, 11);
         String finalQueueName = ReadDBString(reader, 12);
         String finalQueueDn = ReadDBString(reader, 13);
         String finalAgentFullname = ReadDBString(reader, 14);
         String holdAgentDn = ReadDBString(reader, 15);
         String holdAgentFullname = ReadDBString(reader, 16);
         String keySequence = ReadDBString(reader, 17);
         String dispositionDetail = ReadDBString(reader, 18);
         String mediaTypeName = ReadDBString(reader, reader.GetOrdinal("MediaTypeName"));
         String queueHandlerName = ReadDBString(reader, reader.GetOrdinal("QueuehandlerName"));
         String socialTypeName = ReadDBString(reader, reader.GetOrdinal("SocialTypeName"));

         try {
            // When a StartTimeUTC column exists, it replaces the positional start time and is
            // converted to local time. Failure here leaves the column 1 value in place and
            // startTimeLocal true.
            startTime = ReadDBDateTime(reader, reader.GetOrdinal("StartTimeUTC")).ToLocalTime();
            startTimeLocal = false;
         } catch {
            Log.LogWarningLowLevel(logId, "ParseStat. StartTimeUTC not defined");
         }

         // serverTime.ServerTimeDif is read once per row, so each item holds the offset that was
         // current at the moment it was parsed.
         return new CallHistoryItem(callId, startTime, source, target, duration, ringTime, answerAttempts, serverTime.ServerTimeDif, startTimeLocal, owner_dn, answerQueueName, answerQueueDn, answerAgentFullname, answerAgentDn, answerPlace, finalQueueName, holdAgentDn, holdAgentFullname, mediaTypeName);

      }

      private void OnTodaysChanged(EventArgs e) {
         // The null-conditional call makes raising the event a no-op when nothing is subscribed.
         TodaysChanged?.Invoke(this, e);
      }

      #endregion
   }

}
