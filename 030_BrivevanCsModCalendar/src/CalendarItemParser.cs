/*
 * Builds the database requests of the calendar module and turns result rows back into calendar
 * objects. Outgoing times are converted to UTC and incoming times to local time, so callers work
 * in local time. Some builders return SqlCommand objects for stored procedures with output
 * parameters; others return Statement objects from the MsSqlHandler builder or from assembled
 * T-SQL text. The Parse methods read columns by position, so each depends on the column order of
 * the query behind its reader; ParseItem pairs with SelectCalendarItems. HideSubject blanks
 * subject and location while parsing.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.Calendar.Properties;
using Brivevan.Cs.Mod.User;
using System.Data.SqlClient;
using Brivevan.Cs.Lib.Net.Mail;
using System.Linq;

namespace Brivevan.Cs.Mod.Calendar
{
    public class CalendarItemParser
    {

        #region Members

        /// <summary>
        /// When true, ParseItem returns empty subject and location and does not read those two
        /// columns.
        /// </summary>
        private bool hideSubject = false;

        #endregion

        #region Properties

        public bool HideSubject
        {
            get { return hideSubject; }
            set { hideSubject = value; }
        }

        #endregion

        #region Public Methods

        public SqlCommand AbsenceCreate(int userID, String subject, DateTime begin, DateTime enddatetime, int nwReason)
        {
            SqlCommand ret = new SqlCommand("absence_add");

            ret.CommandType = System.Data.CommandType.StoredProcedure;
            //Parameters
            ret.Parameters.Add("@usr_id", System.Data.SqlDbType.Int);
            ret.Parameters.Add("@subject", System.Data.SqlDbType.VarChar);
            ret.Parameters.Add("@startdatetime", System.Data.SqlDbType.DateTime);
            ret.Parameters.Add("@enddatetime", System.Data.SqlDbType.DateTime);
            ret.Parameters.Add("@nwreason", System.Data.SqlDbType.Int);

            ret.Parameters.Add("@entry_id", System.Data.SqlDbType.Int);
            ret.Parameters["@entry_id"].Direction = System.Data.ParameterDirection.Output;
            //Return Values
            ret.Parameters.Add("@msg", System.Data.SqlDbType.VarChar, 256);

            ret.Parameters["@msg"].Direction = System.Data.ParameterDirection.Output;
                       

            //Values
            ret.Parameters["@usr_id"].Value = userID;
            ret.Parameters["@subject"].Value = subject;
            // PrepareForAbsence drops fractions of a second and yields Kind Unspecified, which
            // ToUniversalTime treats as local time. For example, a begin of 10:15:30.750 is sent
            // as 10:15:30 converted to UTC.
            ret.Parameters["@startdatetime"].Value = this.PrepareForAbsence(begin).ToUniversalTime();
            ret.Parameters["@enddatetime"].Value = this.PrepareForAbsence(enddatetime).ToUniversalTime();
            ret.Parameters["@nwreason"].Value = nwReason;


            return ret;
            
        }

        /// <summary>
        /// Unlike AbsenceCreate, this returns a Statement with no output values. The categories
        /// string is passed through unchanged, and the times go to UTC without trimming fractions
        /// of a second.
        /// </summary>
        public Statement AbsenceUrlCreate(int userID, String subject, DateTime begin, DateTime enddatetime, string catagories)
        {
            return MsSqlHandler.CreateEXEC("absence_add_url")
                .Arg("usr_id", userID)
                .Arg("subject", subject)
                .Arg("startdatetime", begin.ToUniversalTime())
                .Arg("enddatetime", enddatetime.ToUniversalTime())
                .Arg("categories", catagories)
                .ToStatement();
        }

        public Statement AbsenceCreateEntry(int userID, String subject, DateTime begin, DateTime enddatetime, string catagories, string unid)
        {
            return MsSqlHandler.CreateEXEC("absence_add_entry")
               .Arg("usr_id", userID)
               .Arg("subject", subject)
               .Arg("startdatetime", begin.ToUniversalTime())           
               .Arg("enddatetime", enddatetime.ToUniversalTime())
               .Arg("categories", catagories)
               .Arg("unid", unid)
               .ToStatement();
        }

        /// <summary>
        /// Passes fixed paging arguments, limit 1000 and offset 0, together with a UTC time range.
        /// </summary>
        public Statement AbsenceGet(int usr_id, DateTime begin, DateTime end)
        {
            return MsSqlHandler.CreateEXEC("absence_get_usr_absence")
                    .Arg("usr_id", usr_id)
                    .Arg("limit", 1000)
                    .Arg("offset", 0)
                    .Arg("begin", begin.ToUniversalTime())
                    .Arg("end", end.ToUniversalTime())                    
                    .ToStatement();
        }

        public SqlCommand AbsenceCancel(int entry_id)
        {
            SqlCommand ret = new SqlCommand("absence_del");

            ret.CommandType = System.Data.CommandType.StoredProcedure;
            //Parameters
            ret.Parameters.Add("@entry_id", System.Data.SqlDbType.Int);
            //Return Values
            ret.Parameters.Add("@msg", System.Data.SqlDbType.VarChar, 256);
            ret.Parameters["@msg"].Direction = System.Data.ParameterDirection.Output;

            //Values
            ret.Parameters["@entry_id"].Value = entry_id;

            return ret;

        }

        public Statement AbsenceCancelUrl(int entry_id)
        { 
            return MsSqlHandler.CreateEXEC("absence_del_url")                    
                    .Arg("entry_id", entry_id)                    
                    .ToStatement();
        }

        public Statement AbsenceCancelCleanup(int usr_id, int entry_id)
        {
            return MsSqlHandler.CreateEXEC("absence_del_entry")
                    .Arg("usr_id", usr_id)
                    .Arg("entry_id", entry_id)
                    .ToStatement();
        }

        /// <summary>
        /// An iterator: nothing runs, not even reading the clock, until the result is enumerated,
        /// and then it yields exactly one statement. The current UTC time is rounded down to a
        /// five-minute mark with seconds zeroed, so 10:37:42 becomes 10:35:00 and calls within the
        /// same five-minute block send the same start time.
        /// </summary>
        public IEnumerable<Statement> SelectAvailableFromMS(DateTime end, IEnumerable<int> userids)
        {
            //UTC to Database zeitzone
            DateTime now = DateTime.Now.ToUniversalTime();
            //to improve query oise
            now = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute - (now.Minute % 5), 0);

            end = end.ToUniversalTime();

            StringBuilder userIds = new StringBuilder();

            // Seeding with 0 keeps the list non-empty: ids 5 and 9 give "0, 5, 9", and no ids give
            // "0".
            userIds.Append("0");

            foreach (var id in userids)
            {
                userIds.Append(", ");
                userIds.Append(id.ToString());
            }
                        

            // Embeds the id list and both UTC times as quoted literals in yyyy-MM-dd HH:mm:ss
            // form.
            yield return new Statement("EXEC zydesk_select_available_from_ms '" + userIds.ToString() + "', '" + DateTimeToString(now) + "', '" + DateTimeToString(end) + "'");
        }
        
        /// <summary>
        /// Builds one batch that reads entries overlapping any of the given days, for the given
        /// users or, with useridIn false, for everyone except them. It runs under READ UNCOMMITTED
        /// inside an explicit transaction. It returns Statement.Empty when userIds is empty, even
        /// if dates were given.
        /// </summary>
        public Statement SelectCalendarItems(IEnumerable<DateTime> dateTimes, IEnumerable<int> userIds, bool useridIn)
        {
            StringBuilder b = new StringBuilder();

            b.AppendLine("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
            b.AppendLine("BEGIN TRANSACTION;");
            
            // The column order is the contract with ParseItem, which reads ordinals 0 to 16;
            // reorder both together.
            b.AppendLine("SELECT ");
            b.AppendLine("e.bookfreetime, ");
            b.AppendLine("s.enddatetime, ");
            b.AppendLine("e.entry_id, ");
            b.AppendLine("e.label, ");
            b.AppendLine("e.location, ");
            b.AppendLine("y.name, ");
            b.AppendLine("e.nwreason, ");
            b.AppendLine("e.source, ");
            b.AppendLine("s.span_id, ");
            b.AppendLine("s.startdatetime, ");
            b.AppendLine("e.subject, ");
            b.AppendLine("e.tentative, ");
            b.AppendLine("x.unid, ");
            b.AppendLine("ed.x_eid_long, ");
            b.AppendLine("e.usr_id, ");
            b.AppendLine("e.vacation, ");
            b.AppendLine("e.categories ");
            b.AppendLine("FROM entry e ");
            b.AppendLine("INNER JOIN entry_span s ON e.entry_id = s.entry_id ");
            b.AppendLine("INNER JOIN device d ON e.device_id = d.device_id ");
            b.AppendLine("INNER JOIN system y ON d.system_id = y.system_id ");
            // Left joins keep entries that have no unid or exchange data; those columns then come
            // back as DBNull, which ParseItem handles.
            b.AppendLine("LEFT JOIN xdom_entry x ON x.entry_id = s.entry_id ");
            b.AppendLine("LEFT JOIN exch_entry_relation r ON r.entry_id = s.entry_id ");
            b.AppendLine("LEFT JOIN exch_data ed ON ed.exch_data_id = r.exch_data_id ");


            //Datum
            b.AppendLine("WHERE ( ");

            StringBuilder dtr = new StringBuilder();
            bool isFirst = false;
            
            // Unique Date;
            List<DateTime> uniquedates = new List<DateTime>();

            // Times are dropped so each calendar day appears once: inputs at 09:00 and 15:00 on
            // the same day give one window.
            foreach (DateTime d in dateTimes)
            {
                DateTime now = new DateTime(d.Year,d.Month,d.Day);
                if (!uniquedates.Contains(now))
                {
                    uniquedates.Add(now);
                }
            }
            
            // With no dates the date filter is left out entirely, and only the user filter
            // applies.
            if(uniquedates.Count > 0)
            {
                dtr.Append("(");
                                         
                foreach (DateTime d in uniquedates)
                {
                                        
                    // isFirst becomes true after the first window, so every later window is
                    // prefixed with OR.
                    if (isFirst)
                        dtr.Append(" OR ");

                    // A span overlaps a day when it ends after local midnight and starts before
                    // the next local midnight, both converted to UTC. Style 120 makes SQL Server
                    // parse the yyyy-MM-dd HH:mm:ss text. Because the comparison is strict, a span
                    // that ends exactly at midnight does not match the following day.
                    dtr.Append("s.enddatetime > CONVERT(datetime, '" + DateTimeToString(d.ToUniversalTime()) + "', 120) AND s.startdatetime < CONVERT(datetime, '" + DateTimeToString(d.AddDays(1).ToUniversalTime()) + "', 120) ");

                    isFirst = true;
                }
                
                dtr.Append(")");

                b.Append(dtr.ToString());
                b.Append("AND ");
            }

           

            //UserIDs
            StringBuilder userids = new StringBuilder();

            foreach (int id in userIds)
            {
                if (userids.Length > 0)
                {
                    userids.Append(", ");
                }

                userids.Append(id.ToString());
            }

            // An empty user list returns Statement.Empty instead of a query with an empty IN list.
            if (String.IsNullOrEmpty(userids.ToString()))
                return Statement.Empty;

            // The same list is used either way; useridIn only chooses between IN and NOT IN.
            if (useridIn)
            { 
                b.Append("(e.usr_id IN ("+ userids.ToString() +"))");
            }
            else
            {
                b.Append("(e.usr_id NOT IN (" + userids.ToString() + "))");
            }

            // Closes the WHERE parenthesis opened above.
            b.Append(");");
            b.AppendLine("COMMIT TRANSACTION;");

            return new Statement(b.ToString());
        }

        /// <summary>
        /// Returns e.usr_id for every matching span, so an id can repeat. Rows must overlap one of
        /// the given days, match the color templates and belong to one of the given users.
        /// </summary>
        public Statement SelectUsrIdsFromCategoriesMS(IEnumerable<DateTime> dateTimes, IEnumerable<ColorTemplate> categories, IEnumerable<User.User> users)
        {
            StringBuilder b = new StringBuilder();
            
            b.AppendLine("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
            b.AppendLine("BEGIN TRANSACTION;");

            //Select
            b.Append("SELECT ");
            
            //Columns
            b.Append("e.usr_id ");

            //FROM
            b.Append("FROM entry e ");
            b.Append("INNER JOIN entry_span s ON e.entry_id = s.entry_id ");


            //WHERE
            b.Append("WHERE ( ");

            //Datum
            StringBuilder dtr = new StringBuilder();            
            dtr.Append("(");
            bool isFirst = false;

            // Unique Date;
            List<DateTime> uniquedates = new List<DateTime>();

            // Deduplicates days the same way as SelectCalendarItems.
            foreach (DateTime d in dateTimes)
            {
                DateTime now = new DateTime(d.Year, d.Month, d.Day);
                if (!uniquedates.Contains(now))
                {
                    uniquedates.Add(now);
                }
            }

            foreach (DateTime d in uniquedates)
            {
                if (isFirst)
                    dtr.Append(" OR ");

                dtr.Append("(s.enddatetime > Convert(datetime, '" + DateTimeToString(d.ToUniversalTime()) + "', 120) AND s.startdatetime < CONVERT(datetime, '" + DateTimeToString(d.AddDays(1).ToUniversalTime()) + "', 120)) ");

                isFirst = true;
            }
           
            dtr.Append(")");

            b.Append(dtr.ToString());
            b.Append(") AND ");
            b.Append("(");
            // catIsFirst stays true until some template actually adds a clause.
            bool catIsFirst = true;
            // Category Color Template
            foreach (ColorTemplate c in categories)
            {
                if (!catIsFirst)
                    b.Append(" OR ");

                // A category matches anywhere in the categories text; apostrophes are doubled so
                // the value stays inside the N'...' literal.
                if (c.Type == ColorTemplate.TemplateType.Category)
                {
                    b.Append("e.categories LIKE N'%" + c.Match.Replace("'", "''") + "%'");
                    catIsFirst = false;
                }
                else if (c.Type == ColorTemplate.TemplateType.Label)
                {
                    int result;
                    // A label template is used only when Match parses as an integer; otherwise it
                    // adds no clause.
                    if (Int32.TryParse(c.Match, out result))
                    {
                        b.Append("e.label = " + (c.Match));
                        catIsFirst = false;
                    }
                }
                else if (c.Type == ColorTemplate.TemplateType.Subject)
                {
                    // Square brackets are removed because LIKE reads them as a character set;
                    // apostrophes are doubled as for categories.
                    b.Append("e.subject LIKE N'%" + c.Match.Replace("[", "").Replace("]", "").Replace("'", "''") + "%'");
                    catIsFirst = false;
                }
            }
            // When no template produced a clause, 1 = 1 fills the parentheses so the category
            // filter matches everything.
            if (catIsFirst)
                b.Append("1 = 1");

            // Seeding with 0 keeps the IN list non-empty when users is empty.
            b.Append(") AND e.usr_id IN (0 ");

            foreach (User.User user in users)
            {
                b.Append(", ");
                b.Append(user.Id);
            }

            b.Append(");");
            b.AppendLine("COMMIT TRANSACTION;");
            return new Statement(b.ToString());
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Formats as yyyy-MM-dd HH:mm:ss with zero padding, so month 3 and hour 7 become 03 and
        /// 07; the output is the same as DateTimeToString.
        /// </summary>
        private String ToString(DateTime dt)
        {
            StringBuilder b = new StringBuilder();
            b.Append(dt.Year);
            b.Append("-");
            if (dt.Month < 10)
                b.Append("0");
            b.Append(dt.Month);
            b.Append("-");
            if (dt.Day < 10)
                b.Append("0");
            b.Append(dt.Day);

            b.Append(" ");

            if (dt.Hour < 10)
                b.Append("0");
            b.Append(dt.Hour);
            b.Append(":");
            if (dt.Minute < 10)
                b.Append("0");
            b.Append(dt.Minute);
            b.Append(":");
            if (dt.Second < 10)
                b.Append("0");
            b.Append(dt.Second);

            return b.ToString();
        }

        /// <summary>
        /// Replaces each apostrophe with a backtick.
        /// </summary>
        private String Replace(String s)
        {
            return s.Replace("'", "`");
        }

        /// <summary>
        /// Maps true to 1 and false to 0.
        /// </summary>
        private int ToInt(bool b)
        {
            if (b)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// Keeps year through second and drops milliseconds and smaller ticks; the result has Kind
        /// Unspecified.
        /// </summary>
        private DateTime PrepareForAbsence(DateTime dt)
        {
            return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
        }
                        
        /// <summary>
        /// Expects an int in column 0 and datetimes in columns 1 and 2. ToLocalTime treats the
        /// reader's unspecified-kind values as UTC.
        /// </summary>
        public CalendarItemDateTime ParseItemDateTime(DbDataReader reader)
        {
            return new CalendarItemDateTime(reader.GetInt32(0), reader.GetDateTime(1).ToLocalTime(), reader.GetDateTime(2).ToLocalTime());
        }

        /// <summary>
        /// Reads only column 0, which fits the single-column rows of SelectUsrIdsFromCategoriesMS.
        /// </summary>
        public int ParseUserID(DbDataReader reader)
        {
            return reader.GetInt32(0);
        }
                
        /// <summary>
        /// Reads a SelectCalendarItems row by position. Any failure is rethrown as
        /// CalendarParseException with the original as inner exception, for example a DBNull in a
        /// column read with GetString or GetBoolean, or an unexpected column type.
        /// </summary>
        public CalendarItem ParseItem(DbDataReader reader)
        {
            try
            {
                bool bookFreeTime = reader.GetBoolean(0);
                DateTime end = reader.GetDateTime(1).ToLocalTime();
                int entryId = reader.GetInt32(2);
                // Column 3 must hold a smallint, because GetInt16 does not convert other integer
                // types.
                int labelId = reader.GetInt16(3);
                // With HideSubject set this column is not read, so a null value in it does not
                // fail.
                string location = hideSubject ? "" : reader.GetString(4);
                string source = reader.GetString(5);
                int nwReason = 0;

                // Columns 6 and 7 may be null; they default to 0 and an empty string.
                if (!(reader.GetValue(6) is DBNull))
                    nwReason = reader.GetInt32(6);

                string nwReasonDescr = string.Empty;

                if (!(reader.GetValue(7) is DBNull))
                    nwReasonDescr = reader.GetString(7);

                int spanId = reader.GetInt32(8);

                DateTime start = reader.GetDateTime(9).ToLocalTime();

                string subject = hideSubject ? "" : reader.GetString(10);

                bool tentative = reader.GetBoolean(11);

                UnID unid;
                // Column 12 is binary. Its bytes are decoded as UTF-8 through the encoder field,
                // and DBNull gives an empty UnID.
                if (reader.GetValue(12) is DBNull)
                {
                    unid = new UnID("");
                }
                else
                {
                    byte[] bytearray = (byte[])reader.GetValue(12);
                    unid = new UnID(encoder.GetString((bytearray)));
                }

                XeIdLong x;
                if (reader.GetValue(13) is DBNull)
                {
                    x = new XeIdLong("");
                }
                else
                {                    
                    byte[] value = (byte[])reader.GetValue(13);
                    
                    if (value.Length != 0)
                    {
                        // For source Exchange the bytes are read as UTF-16 little-endian text. For
                        // any other source they are written as uppercase hex, two digits per byte,
                        // so bytes 0x0A 0xFF give 0AFF.
                        if (source == "Exchange") //cast = unicode
                        {
                            x = new XeIdLong(System.Text.Encoding.Unicode.GetString(value));
                        }
                        else //cast = binary
                        {
                            StringBuilder hexString = new StringBuilder();
                            foreach (byte b in value)
                            {
                                string s = b.ToString("X");
                                // Pads a single hex digit such as A to 0A, so every byte takes two
                                // characters.
                                if (s.Length < 2)
                                    hexString.Append("0");
                                hexString.Append(s);
                            }
                            x = new XeIdLong(hexString.ToString());
                        }
                    }
                    else
                    {
                        // An empty array gives an empty id, the same as DBNull.
                        x = new XeIdLong("");
                    }
                }

                int userId = reader.GetInt32(14);
                bool vac = reader.GetBoolean(15);
                List<string> cat = new List<string>();

                // Without categories the item gets an empty array, not null.
                if (!(reader.GetValue(16) is DBNull))
                {
                    cat.AddRange(CalendarItem.CategoriesFromString(reader.GetString(16)));
                }

                
                return new CalendarItem(spanId, start, end, entryId, userId, subject, location, labelId, bookFreeTime, nwReasonDescr, vac, tentative, nwReason, source, cat.ToArray(), unid, x);
            }
            catch (Exception ex)
            {
                throw new CalendarParseException("Could not parse CalendarItem", ex);
            }
        }

        /// <summary>
        /// Parses a short absence row with entry id, reason description, start and end. The user id
        /// comes from the caller because the row carries none.
        /// </summary>
        public CalendarItem ParseSmallAbsenceItem(int usrid, DbDataReader reader)
        {
            try
            {
                

                int entryId = reader.GetInt32(0);

                string nwReasonDescr = reader.GetString(1);
                                
                DateTime start = reader.GetDateTime(2).ToLocalTime();
                
                DateTime end = reader.GetDateTime(3).ToLocalTime();

                // The reason description goes into the subject position. Span id, label and reason
                // are 0, and the remaining fields are empty or false.
                return new CalendarItem(0, start, end, entryId, usrid, nwReasonDescr, String.Empty,0, false, string.Empty, false, false, 0, string.Empty, new string[0], new UnID(String.Empty), new XeIdLong(string.Empty));
            }
            catch (Exception ex)
            {
                throw new CalendarParseException("Could not parse small absence entry into CalendarItem", ex);
            }
        }

        /// <summary>
        /// Has the same shape as ParseItemDateTime: an int, then two datetimes converted to local
        /// time.
        /// </summary>
        public AvailableFromItem ParseAvailbleFormItem(DbDataReader reader)
        {
            return new AvailableFromItem(reader.GetInt32(0), reader.GetDateTime(1).ToLocalTime(), reader.GetDateTime(2).ToLocalTime());
        }

        /// <summary>
        /// Joins DateToString and TimeToString with a space to form the yyyy-MM-dd HH:mm:ss text
        /// that CONVERT style 120 expects. The value is formatted as given, so callers convert to
        /// UTC first.
        /// </summary>
        private String DateTimeToString(DateTime dt)
        {
            StringBuilder ret = new StringBuilder();
            ret.Append(DateToString(dt));
            ret.Append(" ");
            ret.Append(TimeToString(dt));
            return ret.ToString();
        }

        /// <summary>
        /// Zero-pads month and day to two digits; the year is written as is.
        /// </summary>
        private String DateToString(DateTime dt)
        {
            StringBuilder ret = new StringBuilder();
            ret.Append(dt.Year);
            ret.Append("-");
            if (dt.Month < 10)
                ret.Append("0");
            ret.Append(dt.Month);
            ret.Append("-");
            if (dt.Day < 10)
                ret.Append("0");
            ret.Append(dt.Day);
            return ret.ToString();
        }

        /// <summary>
        /// Zero-pads hour, minute and second; Hour uses the 24-hour clock, so 3 PM gives 15.
        /// </summary>
        private String TimeToString(DateTime dt)
        {
            StringBuilder ret = new StringBuilder();
            if (dt.Hour < 10)
                ret.Append("0");
            ret.Append(dt.Hour);
            ret.Append(":");
            if (dt.Minute < 10)
                ret.Append("0");
            ret.Append(dt.Minute);
            ret.Append(":");
            if (dt.Second < 10)
                ret.Append("0");
            ret.Append(dt.Second);
            return ret.ToString();
        }

        #endregion
        
        /// <summary>
        /// Decodes the unid bytes in ParseItem.
        /// </summary>
        private System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();
    }
}
