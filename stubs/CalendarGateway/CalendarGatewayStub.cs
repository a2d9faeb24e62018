/*
 * Stand-in for the calendar gateway, the back end that ZyDesk's absences are distributed to (030
 * CalendarItemProvider.AddAbsenceUrl/DelAbsenceUrl call the URLs that the database procedures
 * absence_add_url and absence_del_url name, when the table calendar_gateway holds its address):
 *   GET /tgi-bin/absence/create?usr_id=..&subject=..&start=..&end=..&categories=..
 *   GET /tgi-bin/absence/delete?unid=..
 * It keeps the absences it was given, each under a new unid, in its own calendar in memory, and
 * answers <absence d="success" unid=".."/> or <absence d="failure" reason=".."/>, the reply 030
 * reads (d="success", then the unid). It writes to no real calendar.
 * Start: mono bin/CalendarGatewayStub.exe <port>
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace Stubs.CalendarGateway{
	public static class CalendarGatewayStub{
		private static readonly Dictionary<string, string> absences = new Dictionary<string, string>();

		public static void Main(string[] args){
			var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
			listener.Start();
			Console.WriteLine("Calendar gateway stand-in listening on 127.0.0.1:" + args[0]);
			while (true){
				var context = listener.GetContext();
				ThreadPool.QueueUserWorkItem(_ => Answer(context));
			}
		}

		private static void Answer(HttpListenerContext context){
			var query = HttpUtility.ParseQueryString(context.Request.Url.Query, Encoding.UTF8);
			var reply = new XElement("absence");
			lock (absences){
				switch (context.Request.Url.AbsolutePath){
					case "/tgi-bin/absence/create":
						DateTime start, end;
						if (string.IsNullOrEmpty(query["usr_id"]) || !Time(query["start"], out start) || !Time(query["end"], out end) || end <= start){
							Fail(reply, "usr_id, start and end (start before end) are needed");
						}else{
							var unid = Guid.NewGuid().ToString("N").ToUpperInvariant();
							absences[unid] = string.Format("{0}: {1} {2:s} - {3:s} [{4}]", query["usr_id"], query["subject"], start, end, query["categories"]);
							reply.Add(new XAttribute("d", "success"), new XAttribute("unid", unid));
						}
						break;
					case "/tgi-bin/absence/delete":
						if (query["unid"] != null && absences.Remove(query["unid"])) reply.Add(new XAttribute("d", "success"), new XAttribute("unid", query["unid"]));
						else Fail(reply, "unknown unid " + query["unid"]);
						break;
					default:
						context.Response.StatusCode = 404;
						Fail(reply, "not served");
						break;
				}
			}
			Console.WriteLine("{0} {1}", context.Request.Url.PathAndQuery, reply);
			var bytes = Encoding.UTF8.GetBytes(reply.ToString());
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		private static bool Time(string text, out DateTime time){
			return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out time);
		}

		private static void Fail(XElement reply, string reason){
			reply.Add(new XAttribute("d", "failure"), new XAttribute("reason", reason));
		}
	}
}
