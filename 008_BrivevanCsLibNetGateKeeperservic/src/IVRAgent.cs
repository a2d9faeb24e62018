/*
 * Logs a user in to or out of the IVR agent service over the gateway connection. Both public
 * methods send the request built by LogUserCreate, which differs only in its action value. The
 * callback receives either NotConnected at once or the ParseSet result of the reply.
 */
using Newtonsoft.Json.Linq;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services
{
    public class IVRAgent : Service
    {
        public IVRAgent(GateKeeper gatekeeper)
            : base(gatekeeper)
        { }
        protected override string ServiceName => "ivr_agent";

        public void LogInUser(string dn, SetRequestHandler callback)
        {
            if (gatekeeper.Connected)
            {
                gatekeeper.SendMessage(LogUserCreate(dn, true), message => callback.Invoke(ParseSet(message)));
            }
            else
            {
                callback.Invoke(new GateKeeperResult(Result.NotConnected));
            }
        }

        public void LogOutUser(string dn, SetRequestHandler callback)
        {
            if (gatekeeper.Connected)
            {
                gatekeeper.SendMessage(LogUserCreate(dn, false), message => callback.Invoke(ParseSet(message)));
            }
            else
            {
                callback.Invoke(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Builds {"data":{"set":[{"tag_type":"ivr_agent","action":"log_in" or
        /// "log_out","user_id":dn}]}}, with dn inserted as given and not checked for null or empty.
        /// </summary>
        private static string LogUserCreate(string dn, bool login)
        {
            var jRoot = new JObject();
            var jData = new JObject();
            var jSetArray = new JArray();

            var jAgent = new JObject
            {
                ["tag_type"] = "ivr_agent",
                ["action"] = login ? "log_in" : "log_out",
                ["user_id"] = dn
            };
            jSetArray.Add(jAgent);

            jData["set"] = jSetArray;
            jRoot["data"] = jData;
            return jRoot.ToString();
        }
    }
}
