using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services
{
    /// <summary>
    /// Service class to represent the 'Absence' GateKeeper service
    /// </summary>
    public class Absence : Service
    {
        protected override string ServiceName => "absence";

        /// <summary>
        /// Used as the source tag for every log line written by this service.
        /// </summary>
        private static string logId = "Absence";

        /// <summary>
        /// Function for creating a new absence service
        /// </summary>
        /// <param name="gatekeeper">Instance of GateKeeper the service must use for sending GateKeeper messages</param>
        public Absence(GateKeeper gatekeeper) : base(gatekeeper)
        {
        }

        /// <summary>
        /// Delegate for handling response of service 'Get' requests.
        /// </summary>
        public delegate void GetAbsencesCallback(GateKeeperResult result, List<AbsenceData> absencesList);

        /// <summary>
        /// Retrieve all absences of users that the gatekeeper has a subscription to if the user is a global service user
        /// or only the absences of the authenticated user if the user is not a global service user
        /// </summary>
        public void GetAbsences(IEnumerable<string> subscriptions, GetAbsencesCallback callback)
        {
            // The Connected check happens once, before sending. If the connection drops later, the
            // send call has to deal with it.
            if (gatekeeper.Connected)
            {
                var message = GetAbsenceCreate(subscriptions);
                gatekeeper.SendMessage(message, reply =>
                {
                    var result = ParseAbsenceCreate(reply, out List<AbsenceData> absencesList);
                    callback.Invoke(result, absencesList);
                });
            }
            else
            {
                // When not connected, the list passed back is null, so callers must check the
                // result before using it.
                callback.Invoke(new GateKeeperResult(Result.NotConnected), null);
            }
        }

        private static string GetAbsenceCreate(IEnumerable<string> subscriptions)
        {
            JObject request = new JObject();
            JObject data = new JObject();
            JArray filters = new JArray();

            // One filter is written per subscribed user id. An empty sequence sends an empty "get"
            // array.
            foreach (var subscription in subscriptions)
            {
                JObject filter = new JObject();
                filter["tag_type"] = "absence";
                filter["user_id"] = subscription;
                filters.Add(filter);
            }

            data["get"] = filters;
            request["data"] = data;

            return request.ToString();
        }

        private static GateKeeperResult ParseAbsenceCreate(string message, out List<AbsenceData> absencesList)
        {
            // Need to be able to handle any future possible values added to the message
            var serializerSettings = new JsonSerializerSettings()
            {
                // Ignore other properties for now
                MissingMemberHandling = MissingMemberHandling.Ignore
            };

            // A reply with no "get" array leaves absenceDataArray null. It is then read as a set
            // reply, so its result is passed back with an empty list.
            JObject data = JObject.Parse(message);
            var absenceDataArray = data["get"] as JArray;
            if (absenceDataArray == null)
            {
                absencesList = new List<AbsenceData>();
                return ParseSet(message);
            }
            absencesList = new List<AbsenceData>(absenceDataArray.Count);
            foreach (JToken absenceData in absenceDataArray)
            {
                // Unknown properties in the reply are ignored, so new server fields do not break
                // parsing.
                AbsenceData account = absenceData.ToObject<AbsenceData>(JsonSerializer.Create(serializerSettings));
                absencesList.Add(account);
            }
            // Ok is returned whenever the reply parses. No error field in the reply is examined.
            return new GateKeeperResult(Result.Ok);
        }

        /// <summary>
        /// The two dates are converted to UTC text by FormateDate. Each category string becomes its
        /// own category object.
        /// </summary>
        public void SetAbsence(string dn, DateTime from, DateTime to, string subject, string value, List<string> categories, SetRequestHandler callback)
        {
            if (gatekeeper.Connected)
            {
                var message = SetAbsenceCreate(dn, from, to, subject, value, categories);
                // The outgoing message is logged only with extended logging on, but the reply is
                // always logged.
                if (Log.EnableExtendedLog)
                    Log.LogOkLowLevel(logId, "SetAbsence: absence = " + message);
                gatekeeper.SendMessage(message, reply =>
                {
                    Log.LogOkLowLevel(logId, "SetAbsence. message = " + reply);
                    callback.Invoke(ParseSet(reply));
                });
            }
            else
            {
                callback.Invoke(new GateKeeperResult(Result.NotConnected));
            }
        }

        public string SetAbsenceCreate(string dn, DateTime from, DateTime to, string subject, string value, List<string> categories)
        {
            JObject request = new JObject();
            JArray sets = new JArray();
            JArray categorys = new JArray();
            try
            {
                JObject field = new JObject();
                field["tag_type"] = "absence";
                field["user_id"] = dn;
                field["from"] = FormateDate(from);
                field["to"] = FormateDate(to);
                field["subject"] = subject;
                field["value"] = value;

                field["categories"] = "categories";
                foreach (var item in categories)
                {
                    JObject categoryItem = new JObject();
                    categoryItem["tag_type"] = "category";
                    categoryItem["value"] = item;
                    categorys.Add(categoryItem);
                }
                // This replaces the placeholder string set above, so the value sent is always the
                // array. An empty category list sends an empty array.
                field["categories"] = categorys;

                sets.Add(field);
                request["set"] = sets;
            }
            catch (Exception ex)
            {
                // request["set"] is assigned only after every field is built. If anything throws, the
                // returned text is an empty JSON object and it is still sent.
                Log.LogExceptionLowLevel(logId, "SetAbsenceCreate failed. Error:", ex);
            }

            return request.ToString();
        }

        private string FormateDate(DateTime dt)
        {
            // Dates go out in UTC as space-separated fields. The en-US culture keeps the digits
            // and calendar fixed whatever the machine culture is. For example, a local 14:30:05 at
            // UTC+2 becomes "... 12 30 05" after the date part.
            return dt.ToUniversalTime().ToString("yyyy MM dd HH mm ss", CultureInfo.CreateSpecificCulture("en-US"));
        }

        public void SetAbsence(AbsenceData absenceData, SetRequestHandler callback)
        {
            if (gatekeeper.Connected)
            {
                var message = SetAbsenceCreate(absenceData);
                gatekeeper.SendMessage(message, reply =>
                {
                    Log.LogOkLowLevel(logId, "SetAbsence. message = " + reply);
                    callback.Invoke(ParseSet(reply));
                });
            }
            else
            {
                callback.Invoke(new GateKeeperResult(Result.NotConnected));
            }
        }

        public string SetAbsenceCreate(AbsenceData absenceData)
        {
            JObject request = new JObject();
            JArray sets = new JArray();
            JArray categorys = new JArray();
            try
            {
                JObject field = new JObject();
                field["tag_type"] = "absence";
                field["user_id"] = absenceData.Dn;
                // From and To are written exactly as stored on AbsenceData. Unlike the other
                // overload, they do not pass through FormateDate, so they must already be in the
                // wire form.
                field["from"] = absenceData.From;
                field["to"] = absenceData.To;
                field["subject"] = absenceData.Subject;
                field["value"] = absenceData.Value;

                field["categories"] = "categories";
                // Each category contributes only its Value. A null Categories throws here and ends
                // up in the catch below.
                foreach (var item in absenceData.Categories)
                {
                    JObject categoryItem = new JObject();
                    categoryItem["tag_type"] = "category";
                    categoryItem["value"] = item.Value;
                    categorys.Add(categoryItem);
                }
                field["categories"] = categorys;

                sets.Add(field);
                request["set"] = sets;
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "SetAbsenceCreate failed. Error:", ex);
            }

            return request.ToString();
        }
    }
}
