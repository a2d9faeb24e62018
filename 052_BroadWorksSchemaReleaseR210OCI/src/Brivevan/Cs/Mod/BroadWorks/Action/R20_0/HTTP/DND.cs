/*
 * Reads, turns on and turns off a user's do-not-disturb setting over HTTP. All three calls build
 * the same URL from the connection settings stored by the constructor, then send a request with
 * the stored user, password and tenant. The read uses GET and converts the returned schema object
 * into the presence model's DoNotDisturb. Turning on and off use PUT with an XML body serialized
 * in the configured encoding, and they succeed only on HTTP 200.
 */
using System;
using System.Text;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R20;
using System.Net;
using Brivevan.Cs.Lib.Xml;

using BroadWorksSchema.Release.R20_0;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R20_0.HTTP
{
    public class DND : IBwDoNotDisturb
    {
        #region Private Fields

        private BroadWorksConnectConfig connectInfo;
        /// <summary>
        /// {0} is the user id and {1} the base action path, so user "u1" with base "xyz" gives
        /// "/xyz/v2.0/user/u1/services/DoNotDisturb" after the connect string.
        /// </summary>
        private const string dndUrlTemplate = "/{1}/v2.0/user/{0}/services/DoNotDisturb";

        #endregion Private Fields

        #region "Construction"

        internal DND(BroadWorksConnectConfig connectConfig)
        {
            connectInfo = connectConfig;
        }

        #endregion

        #region "Public Functions"

        public Brivevan.Cs.Mod.Presence.BroadWorksPresence.DoNotDisturb GetDoNotDisturb(string userId)
        {
            BroadWorksWebRequestR20 req = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + String.Format(dndUrlTemplate, userId, connectInfo.BaseXsiActionUrl), connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, true);
            BroadWorksSchema.Release.R20_0.DoNotDisturb response = (BroadWorksSchema.Release.R20_0.DoNotDisturb)req.SendReceive(typeof(BroadWorksSchema.Release.R20_0.DoNotDisturb));
            // A null result logs the raw request and response and returns null. Otherwise a flag
            // whose Specified marker is false maps to false, so a reply without ringSplash gives
            // ringSplash false.
            if (response != null)
                return new Brivevan.Cs.Mod.Presence.BroadWorksPresence.DoNotDisturb(response.activeSpecified ? response.active : false, response.ringSplashSpecified ? response.ringSplash : false);
            else
                BwLog.LogWarningMiddleLevel(String.Format("Error collecting do not disturb for user: {0}. Request:{1}. Response:{2}.", userId, req.RequestString, req.ResponseString()), connectInfo.TenantId);
            return null;
        }

        /// <summary>
        /// Both active and ringSplash are written to the request body.
        /// </summary>
        public bool SetDoNotDisturb(string userId, bool ringSplash)
        {
            string url = connectInfo.HttpConnectConfig.ConnectString() + String.Format(dndUrlTemplate, userId, connectInfo.BaseXsiActionUrl);
            BroadWorksSchema.Release.R20_0.DoNotDisturb dnd = new BroadWorksSchema.Release.R20_0.DoNotDisturb();
            // Enabling always sets active to true. The caller chooses only ringSplash.
            dnd.active = true;
            dnd.ringSplash = ringSplash;
            // XmlSerializer writes a value element only when its matching Specified flag is true.
            // Without these two lines the body would leave out both active and ringSplash.
            dnd.ringSplashSpecified = true;
            dnd.activeSpecified = true;
            BroadWorksWebRequestR20 req = new BroadWorksWebRequestR20(url, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);
            req.Body = SerializeManager.SerializeObject(dnd, typeof(BroadWorksSchema.Release.R20_0.DoNotDisturb), connectInfo.Encoding);
            // The using block disposes the HTTP response on every return path.
            using (HttpWebResponse webResponce = req.SendReceive())
            {
                // Only 200 counts as success, so any other status, even another 2xx code, logs a
                // warning and returns false.
                if (webResponce.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error setting do not disturb for user: {0}. Request:{1}. Response:{2}.", userId, req.RequestString, req.ResponseString()), connectInfo.TenantId);
                    return false;
                }
                return true;
            }
        }

        public bool CancelDoNotDisturb(string userId)
        {
            string url = connectInfo.HttpConnectConfig.ConnectString() + String.Format(dndUrlTemplate, userId, connectInfo.BaseXsiActionUrl);
            BroadWorksSchema.Release.R20_0.DoNotDisturb dnd = new BroadWorksSchema.Release.R20_0.DoNotDisturb();
            // Only active is sent. ringSplashSpecified stays false, so ringSplash is left out of
            // the PUT body.
            dnd.active = false;
            dnd.activeSpecified = true;
            BroadWorksWebRequestR20 req = new BroadWorksWebRequestR20(url, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);
            req.Body = SerializeManager.SerializeObject(dnd, typeof(BroadWorksSchema.Release.R20_0.DoNotDisturb), connectInfo.Encoding);
            using (HttpWebResponse webResponce = req.SendReceive())
            {
                // Uses the same rule as SetDoNotDisturb: any status other than 200 is logged and
                // returns false.
                if (webResponce.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error canceling do not disturb for user: {0}. Request:{1}. Response:{2}.", userId, req.RequestString, req.ResponseString()), connectInfo.TenantId);
                    return false;
                }
                return true;
            }
        }

        #endregion
    }
}
