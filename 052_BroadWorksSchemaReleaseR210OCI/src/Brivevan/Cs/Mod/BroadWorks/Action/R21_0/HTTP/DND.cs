/*
 * Reads, turns on and turns off a user's Do Not Disturb service through BroadWorks Xsi HTTP
 * requests. Each method builds the same service URL from the connection settings handed to the
 * constructor, with the user id and the base action path put into the shared template. The GET
 * path deserializes the response into the R21 schema DoNotDisturb type and maps it to the
 * presence-side DoNotDisturb. The two PUT paths serialize a schema object as the request body and
 * treat only an HTTP 200 reply as success. The methods share no mutable state and can be called in
 * any order.
 */
using System;
using System.Text;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R21;
using Brivevan.Cs.Lib.Xml;
using System.Net;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R21_0.HTTP
{
    public class DND : IBwDoNotDisturb
    {
        /// <summary>
        /// Connection settings from the constructor. They supply the host, credentials, tenant,
        /// base action path and body encoding for every request.
        /// </summary>
        private BroadWorksConnectConfig connectInfo;
        /// <summary>
        /// The placeholders are in reverse order to the Format arguments: {0} takes the user id and
        /// {1} the base action path. For example, user "u1" with base path "xsi-actions" gives
        /// "/xsi-actions/v2.0/user/u1/services/DoNotDisturb".
        /// </summary>
        const string dndUrlTemplate = @"/{1}/v2.0/user/{0}/services/DoNotDisturb";

        internal DND(BroadWorksConnectConfig connectConfig)
        {
            this.connectInfo = connectConfig;
        }

        public DoNotDisturb GetDoNotDisturb(string userId)
        {
            var xsiDoNotDisturb = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(DND.dndUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
                    connectInfo.HttpConnectConfig.User,
                    connectInfo.HttpConnectConfig.Password,
                    ZyWebRequest.HttpMethod.GET,
                    connectInfo.TenantId,
                    true);

            // A null result is treated as a failed fetch in the branch below.
            BroadWorksSchema.Release.R21_0.DoNotDisturb dnd = (BroadWorksSchema.Release.R21_0.DoNotDisturb)xsiDoNotDisturb.SendReceive(typeof(BroadWorksSchema.Release.R21_0.DoNotDisturb));
            if (dnd != null)
            {
                // A flag the response omits reads as false, so a reply with only active=true maps
                // to active true and ringSplash false.
                return new DoNotDisturb(dnd.activeSpecified ? dnd.active : false, dnd.ringSplashSpecified ? dnd.ringSplash : false);
            }
            else
            {
                // The raw request and response text is logged for diagnosis. Callers get null and
                // must handle it as "state unknown".
                BwLog.LogWarningMiddleLevel(string.Format("Error collecting do not disturb for user: {0}. Request:{1}. Response:{2}.", userId, xsiDoNotDisturb.RequestString, xsiDoNotDisturb.ResponseString()), connectInfo.TenantId);
                return null;
            }
        }

        /// <summary>
        /// Sends the active flag together with the ringSplash argument in the request body.
        /// </summary>
        public bool SetDoNotDisturb(string userId, bool ringSplash)
        {
            string url = connectInfo.HttpConnectConfig.ConnectString() + string.Format(DND.dndUrlTemplate, userId, connectInfo.BaseXsiActionUrl);

            // Set always turns the service on. The caller chooses only the ring splash setting.
            BroadWorksSchema.Release.R21_0.DoNotDisturb dnd = new BroadWorksSchema.Release.R21_0.DoNotDisturb();
            dnd.active = true;
            // The Specified flags must be true for the serializer to write the active and
            // ringSplash elements. Without them the body would carry neither value.
            dnd.activeSpecified = true;
            dnd.ringSplash = ringSplash;
            dnd.ringSplashSpecified = true;

            var xsiSetDoNotDisturb = new BroadWorksWebRequestR21(url, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);

            xsiSetDoNotDisturb.Body = SerializeManager.SerializeObject(dnd, typeof(BroadWorksSchema.Release.R21_0.DoNotDisturb), connectInfo.Encoding);

            // The response is disposed when the block ends. Any status other than 200, including
            // other success codes, is logged and reported as false.
            using (HttpWebResponse response = xsiSetDoNotDisturb.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting do not disturb for user: {0}. Request:{1}. Response:{2}.", userId, xsiSetDoNotDisturb.RequestString, xsiSetDoNotDisturb.ResponseString()), connectInfo.TenantId);
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        public bool CancelDoNotDisturb(string userId)
        {
            string url = connectInfo.HttpConnectConfig.ConnectString() + string.Format(DND.dndUrlTemplate, userId, connectInfo.BaseXsiActionUrl);

            // Only active=false is marked as specified. The body therefore carries no ringSplash
            // element.
            BroadWorksSchema.Release.R21_0.DoNotDisturb dnd = new BroadWorksSchema.Release.R21_0.DoNotDisturb();
            dnd.active = false;
            dnd.activeSpecified = true;


            var xsiSetDoNotDisturb = new BroadWorksWebRequestR21(url, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);

            xsiSetDoNotDisturb.Body = SerializeManager.SerializeObject(dnd, typeof(BroadWorksSchema.Release.R21_0.DoNotDisturb), connectInfo.Encoding);

            using (HttpWebResponse response = xsiSetDoNotDisturb.SendReceive())
            {
                // Success is judged the same way as in SetDoNotDisturb: only HTTP 200 returns
                // true.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error canceling do not disturb for user: {0}. Request:{1}. Response:{2}.", userId, xsiSetDoNotDisturb.RequestString, xsiSetDoNotDisturb.ResponseString()), connectInfo.TenantId);
                    return false;
                }
                else
                {
                    return true;
                }
            }

        }
    }
}
