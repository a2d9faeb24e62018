/*
 * Reads, turns on and turns off a user's do-not-disturb setting in BroadWorks over HTTP. Each
 * method builds the same URL from the connect config's connection string, the user id and the base
 * action path. It then sends a request authenticated with the configured user and password. The
 * read maps the R17 sp4 schema object into the presence layer's DoNotDisturb type. The two writes
 * serialize a schema object into a PUT body with the configured encoding and report success only
 * on 200 OK.
 */
using System;
using System.Text;

using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R17;
using Brivevan.Cs.Mod.Presence.Provider;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

using BroadWorksSchema.Release.R17_sp4;
using System.Xml.Serialization;
using System.Net;

namespace Brivevan.Cs.Mod.BroadWorks.Action.v8_1.HTTP
{
    public class DND : IBwDoNotDisturb
    {
        BroadWorksConnectConfig connectInfo = null;
        /// <summary>
        /// {0} is the user id and {1} the base action path. With user "alice" and base "actions"
        /// the result is /actions/v2.0/user/alice/services/DoNotDisturb, which is appended to the
        /// host part from ConnectString().
        /// </summary>
        const string dndUrlTemplate = @"/{1}/v2.0/user/{0}/services/DoNotDisturb";

        /// <summary>
        /// Stores the config that every method reads its connection string, credentials, base path
        /// and encoding from.
        /// </summary>
        internal DND(BroadWorksConnectConfig connectConfig)
        {
            connectInfo = connectConfig;
        }

        public Brivevan.Cs.Mod.Presence.BroadWorksPresence.DoNotDisturb GetDoNotDisturb(string userId)
        {
            var request = new BroadWorksWebRequestR17Sp4(connectInfo.HttpConnectConfig.ConnectString() +
                                                         string.Format(dndUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
                                                         connectInfo.HttpConnectConfig.User,
                                                         connectInfo.HttpConnectConfig.Password,
                                                         ZyWebRequest.HttpMethod.GET);

            // SendReceive with a type returns the deserialized response, and the as cast yields
            // null for anything that is not a DoNotDisturb object, which sends control to the
            // warning branch below.
            BroadWorksSchema.Release.R17_sp4.DoNotDisturb dndTemp = request.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.DoNotDisturb)) as BroadWorksSchema.Release.R17_sp4.DoNotDisturb;
            if (dndTemp != null)
            {
                // A flag the server left out (its Specified is false) is taken as false. For
                // example, a response carrying only active=true gives (true, false).
                return new Brivevan.Cs.Mod.Presence.BroadWorksPresence.DoNotDisturb(dndTemp.activeSpecified ? dndTemp.active : false,
                                        dndTemp.ringSplashSpecified ? dndTemp.ringSplash : false);
            }
            else
            {
                // The log holds both request and response text. The method then returns null, so
                // null here means the state could not be read, not that do-not-disturb is off.
                BwLog.LogWarningMiddleLevel(string.Format("Error collecting do not disturb for user: {0}. Request:{1}. Response:{2}.", userId, request.RequestString, request.ResponseString()));
            }

            return null;
        }

        /// <summary>
        /// Turns do-not-disturb on with a PUT, with active and ringSplash in the body. Any status
        /// other than 200 OK gives false.
        /// </summary>
        public bool SetDoNotDisturb(string userId, bool ringSplash)
        {
            string url = connectInfo.HttpConnectConfig.ConnectString() +
                        string.Format(dndUrlTemplate, userId, connectInfo.BaseXsiActionUrl);
            // Both Specified flags are set so the XML serializer writes the active and ringSplash
            // elements; with a flag left false, that element would be left out of the body.
            BroadWorksSchema.Release.R17_sp4.DoNotDisturb newDND = new BroadWorksSchema.Release.R17_sp4.DoNotDisturb();
            newDND.active = true;
            newDND.activeSpecified = true;
            newDND.ringSplash = ringSplash;
            newDND.ringSplashSpecified = true;

            var request = new BroadWorksWebRequestR17Sp4(url,
                                                         connectInfo.HttpConnectConfig.User,
                                                         connectInfo.HttpConnectConfig.Password,
                                                         ZyWebRequest.HttpMethod.PUT);
            request.Body = SerializeManager.SerializeObject(newDND, typeof(BroadWorksSchema.Release.R17_sp4.DoNotDisturb), connectInfo.Encoding);

            // The response is disposed once the status is checked. Only exactly 200 counts as
            // success, so any other success code, such as 204, still returns false.
            using (HttpWebResponse response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting do not disturb for user: {0}. Request:{1}. Response:{2}.", userId, request.RequestString, request.ResponseString()));
                    return false;
                }
                return true;
            }
        }

        public bool CancelDoNotDisturb(string userId)
        {
            string url = connectInfo.HttpConnectConfig.ConnectString() +
                        string.Format(dndUrlTemplate, userId, connectInfo.BaseXsiActionUrl);

            // Only active is marked specified, so the serialized body carries active=false and
            // leaves ringSplash out entirely.
            BroadWorksSchema.Release.R17_sp4.DoNotDisturb newDND = new BroadWorksSchema.Release.R17_sp4.DoNotDisturb();
            newDND.active = false;
            newDND.activeSpecified = true;

            var request = new BroadWorksWebRequestR17Sp4(url,
                                                         connectInfo.HttpConnectConfig.User,
                                                         connectInfo.HttpConnectConfig.Password,
                                                         ZyWebRequest.HttpMethod.PUT);            
            request.Body = SerializeManager.SerializeObject(newDND, typeof(BroadWorksSchema.Release.R17_sp4.DoNotDisturb), connectInfo.Encoding);

            // The success rule is the same as for setting: anything but 200 OK is logged and
            // returns false.
            using (HttpWebResponse response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error canceling do not disturb for user: {0}. Request:{1}. Response:{2}.", userId, request.RequestString, request.ResponseString()));
                    return false;
                }
                return true;
            }
        }
    }
}
