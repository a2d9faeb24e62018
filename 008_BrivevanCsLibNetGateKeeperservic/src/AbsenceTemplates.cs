using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services
{
    /// <summary>
    /// Service class to represent the 'AbsenceTemplates' GateKeeper service
    /// </summary>
    public class AbsenceTemplates : Service
    {
        /// <summary>
        /// This name identifies the service these template requests belong to.
        /// </summary>
        protected override string ServiceName => "absence_templates";

        /// <summary>
        /// Function for creating a new absence templates service
        /// </summary>
        /// <param name="gatekeeper">Instance of GateKeeper the service must use for sending GateKeeper messages</param>
        public AbsenceTemplates(GateKeeper gatekeeper) : base(gatekeeper)
        {
        }

        /// <summary>
        /// Delegate for handling response of service 'Get' requests.
        /// </summary>
        public delegate void GetAbsenceTemplatesCallback(GateKeeperResult result, List<AbsenceTemplatesData> absenceTemplatesList);

        /// <summary>
        /// Retrieve the absence templates
        /// </summary>
        public void GetAbsenceTemplates(IEnumerable<string> subscriptions, GetAbsenceTemplatesCallback callback)
        {
            if (gatekeeper.Connected)
            {
                gatekeeper.SendMessage(GetAbsenceTemplatesCreate(subscriptions), reply =>
                {
                    var result = ParseAbsenceTemplatesCreate(reply, out List<AbsenceTemplatesData> absenceTemplatesList);
                    callback.Invoke(result, absenceTemplatesList);
                });
            }
            else
            {
                // When not connected, the template list passed back is null, so callers must check
                // the result first.
                callback.Invoke(new GateKeeperResult(Result.NotConnected), null);
            }
        }

        private static string GetAbsenceTemplatesCreate(IEnumerable<string> subscriptions)
        {
            JObject request = new JObject();
            JObject data = new JObject();
            JArray filters = new JArray();

            // One filter is added per subscription, but the id itself is not written. So n
            // subscriptions produce n identical filters, and none produce an empty "get" array.
            foreach (var subscription in subscriptions)
            {
                JObject filter = new JObject();
                filter["tag_type"] = "absence_templates";
                filters.Add(filter);
            }

            data["get"] = filters;
            request["data"] = data;

            return request.ToString();
        }

        private static GateKeeperResult ParseAbsenceTemplatesCreate(string message, out List<AbsenceTemplatesData> absenceTemplatesList)
        {
            // Need to be able to handle any future possible values added to the message
            var serializerSettings = new JsonSerializerSettings()
            {
                // Ignore other properties for now
                MissingMemberHandling = MissingMemberHandling.Ignore
            };

            JObject data = JObject.Parse(message);
            // If the reply has no "get" array this is null and an empty list is passed back.
            var absenceDataArray = data["get"] as JArray ?? new JArray();
            absenceTemplatesList = new List<AbsenceTemplatesData>(absenceDataArray.Count);
            foreach (JToken absenceData in absenceDataArray)
            {
                // Properties of the reply that AbsenceTemplatesData does not declare are ignored
                // instead of failing the parse.
                AbsenceTemplatesData account = absenceData.ToObject<AbsenceTemplatesData>(JsonSerializer.Create(serializerSettings));
                absenceTemplatesList.Add(account);
            }

            // The result is Ok whenever the reply parses. Error content in the reply is not read.
            return new GateKeeperResult(Result.Ok);
        }
    }
}
