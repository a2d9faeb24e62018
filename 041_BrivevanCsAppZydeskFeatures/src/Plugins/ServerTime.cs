/*
 * Tracks the offset between the local clock and the SQL Server clock. The constructor measures it
 * once synchronously, and a timer then measures it again every two minutes. Each measurement
 * queries GETDATE() and retries up to three times when the read fails or the round trip is slow.
 * If no attempt succeeds, the offset falls back to zero.
 */
using System;
using System.Data.SqlClient;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Lib.Data;
using System.Threading;
using System.Timers;

namespace Brivevan.Cs.App.Zydesk.Features.Plugins
{
    public class ServerTime: IServerTime
    {
        const string logId = "ServerTime";
        MsSqlHandler sqlhandler;
        const double maxResponseTime = 2; // in seconds
        TimeSpan serverTimeDif;
        System.Timers.Timer timerExp;
        const int scheduleInterval = 2; // in minutes
        /// <summary>
        /// 2 minutes × 60 × 1000 gives a timer interval of 120000 ms.
        /// </summary>
        double msScheduleInterval = scheduleInterval * 60*1000;

        public ServerTime(MsSqlHandler sqlhandler)
        {
            this.sqlhandler = sqlhandler;
            SetServerTimeDif();
            
            timerExp = new System.Timers.Timer();
            timerExp.Elapsed += new ElapsedEventHandler(OnTimerExp);
            timerExp.Interval = msScheduleInterval;
            timerExp.Enabled = true;
        }

        public TimeSpan ServerTimeDif
        {
            get { return serverTimeDif; }
        }
        private void OnTimerExp(object source, ElapsedEventArgs e)
        {
            try
            {
                // The timer is stopped while measuring, so a slow query with its retries and
                // sleeps cannot overlap the next tick.
                timerExp.Enabled = false;
                SetServerTimeDif();

                timerExp.Enabled = true;
            }
            catch (Exception ex)
            {
                Log.LogExceptionMiddleLevel(logId, "OnTimeExp, error: ", ex);
            }
        }

        private void SetServerTimeDif()
        {
            TimeSpan dif;
            if (!GetServerTimeDif(out dif))
            {
                dif = TimeSpan.FromSeconds(0);
            }
            serverTimeDif = dif;
            Log.LogOkLowLevel(logId, string.Format("ServerTime. SQL Server serverTimeDif = {0}", dif));
        }

        private bool GetServerTimeDif(out TimeSpan serverTimeDif)
        {
            serverTimeDif = TimeSpan.FromSeconds(0);

            DateTime serverTime;
            bool ok = false;
            DateTime beginTime = DateTime.Now;
            DateTime endTime = DateTime.MaxValue;
            int count = 0;
            while (!ok && count < 3)
            {
                beginTime = DateTime.Now;
                ok = ReadServerTime(out serverTime);
                endTime = DateTime.Now;
                // Positive when the local clock is ahead: local 10:00:05 against server 10:00:02
                // gives 3 s.
                serverTimeDif = beginTime - serverTime;

                TimeSpan serverTime1Response = endTime - beginTime;                
                // A round trip longer than 2 s makes the reading unreliable, so the attempt is
                // discarded and retried after a 200 ms pause.
                if(TimeSpan.FromSeconds(maxResponseTime) < serverTime1Response)
                {
                    ok = false;
                    Thread.Sleep(200);
                }

                // delete remaining ticks
                serverTimeDif = serverTimeDif - TimeSpan.FromTicks(serverTimeDif.Ticks % (TimeSpan.TicksPerSecond));
                count++;
            }
            return ok;
        }

        private bool ReadServerTime(out DateTime serverTime)
        {
            serverTime = DateTime.MinValue;

            // No query is sent on a closed connection; the attempt simply counts as failed.
            if (!sqlhandler.IsOpen)
            {
                return false;
            }

            SqlCommand sqlCommand = new SqlCommand("SELECT GETDATE() AS dt");
            sqlCommand.CommandType = System.Data.CommandType.Text;
            DateTime[] records = sqlhandler.Request(sqlCommand, ParseDateTime);
            // ParseDateTime returns MinValue for a missing value, so that result is treated as a
            // failed read.
            if (records.Length > 0 && records[0] > DateTime.MinValue)
            {
                serverTime = records[0];
                return true;
            }
            return false;
        }

        private DateTime ParseDateTime(System.Data.Common.DbDataReader reader)
        {
            object dt = reader["dt"];
            if (dt != null)
                return (DateTime)dt;
            
            return DateTime.MinValue;
        }
    }
}
