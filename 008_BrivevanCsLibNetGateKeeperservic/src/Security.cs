/*
 * Builds JSON permission queries for the gatekeeper's "security" service, sends them over the
 * shared connection, and reduces each reply to a yes/no grant. The two RequestSecurityAccess
 * overloads pick one of two request shapes: a per-target permission check or a target-less access
 * check. Both pass the reply to AccessParse before invoking the caller's handler. When the
 * gatekeeper is not connected nothing is sent and the handler is denied at once.
 */
using System;
using Newtonsoft.Json.Linq;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services
{
    public class Security : Service
    {
        /// <summary>
        /// Member names are sent verbatim as the "aspect" string, so renaming one changes what the
        /// service receives.
        /// </summary>
        public enum AccessAspect
        {
            Supervisor_Log_In_Out_Agents,
            Supervisor_Log_In_Out_Huntgroup,
            Supervisor_Listen_In,
            Supervisor_Barge_In
        };

        public enum Aspect
        {
            Visible,
            Presence,
            Calendar_Details,
            Absence,
            Calendar_Free_Busy,
            Pick,
            Forward,
            Call_Info_External,
            Call_Info_Internal,
            Supervisor,
            Activity,
            Directory_Management,
            Unknown,
            // name ZyDesk's colleague grid uses for editing a user's directory entry
            PTM_Provision = Directory_Management
        };

        protected override string ServiceName
        {
            get
            {
                // Sent as "tag_type" in every query this class builds.
                return "security";
            }
        }

        public delegate void SecurityResponseHandler(bool accessGranted);

        public Security(GateKeeper gatekeeper) : base(gatekeeper)
        {
        }

        public void RequestSecurityAccess(AccessAspect aspect, SecurityResponseHandler callback)
        {
            if (gatekeeper.Connected)
            {
                gatekeeper.SendMessage(AccessCreate(aspect), (message) => callback(AccessParse(message)));
            }
            else
            {
                // Called synchronously on the caller's thread, unlike the connected path where the
                // handler runs when the reply arrives.
                callback(false);
            }
        }

        public void RequestSecurityAccess(string targetDn, Aspect aspect, SecurityResponseHandler callback)
        {
            if (gatekeeper.Connected)
            {
                gatekeeper.SendMessage(AccessCreate(targetDn, aspect), (message) => callback(AccessParse(message)));
            }
            else
            {
                callback(false);
            }
        }

        /// <summary>
        /// Produces
        /// {"get":[{"target":subject,"aspect":...,"request_type":"permission","tag_type":"security"}]}
        /// with the get array at the top level.
        /// </summary>
        public string AccessCreate(string subject, Aspect aspect)
        {
            JObject request = new JObject();
            JArray getArray = new JArray();
            JObject query = new JObject();

            query["target"] = subject;
            query["aspect"] = aspect.ToString();
            query["request_type"] = "permission";
            query["tag_type"] = ServiceName;

            getArray.Add(query);

            request["get"] = getArray;

            return request.ToString();
        }

        /// <summary>
        /// Unlike the target overload, wraps the get array in a "data" object, carries no target,
        /// and uses request_type "access".
        /// </summary>
        public string AccessCreate(AccessAspect aspect)
        {
            JObject request = new JObject();
            JObject data = new JObject();
            JArray getArray = new JArray();
            JObject query = new JObject();

            query["aspect"] = aspect.ToString();
            query["request_type"] = "access";
            query["tag_type"] = ServiceName;

            getArray.Add(query);

            data["get"] = getArray;

            request["data"] = data;

            return request.ToString();
        }

        /// <summary>
        /// Any failure yields false, so a malformed reply reads as a denial rather than an error.
        /// </summary>
        public static bool AccessParse(String response)
        {
            try
            {
                JObject reply = JObject.Parse(response);

                // A missing "get" key makes the indexing throw, which lands in the catch below.
                if (reply["get"][0] is JObject firstGet)
                {
                    // A first entry without "value" falls through to false without logging a
                    // warning.
                    if (firstGet.TryGetValue("value", out JToken value))
                    {
                        var valueText = value.Value<string>();
                        Log.LogOkLowLevel("GateKeeper", "AccessParse = " + valueText);
                        // Case-sensitive, so "true" or "TRUE" counts as denied.
                        return valueText == "True";
                    }
                }
                else
                {
                    Log.LogWarningLowLevel("GateKeeper", "Could not parse access response: " + response);
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel("GateKeeper", string.Format("AccessParse, response = {0}. Error:", response), ex);
            }

            return false;
        }
    }
}
