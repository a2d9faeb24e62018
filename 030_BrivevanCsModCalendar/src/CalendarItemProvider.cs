/*
 * Reads and writes calendar and absence data through an SQL handler, and turns absence create and
 * delete requests into HTTP calls. The absence URL methods first run a statement that returns a
 * URL, "OK", or an error text; they re-encode the URL's query string with AbsenceEncode,
 * optionally reroute it through a local tunnel endpoint, then send a GET and look for a success
 * marker in the reply. Read methods go through MsRead, which turns a failing query into the Error
 * event and an empty sequence. Every public method checks that the SQL handler is open before
 * querying, and failures are mostly shown to the user in message boxes built from the ILang texts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Common;
using System.Net; //used for http request
using System.IO;  //used for http request
using System.Net.Sockets;
using System.Text;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Mod.Calendar
{
    public class CalendarItemProvider
    {
        /// <summary>
        /// Texts for the failure message boxes; when the connection is closed, NoSQLConnection is
        /// appended after a comma to the insert or delete text.
        /// </summary>
        public interface ILang
        {
            string NoAbsenceInserted { get; }
            string NoSQLConnection { get; }
            string NoAbsenceDeleted { get; }
        }

        /// <summary>
        /// Raised from MsRead when a query throws; the exception travels in the event args, and the
        /// caller gets no items.
        /// </summary>
        public event CalendarErrorEventHandler Error;
        /// <summary>
        /// Raised by Request, and only while the SQL connection is open, with the user ID and the
        /// requested periods.
        /// </summary>
        public event CalendarEventHandler PeriodsRequested;

        private CalendarItem[] emptyresult = new CalendarItem[0];

        private Lib.Data.Sql.MsSqlHandler sqlHandler;
        private CalendarItemParser calendarItemParser;
        /// <summary>
        /// Used to reroute absence URLs through a local tunnel endpoint whenever tunnelling is
        /// active.
        /// </summary>
        private Lib.Configuration.TunnelItemConverter tunnelItemConverter;

        private List<SqlCommand> absenceTasks;
        private ILang langconf;

        public CalendarItemProvider(Lib.Data.Sql.MsSqlHandler sqlHandler, ILang langconf, CalendarItemParser calendarItemParser)
        {
            this.sqlHandler = sqlHandler;
            this.langconf = langconf;
            this.calendarItemParser = calendarItemParser;
            this.absenceTasks = new List<SqlCommand>();
            // The tunnel converter is taken from its shared instance rather than passed in, so all
            // providers use the same tunnel state.
            tunnelItemConverter = TunnelItemConverter.Instance;
        }

        /// <summary>
        /// Shows NoAbsenceInserted when the request returns 0, and the combined message when the
        /// connection is closed.
        /// </summary>
        public void AddAbsenceCommand(SqlCommand comm)
        {
            if (sqlHandler.IsOpen)
            {
                int i = sqlHandler.Request(comm);
                if (i == 0)
                    MdiMessageBox.Show(langconf.NoAbsenceInserted);
            }
            else
            {
                MdiMessageBox.Show(langconf.NoAbsenceInserted + ", " + langconf.NoSQLConnection);
            }
        }

        /// <summary>
        /// Unlike AddAbsenceCommand, the request's return value is not inspected, so only a closed
        /// connection produces a message.
        /// </summary>
        public void AddAbsenceEntry(Lib.Data.Sql.Statement stmt)
        {
            if (sqlHandler.IsOpen)
            {
                int i = sqlHandler.Request(stmt);
            }
            else
            {
                MdiMessageBox.Show(langconf.NoAbsenceInserted + ", " + langconf.NoSQLConnection);
            }
        }

        /// <summary>
        /// Creates an absence and returns the backend id read from the reply's unid attribute, "ok"
        /// when the statement answered "OK", or "error" on any failure. The statement must deliver
        /// the create URL in the first column of its first row; a first value that does not start
        /// with "http" is treated as an error text from the database.
        /// </summary>
        public string AddAbsenceUrl(Lib.Data.Sql.Statement stmt)
        {
            Log.LogOkLowLevel("Absence", String.Format("AddAbsenceUrl. stmt = {0}", stmt));
            if (sqlHandler.IsOpen)
            {
                string[] urls = sqlHandler.Request<string>(stmt,
                    delegate (System.Data.Common.DbDataReader reader) { // returns string
                        return reader.GetString(0);
                    });
                if (urls.Length > 0)
                {
                    if (urls[0] == "OK")
                        return "ok"; // returned if create url was created locally and not send to backend due to absence distribution may be disabled
                    else if (!urls[0].StartsWith("http"))
                    {
                        Log.LogWarningLowLevel("Absence", "Failed to create absence. Reason: " + urls[0]);
                        MdiMessageBox.Show(langconf.NoAbsenceInserted);
                        return "error";
                    }
                    HttpWebResponse webResponse = null;
                    Stream responseStream = null;
                    StreamReader sr = null;

                    // tunneled records whether a local tunnel port was opened, so the finally
                    // block knows to release it using the original ip and port.
                    bool tunneled = false;
                    string ip = "";
                    string port = "";

                    try
                    {
                        string create_url = AbsenceEncode(urls);
                        // make local create url from zycs http post tunnel. create_url = http://IP:port/tgi-bin/...
                        if (tunnelItemConverter.TunnelActive)
                        {
                            tunnelItemConverter.ExtractIPandPort(create_url, "", ref ip, ref port);
                            // instantiate tunnel
                            string localip, localport;
                            // If Tunnel fails, the request goes to the original address and
                            // tunneled stays false, so nothing is released later.
                            if (tunnelItemConverter.Tunnel(ip, port, out localip, out localport))
                            {
                                create_url = create_url.Replace(ip + ":" + port, localip + ":" + localport);
                                tunneled = true;
                            }
                        }

                        var request = (HttpWebRequest)WebRequest.Create(create_url);
                        // Each call sends a GET with keep-alive and the 100-continue handshake
                        // turned off.
                        request.Method = "GET"; //GET By Default
                        request.KeepAlive = false;
                        request.ContentType = "application/x-www-form-urlencoded";
                        request.ServicePoint.Expect100Continue = false;
                        using (webResponse = (HttpWebResponse)request.GetResponse())
                        {
                            responseStream = webResponse.GetResponseStream();
                            if (responseStream != null)
                            {
                                sr = new StreamReader(responseStream);
                                string responsetext = sr.ReadToEnd();
                                // Success is a case-insensitive search for d="success" anywhere in
                                // the reply; any other reply is logged, shown, and answered with
                                // "error".
                                if (!(responsetext.ToLower().Contains("d=\"success\"")))
                                {
                                    Log.LogWarningLowLevel("Absence", String.Format("Failed to create absence with following response {0}", responsetext));
                                    MdiMessageBox.Show(langconf.NoAbsenceInserted);
                                    return "error";
                                }
                                else
                                {
                                    // For a reply containing unid="A1B2" ..., Remove drops
                                    // everything up to and including unid=" and Substring keeps
                                    // A1B2 up to the next quote.
                                    string unid = responsetext.Remove(0, responsetext.ToLower().IndexOf("unid=\"") + 6); // remove everything before and including unid="
                                    return unid.Substring(0, unid.IndexOf("\"")); // remove everything behind following "
                                }
                            }
                            else
                            {
                                Log.LogWarningLowLevel("Absence", String.Format("AddAbsenceUrl, no HttpWebResponse, Url = {0}", create_url));
                                return "error";
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception from encoding, tunnelling, the request or reply parsing
                        // ends here: it is logged, shown, and "error" is returned.
                        Log.LogExceptionLowLevel("Absence", "Failed to create absence: ", e);
                        MdiMessageBox.Show(langconf.NoAbsenceInserted);
                        return "error";
                    }
                    finally
                    {
                        // Runs on every exit from the try, including the returns inside it, so the
                        // reader, stream and response are closed and any tunnel port opened above
                        // is released.
                        if (sr != null)
                        {
                            sr.Close();
                            sr.Dispose();
                        }
                        if (responseStream != null)
                        {
                            responseStream.Close();
                            responseStream.Dispose();
                        }
                        if (webResponse != null)
                        {
                            webResponse.Close();
                        }
                        if (tunneled)
                        {
                            // The port is released by the original remote ip and port, not by the
                            // local endpoint the URL was rewritten to.
                            tunnelItemConverter.RemoveClientPort(new IPEndPoint(IPAddress.Parse(ip), int.Parse(port)));
                        }
                    }
                }
                // Reached only when the URL statement returned no rows.
                MdiMessageBox.Show(langconf.NoAbsenceInserted);
            }
            else
            {
                MdiMessageBox.Show(langconf.NoAbsenceInserted + ", " + langconf.NoSQLConnection);
            }
            // Reached from the no-rows branch and the closed-connection branch.
            return "error";
        }

        private string AbsenceEncode(string[] url)
        {
            string singlestr = url[0];

            // Without a '?', IndexOf gives -1 so start_of_command is 0: the whole string is
            // treated as arguments and the kept prefix is empty.
            int start_of_command = singlestr.IndexOf("?") + 1;
            string[] values = singlestr.Substring(start_of_command).Split('&');

            for (int i = 0; i < values.Length; i++)
            {
                string expr = values[i];
                int index = expr.IndexOf('=');
                // Only the text after the first '=' is encoded, so parameter names stay as they
                // are; a piece without '=' is encoded whole.
                if (index != -1)
                {
                    string leftpart = expr.Substring(0, index);
                    string rightpart = expr.Substring(index + 1, expr.Length - index - 1);
                    // Decoding %26 and %25 first keeps already encoded values from being encoded
                    // twice, because UrlEncode turns & and % back into %26 and %25.
                    rightpart = rightpart.Replace("%26", "&").Replace("%25", "%"); // if any user misused zydesk fields like {absspecialtext} or {absbackuptext} by entering url code, revert the coding by replacing % by %25 and & by %26
                    rightpart = System.Web.HttpUtility.UrlEncode(rightpart, System.Text.Encoding.UTF8);
                    expr = leftpart + "=" + rightpart;
                }
                else
                    expr = System.Web.HttpUtility.UrlEncode(expr, System.Text.Encoding.UTF8);

                values[i] = expr;
            }

            // Rebuilds the URL from the kept prefix and the encoded pieces, joined with '&' in
            // their original order.
            singlestr = singlestr.Substring(0, start_of_command); // all before arguments
            for (int i = 0; i < values.Length; i++)
            {
                if (i > 0)
                    singlestr += "&";
                singlestr += values[i];
            }
            return singlestr;
        }

        /// <summary>
        /// Deletes an absence: stmturi must return the delete URL in its first column, and
        /// stmtcleanup runs only after the backend reply contains the success marker. The same
        /// "OK", error-text, encoding and tunnel handling as in AddAbsenceUrl applies, but nothing
        /// is returned and failures are only logged and shown.
        /// </summary>
        public void DelAbsenceUrl(Lib.Data.Sql.Statement stmturi, Lib.Data.Sql.Statement stmtcleanup)
        {
            if (sqlHandler.IsOpen)
            {
                string[] urls = sqlHandler.Request<string>(stmturi,
                    delegate (System.Data.Common.DbDataReader reader) { // returns string
                        return reader.GetString(0);
                    });
                if (urls.Length > 0)
                {
                    if (urls[0] == "OK")
                        return; // returned, if delete url is created locally and not send to backend due to absence distribution may be disabled
                    else if (!urls[0].StartsWith("http"))
                    {
                        Log.LogWarningLowLevel("Absence", "DelAbsenceUrl. Absence not deleted. Reason: url = " + urls[0]);
                        if (!urls[0].Contains("Error: User not allowed absence")) // the function delete gets called after absence cancelation. if user is not allowed, to edit, this error just pops up uselessly
                            MdiMessageBox.Show(langconf.NoAbsenceDeleted + "\n(" + urls[0] + ")");
                    }
                    else
                    {
                        HttpWebResponse webResponse = null;
                        Stream responseStream = null;
                        StreamReader sr = null;

                        bool tunneled = false;
                        string ip = "";
                        string port = "";
                        try
                        {
                            // Same encoding and tunnel rerouting as for the create URL, with the
                            // original ip and port kept for release in the finally block.
                            string delete_uri = AbsenceEncode(urls);
                            // make local create url from zycs http post tunnel. create_url = http://IP:port/tgi-bin/...
                            if (tunnelItemConverter.TunnelActive)
                            {
                                tunnelItemConverter.ExtractIPandPort(delete_uri, "", ref ip, ref port);
                                // instantiate tunnel
                                string localip, localport;
                                if (tunnelItemConverter.Tunnel(ip, port, out localip, out localport))
                                {
                                    delete_uri = delete_uri.Replace(ip + ":" + port, localip + ":" + localport);
                                    tunneled = true;
                                }
                            }

                            HttpWebRequest request = null;
                            try
                            { // potential source of error
                                // A URI that cannot be turned into a request is logged here, the
                                // tunnel port is released and a deletion failure shown before
                                // returning.
                                request = (HttpWebRequest)WebRequest.Create(delete_uri);
                            }
                            catch (Exception ew)
                            {
                                Log.LogExceptionLowLevel("Abcense", "DelAbsenceUrl. sUrl = " + delete_uri, ew);
                                if (tunneled)
                                {
                                    tunnelItemConverter.RemoveClientPort(new IPEndPoint(IPAddress.Parse(ip), int.Parse(port)));
                                }
                                MdiMessageBox.Show(langconf.NoAbsenceDeleted);
                                return;
                            }
                            request.Method = "GET"; //GET By Default
                            request.KeepAlive = false;
                            request.ContentType = "application/x-www-form-urlencoded";
                            request.ServicePoint.Expect100Continue = false;
                            using (webResponse = (HttpWebResponse)request.GetResponse())
                            {
                                responseStream = webResponse.GetResponseStream();
                                if (responseStream != null)
                                {
                                    sr = new StreamReader(responseStream);
                                    string responsetext = sr.ReadToEnd();
                                    // Only a reply with the success marker leads to the local
                                    // cleanup statement; otherwise the backend absence is assumed
                                    // to remain and the local data is left alone.
                                    if (!(responsetext.ToLower().Contains("d=\"success\"")))
                                    {
                                        Log.LogWarningLowLevel("Absence", String.Format("Failed to remove absence with following response {0}", responsetext));
                                        MdiMessageBox.Show(langconf.NoAbsenceDeleted);
                                    }
                                    else
                                    {
                                        // The cleanup statement's result is not checked.
                                        sqlHandler.Request(stmtcleanup);
                                    }
                                }
                                else
                                {
                                    // A missing response stream is only logged: no message box is
                                    // shown and the cleanup statement does not run.
                                    Log.LogWarningLowLevel("Absence", String.Format("DelAbsenceUrl, no HttpWebResponse, Url = {0}", delete_uri));
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Log.LogExceptionLowLevel("Absence", "Failed to cancel absence: ", e);
                            MdiMessageBox.Show(langconf.NoAbsenceDeleted);
                        }
                        finally
                        {
                            if (sr != null)
                            {
                                sr.Close();
                                sr.Dispose();
                            }
                            if (responseStream != null)
                            {
                                responseStream.Close();
                                responseStream.Dispose();
                            }
                            if (webResponse != null)
                            {
                                webResponse.Close();
                            }
                            if (tunneled)
                            {
                                tunnelItemConverter.RemoveClientPort(new IPEndPoint(IPAddress.Parse(ip), int.Parse(port)));
                            }
                        }
                    }
                }
                else
                {
                    // The URL statement returned no rows.
                    MdiMessageBox.Show(langconf.NoAbsenceDeleted);
                }
            }
            else
            {
                MdiMessageBox.Show(langconf.NoAbsenceDeleted + ", " + langconf.NoSQLConnection);
            }
        }

        /// <summary>
        /// Returns the first integer the forward-enabled procedure yields for the user, or -1 when
        /// it yields no rows or the connection is closed, the latter after showing a message. Any
        /// other value is passed through unchanged.
        /// </summary>
        public int CanUseForwarding(int user_id)
        {
            if (sqlHandler.IsOpen)
            {
                Statement stmt = MsSqlHandler.CreateEXEC("zydesk_usr_absence_calendar_forward_enabled").
                    Arg("usr_id", user_id).ToStatement();

                int[] result = sqlHandler.Request<int>(stmt,
                    (DbDataReader reader) =>
                    {
                        return reader.GetInt32(0);
                    });
                if (result.Length > 0)
                    return result[0];
                else
                    return -1;
            }
            else
            {
                MdiMessageBox.Show(langconf.NoSQLConnection);
                return -1;
            }
        }

        /// <summary>
        /// Parses each row as a small absence item bound to usr_id. A failing query raises Error
        /// through MsRead and gives an empty array; a closed connection gives an empty array after
        /// a message.
        /// </summary>
        public CalendarItem[] GetAbsence(int usr_id, Statement statement)
        {
            if (sqlHandler.IsOpen)
            {
                return new List<CalendarItem>(MsRead(statement,
                    (DbDataReader reader) =>
                    {
                        return calendarItemParser.ParseSmallAbsenceItem(usr_id, reader);
                    })).ToArray();
            }
            else
            {
                MdiMessageBox.Show(langconf.NoSQLConnection);
                return new CalendarItem[0];
            }
        }

        /// <summary>
        /// Sends no query itself: it only raises PeriodsRequested for the user and periods, and
        /// returns whether the connection was open so the event could fire.
        /// </summary>
        public bool Request(IEnumerable<DateTime> periods, int userID)
        {

            CalendarEventArgs c_eA = new CalendarEventArgs(userID, periods);
            if (this.sqlHandler.IsOpen)
            {
                OnPeriodsRequested(c_eA);
                return true;
            }
            return false;
        }

        /// <summary>
        /// try to request
        /// </summary>
        public List<int> TryMsRequest(IEnumerable<DateTime> periods, IEnumerable<ColorTemplate> hiddenlegends, IEnumerable<Mod.User.User> users)
        {
            // Returns the user IDs selected by the statement SelectUsrIdsFromCategoriesMS builds
            // from the periods, hidden legends and users. The list is empty when the connection is
            // closed or the query fails.
            if (sqlHandler.IsOpen)
            {
                Statement stmt = calendarItemParser.SelectUsrIdsFromCategoriesMS(periods, hiddenlegends, users);
                // Copying MsRead into a List runs its deferred query immediately instead of when
                // the caller enumerates.
                List<int> relevantUserIDs = new List<int>(MsRead(stmt, delegate (DbDataReader reader) {
                    return calendarItemParser.ParseUserID(reader);
                }));

                return relevantUserIDs;
            }
            return new List<int>();
        }
        /// <summary>
        /// Loads calendar items for the periods and users; when the parser produces an empty
        /// statement, no query is sent and the result is empty.
        /// </summary>
        public IEnumerable<CalendarItem> TryMsRequest(IEnumerable<DateTime> periods, IEnumerable<int> userIDs)
        {
            List<CalendarItem> result= new List<CalendarItem>();
            if (sqlHandler.IsOpen)
            {
                Statement s = calendarItemParser.SelectCalendarItems(periods, userIDs, true);
                if (!s.IsEmpty)
                    result.AddRange(MsRead(s, delegate (DbDataReader reader) {
                        return calendarItemParser.ParseItem(reader);
                    }));
            }
            return result;
        }
        /// <summary>
        /// Builds statements for the date noOfDays after today (3 gives today plus three days) and
        /// gathers the rows of all of them, skipping any statement met while the connection is
        /// closed. Sorting by UsrID groups rows from different statements per user; List.Sort is
        /// not stable, so the order within one user is not kept.
        /// </summary>
        public IEnumerable<AvailableFromItem> RequestAvailableItems(IEnumerable<int> userids, int noOfDays)
        {
            List<AvailableFromItem> result = new List<AvailableFromItem>();
            foreach (var statement in calendarItemParser.SelectAvailableFromMS(DateTime.Today.AddDays(noOfDays),userids))
            {
                if (sqlHandler.IsOpen)
                {
                    result.AddRange(MsRead(statement, new DataParser<AvailableFromItem>(calendarItemParser.ParseAvailbleFormItem)));
                }
            }
            result.Sort((a1, a2) => a1.UsrID.CompareTo(a2.UsrID));
            return result;
        }

        /// <summary>
        /// Iterator: nothing runs until the sequence is first enumerated, so the query happens at
        /// enumeration time, not at the call. An exception from sqlHandler.Request is raised as the
        /// Error event and the sequence ends empty; a null result also yields nothing.
        /// </summary>
        private IEnumerable<T> MsRead<T>(Statement statement, DataParser<T> parser)
        {
			IEnumerable<T> items = null;
			try {
				items = sqlHandler.Request(statement, parser);
			}catch(Exception e){
				OnError(new CalendarErrorEventArgs(e));
			}
			if(items == null)
				yield break;
			
			foreach(T ci in items){
				yield return ci;
			}
        }

        /// <summary>
        /// Raises Error only when a handler is attached; with none, callers see just an empty
        /// result.
        /// </summary>
        private void OnError(CalendarErrorEventArgs e)
        {
            if (Error != null)
                Error(this, e);
        }
        private void OnPeriodsRequested(CalendarEventArgs e)
        {
            if (PeriodsRequested != null)
                PeriodsRequested(this, e);
        }
    }
}
