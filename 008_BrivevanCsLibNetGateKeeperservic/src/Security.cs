using System;
using Newtonsoft.Json.Linq;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services
{
    /// <summary>
    /// Asks the server whether the user may take supervisor actions or see a given user's aspects.
    /// Every failure path reports access denied.
    /// </summary>
    public class Security : Service
    {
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
                return "security";
            }
        }

        /// <summary>
        /// Receives false when disconnected or when the reply cannot be read; never receives an
        /// exception.
        /// </summary>
        public delegate void SecurityResponseHandler(bool accessGranted);

        public Security(GateKeeper gatekeeper) : base(gatekeeper)
        {
        }

        public void RequestSecurityAccess(AccessAspect aspect, SecurityResponseHandler callback)
        {
            // When disconnected the callback runs at once on the calling thread, with nothing
            // sent.
            if (gatekeeper.Connected)
            {
                gatekeeper.SendMessage(AccessCreate(aspect), (message) => callback(AccessParse(message)));
            }
            else
            {
                callback(false);
            }
        }

        /// <summary>
        /// The target's DN is sent as the "target" field. Unlike the supervisor form, the request
        /// has no "data" wrapper.
        /// </summary>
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

        public string AccessCreate(string subject, Aspect aspect)
        {
            JObject j = new JObject();
            JArray c = new JArray();
            JObject i = new JObject();

            i["target"] = subject;
            // The server receives the enum member name, e.g. "Calendar_Free_Busy", so renaming a
            // member changes the request.
            i["aspect"] = aspect.ToString();
            i["request_type"] = "permission";
            i["tag_type"] = ServiceName;

            c.Add(i);

            j["get"] = c;

            return j.ToString();
        }

        public string AccessCreate(AccessAspect aspect)
        {
            JObject j = new JObject();
            JObject a = new JObject();
            JArray b = new JArray();
            JObject i = new JObject();

            i["aspect"] = aspect.ToString();
            i["request_type"] = "access";
            i["tag_type"] = ServiceName;

            b.Add(i);

            a["get"] = b;

            // Supervisor access requests are nested under "data", giving {"data":{"get":[{...}]}}.
            j["data"] = a;

            return j.ToString();
        }

        /// <summary>
        /// Reads only the first "get" entry. Access is granted only when "value" is exactly "True",
        /// case-sensitive. A missing value, other text or malformed JSON all give false.
        /// </summary>
        public static bool AccessParse(String response)
        {
            try
            {
                JObject j = JObject.Parse(response);

                // A missing "get" or an empty array throws here and is logged by the catch.
                if (j["get"][0] is JObject r)
                {
                    if (r.TryGetValue("value", out JToken value))
                    {
                        var value_str = value.Value<string>();
                        Log.LogOkLowLevel("GateKeeper", "AccessParse = " + value_str);
                        return value_str == "True";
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
