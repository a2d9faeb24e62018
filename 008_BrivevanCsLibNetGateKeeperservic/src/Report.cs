/*
 * Sends event records to the gateway's "report" service. ReportEvent stamps each event with the
 * current UTC time and a fixed module name. The callback then receives either NotConnected at once
 * or the ParseSet result of the reply.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services
{
    public class Report : Service
    {
        public enum Severity
        {
            Info,
            Warn,
            Error,
            Critical
        }

        public Report(GateKeeper gatekeeper) : base(gatekeeper) { }

        public void ReportEvent(Severity severity, string type, string details, SetRequestHandler callback)
        {
            if (gatekeeper.Connected)
            {
                gatekeeper.SendMessage(EventCreate(severity, type, details, DateTime.UtcNow, "ZyDesk"), message => callback.Invoke(ParseSet(message)));
            }
            else
            {
                callback.Invoke(new GateKeeperResult(Result.NotConnected));
            }
        }
        private string EventCreate(Severity severity, string type, string details, DateTime timestamp, string module)
        {
            var jRoot = new JObject();
            var jSetArray = new JArray();

            var jEvent = new JObject();
            jEvent["tag_type"] = ServiceName;
            jEvent["key"] = "record";
            // The enum member name is sent as text; for example, Severity.Warn becomes "Warn".
            jEvent["severity"] = severity.ToString();
            jEvent["type"] = type;
            jEvent["details"] = details;
            // Json.NET writes this DateTime in ISO 8601 form when the object is turned into a
            // string.
            jEvent["timestamp"] = timestamp;
            jEvent["module"] = module;
            jEvent["request_id"] = "0";

            jSetArray.Add(jEvent);
            // As with the id request, the set array sits at the top level with no "data" wrapper.
            jRoot["set"] = jSetArray;
            return jRoot.ToString();
        }

        protected override string ServiceName
        {
            get { return "report"; }
        }
    }
}
