/*
 * Reads, turns on and turns off a user's call forwarding services over HTTP: always, busy, no
 * answer, not reachable, selective, and the named criteria of selective. Each request URL is built
 * from the one config object given at construction. Read methods send a GET, cast the deserialized
 * reply to the schema type and map it onto the presence model, filling defaults for absent
 * elements. A null reply is logged with the request and response text and returned as null. Write
 * methods fill a schema object, serialize it as the body of a PUT, and report success only for
 * HTTP 200. The methods share no state besides the config, so they may be called in any order, and
 * each call makes exactly one request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Xml;
using System.Xml.Serialization;

using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R20;

using BroadWorksPresence = Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R20_0.HTTP
{
    /// <summary>
    /// Implements IBwForwarding3 against the R20 HTTP interface. Every public method creates its
    /// own BroadWorksWebRequestR20, so no request or response object is reused across calls.
    /// </summary>
    public class Forwarding : IBwForwarding3
    {
        /// <summary>
        /// Assigned only by the constructor. It supplies the connect string, the credentials, the
        /// base path used as {1} in the URL templates, the tenant id and the encoding used to
        /// serialize request bodies.
        /// </summary>
        BroadWorksConnectConfig connectInfo;

        /// <summary>
        /// In every template, {0} is the user id and {1} is BaseXsiActionUrl, so the base path
        /// comes first in the result even though the user id is the first Format argument. For
        /// example, userId "user1" with base "xsi" gives
        /// "/xsi/v2.0/user/user1/services/CallForwardingAlways", which is appended to the connect
        /// string.
        /// </summary>
        private const string cfaUrlTemplate = "/{1}/v2.0/user/{0}/services/CallForwardingAlways";

        private const string cfbUrlTemplate = "/{1}/v2.0/user/{0}/services/CallForwardingBusy";

        private const string cfnaUrlTemplate = "/{1}/v2.0/user/{0}/services/CallForwardingNoAnswer";

        private const string cfnrUrlTemplate = "/{1}/v2.0/user/{0}/services/CallForwardingNotReachable";

        /// <summary>
        /// The selective service has one service-level resource plus one resource per named
        /// criteria below it; the second template adds the criteria name as {2}.
        /// </summary>
        private const string cfsUrlTemplate = "/{1}/v2.0/user/{0}/services/CallForwardingSelective";
        /// <summary>
        /// criteriaName goes into the path exactly as given; no escaping is applied here.
        /// </summary>
        private const string cfscUrlTemplate = "/{1}/v2.0/user/{0}/services/CallForwardingSelective/criteria/{2}";

        /// <summary>
        /// Keeps the config for all later requests; nothing else is set up, so the object is ready
        /// for any method right after construction.
        /// </summary>
        internal Forwarding(BroadWorksConnectConfig connectConfig)
        {
            this.connectInfo = connectConfig;
        }

        /// <summary>
        /// Returns null when the GET gives no deserialized object. Otherwise it returns a presence
        /// object in which active and ring splash default to false when their elements are absent,
        /// and the number defaults to an empty string.
        /// </summary>
        public BroadWorksPresence.CallForwardingAlways GetCallForwardingAlways(string userId)
        {
            // The tenant id goes to the request here and is also passed to the logger on failure.
            BroadWorksWebRequestR20 webRequest = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfaUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
                                                                             connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId);
            // The typed SendReceive overload is asked for the same type the result is cast to. The
            // null check below is the only failure path handled in this method.
            BroadWorksSchema.Release.R20_0.CallForwardingAlways cfa = (BroadWorksSchema.Release.R20_0.CallForwardingAlways)webRequest.SendReceive(typeof(BroadWorksSchema.Release.R20_0.CallForwardingAlways));
            if (cfa == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error collecting forward state for user: {0}. Request:{1}. Response:{2}.", userId, webRequest.RequestString, webRequest.ResponseString()), connectInfo.TenantId);
                return null;
            }

            // Trace: a reply with active=true specified, no forwardToPhoneNumber and ringSplash
            // unspecified yields (true, "", UNDEFINED, false). The forwarding level is always
            // UNDEFINED because this reply has no field that maps to it.
            return new BroadWorksPresence.CallForwardingAlways(cfa.activeSpecified ? cfa.active : false, (cfa.forwardToPhoneNumber != null) ? cfa.forwardToPhoneNumber.Value : "", BroadWorksPresence.BroadWorksPresenceData.ForwardingLevel.UNDEFINED, cfa.ringSplashSpecified ? cfa.ringSplash : false);
        }

        /// <summary>
        /// Turns call forwarding always on toward forwardNumber, with the given ringSplash.
        /// </summary>
        public bool SetCallForwardingAlways(string userId, string forwardNumber, bool ringSplash)
        {
            // The body replaces the service state as a whole: active is forced to true and
            // ringSplash is always sent alongside the number.
            string url = connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfaUrlTemplate, userId, connectInfo.BaseXsiActionUrl);
            BroadWorksSchema.Release.R20_0.CallForwardingAlways cfa = new BroadWorksSchema.Release.R20_0.CallForwardingAlways();
            // Setting the value is not enough on its own. Under the XmlSerializer Specified
            // convention, an optional value element is written only when its matching Specified
            // flag is true.
            cfa.active = true;
            cfa.activeSpecified = true;
            cfa.forwardToPhoneNumber = new BroadWorksSchema.Release.R20_0.Address();
            cfa.forwardToPhoneNumber.Value = forwardNumber;
            cfa.ringSplash = ringSplash;
            cfa.ringSplashSpecified = true;

            BroadWorksWebRequestR20 webRequest = new BroadWorksWebRequestR20(url, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId);
            // The body must be assigned before SendReceive, which sends it with the PUT.
            webRequest.Body = Brivevan.Cs.Lib.Xml.SerializeManager.SerializeObject(cfa, typeof(BroadWorksSchema.Release.R20_0.CallForwardingAlways), connectInfo.Encoding);
            // The using block disposes the response on every return path, including the failure
            // branch.
            using (HttpWebResponse response = webRequest.SendReceive())
            {
                // Only 200 counts as success. Any other status, for example 204, is logged with
                // both request and response text and reported as false.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting forward for user: {0}. Request:{1}. Response:{2}.", userId, webRequest.RequestString, webRequest.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Turns the service off by sending active=false. No number is sent.
        /// </summary>
        public bool CancelCallForwardingAlways(string userId)
        {
            string url = connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfaUrlTemplate, userId, connectInfo.BaseXsiActionUrl);
            BroadWorksSchema.Release.R20_0.CallForwardingAlways cfa = new BroadWorksSchema.Release.R20_0.CallForwardingAlways();
            cfa.active = false;
            // ringSplashSpecified is left unset here, so ring splash is not part of the cancel
            // body.
            cfa.activeSpecified = true;
            // With a null number, the forwardToPhoneNumber element is left out of the body, so the
            // active flag is the only change requested.
            cfa.forwardToPhoneNumber = null;

            BroadWorksWebRequestR20 webRequest = new BroadWorksWebRequestR20(url, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId);
            webRequest.Body = Brivevan.Cs.Lib.Xml.SerializeManager.SerializeObject(cfa, typeof(BroadWorksSchema.Release.R20_0.CallForwardingAlways), connectInfo.Encoding);
            using (HttpWebResponse response = webRequest.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error canceling forward for user: {0}. Request:{1}. Response:{2}.", userId, webRequest.RequestString, webRequest.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Same GET flow as the always service, but the presence object carries only the active
        /// flag and the number.
        /// </summary>
        public BroadWorksPresence.CallForwardingBusy GetCallForwardingBusy(string userId)
        {
            BroadWorksWebRequestR20 webRequest = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfbUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
                                                                             connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId);
            BroadWorksSchema.Release.R20_0.CallForwardingBusy cfb = (BroadWorksSchema.Release.R20_0.CallForwardingBusy)webRequest.SendReceive(typeof(BroadWorksSchema.Release.R20_0.CallForwardingBusy));
            if (cfb == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error collecting call forward busy state for user: {0}. Request:{1}. Response:{2}.", userId, webRequest.RequestString, webRequest.ResponseString()), connectInfo.TenantId);
                return null;
            }
            // Example: active unspecified with number "2000" gives (false, "2000"); a reply with
            // neither element gives (false, "").
            return new BroadWorksPresence.CallForwardingBusy(cfb.activeSpecified ? cfb.active : false, (cfb.forwardToPhoneNumber != null) ? cfb.forwardToPhoneNumber.Value : "");
        }

        /// <summary>
        /// Unlike SetCallForwardingAlways, there is no ring splash here, so the body carries only
        /// active=true and the number.
        /// </summary>
        public bool SetCallForwardingBusy(string userId, string forwardNumber)
        {
            string url = connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfbUrlTemplate, userId, connectInfo.BaseXsiActionUrl);
            BroadWorksSchema.Release.R20_0.CallForwardingBusy cfb = new BroadWorksSchema.Release.R20_0.CallForwardingBusy();
            cfb.active = true;
            cfb.activeSpecified = true;
            cfb.forwardToPhoneNumber = new BroadWorksSchema.Release.R20_0.Address();
            cfb.forwardToPhoneNumber.Value = forwardNumber;

            BroadWorksWebRequestR20 webRequest = new BroadWorksWebRequestR20(url, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId);
            webRequest.Body = Brivevan.Cs.Lib.Xml.SerializeManager.SerializeObject(cfb, typeof(BroadWorksSchema.Release.R20_0.CallForwardingBusy), connectInfo.Encoding);
            using (HttpWebResponse response = webRequest.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting call forward busy for user: {0}. Request:{1}. Response:{2}.", userId, webRequest.RequestString, webRequest.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        public bool CancelCallForwardingBusy(string userId)
        {
            string url = connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfbUrlTemplate, userId, connectInfo.BaseXsiActionUrl);
            BroadWorksSchema.Release.R20_0.CallForwardingBusy cfb = new BroadWorksSchema.Release.R20_0.CallForwardingBusy();
            cfb.active = false;
            cfb.activeSpecified = true;
            // Dropping the number makes the body hold only active=false, the same shape as the
            // other cancel methods.
            cfb.forwardToPhoneNumber = null;

            BroadWorksWebRequestR20 webRequest = new BroadWorksWebRequestR20(url, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId);
            webRequest.Body = Brivevan.Cs.Lib.Xml.SerializeManager.SerializeObject(cfb, typeof(BroadWorksSchema.Release.R20_0.CallForwardingBusy), connectInfo.Encoding);
            using (HttpWebResponse response = webRequest.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error canceling call forward busy for user: {0}. Request:{1}. Response:{2}.", userId, webRequest.RequestString, webRequest.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Same GET-and-map flow as the busy read, with the ring count as an extra value.
        /// </summary>
        public BroadWorksPresence.CallForwardingNoAnswer GetCallForwardingNoAnswer(string userId)
        {
            BroadWorksWebRequestR20 webRequest = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfnaUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
                                                                             connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId);
            BroadWorksSchema.Release.R20_0.CallForwardingNoAnswer cfna = (BroadWorksSchema.Release.R20_0.CallForwardingNoAnswer)webRequest.SendReceive(typeof(BroadWorksSchema.Release.R20_0.CallForwardingNoAnswer));
            if (cfna == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error collecting call forward no answer state for user: {0}. Request:{1}. Response:{2}.", userId, webRequest.RequestString, webRequest.ResponseString()), connectInfo.TenantId);
                return null;
            }

            // A missing ring count maps to -1, which no real ring count can equal. For example,
            // numberOfRings 3 with its flag set gives 3; with the flag unset it gives -1 whatever
            // the raw field holds.
            return new BroadWorksPresence.CallForwardingNoAnswer(cfna.activeSpecified ? cfna.active : false, (cfna.forwardToPhoneNumber != null) ? cfna.forwardToPhoneNumber.Value : "", cfna.numberOfRingsSpecified ? cfna.numberOfRings : -1);
        }

        /// <summary>
        /// numberOfRingsBeforeForward is sent without any range check here; limits on it are left
        /// to the server.
        /// </summary>
        public bool SetCallForwardingNoAnswer(string userId, string forwardNumber, int numberOfRingsBeforeForward)
        {
            string url = connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfnaUrlTemplate, userId, connectInfo.BaseXsiActionUrl);
            BroadWorksSchema.Release.R20_0.CallForwardingNoAnswer cfna = new BroadWorksSchema.Release.R20_0.CallForwardingNoAnswer();
            cfna.active = true;
            cfna.activeSpecified = true;
            cfna.forwardToPhoneNumber = new BroadWorksSchema.Release.R20_0.Address();
            cfna.forwardToPhoneNumber.Value = forwardNumber;
            cfna.numberOfRings = numberOfRingsBeforeForward;
            // The ring count is written only because this flag is set. Without it, the count would
            // be left out of the body and the server would receive only the number and active
            // flag.
            cfna.numberOfRingsSpecified = true;

            BroadWorksWebRequestR20 webRequest = new BroadWorksWebRequestR20(url, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId);
            webRequest.Body = Brivevan.Cs.Lib.Xml.SerializeManager.SerializeObject(cfna, typeof(BroadWorksSchema.Release.R20_0.CallForwardingNoAnswer), connectInfo.Encoding);
            using (HttpWebResponse response = webRequest.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting call forward no answer for user: {0}. Request:{1}. Response:{2}.", userId, webRequest.RequestString, webRequest.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        public bool CancelCallForwardingNoAnswer(string userId)
        {
            string url = connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfnaUrlTemplate, userId, connectInfo.BaseXsiActionUrl);
            BroadWorksSchema.Release.R20_0.CallForwardingNoAnswer cfna = new BroadWorksSchema.Release.R20_0.CallForwardingNoAnswer();
            cfna.active = false;
            cfna.activeSpecified = true;
            cfna.forwardToPhoneNumber = null;
            // Clearing numberOfRingsSpecified keeps the ring count out of the cancel body, so only
            // active=false is sent.
            cfna.numberOfRingsSpecified = false;

            BroadWorksWebRequestR20 webRequest = new BroadWorksWebRequestR20(url, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId);
            webRequest.Body = Brivevan.Cs.Lib.Xml.SerializeManager.SerializeObject(cfna, typeof(BroadWorksSchema.Release.R20_0.CallForwardingNoAnswer), connectInfo.Encoding);
            using (HttpWebResponse response = webRequest.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error canceling call forward no answer for user: {0}. Request:{1}. Response:{2}.", userId, webRequest.RequestString, webRequest.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Same GET-and-map flow as the busy read, against the not-reachable resource.
        /// </summary>
        public BroadWorksPresence.CallForwardingNotReachable GetCallForwardingNotReachable(string userId)
        {
            BroadWorksWebRequestR20 webRequest = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfnrUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
                                                                             connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId);
            BroadWorksSchema.Release.R20_0.CallForwardingNotReachable cfnr = (BroadWorksSchema.Release.R20_0.CallForwardingNotReachable)webRequest.SendReceive(typeof(BroadWorksSchema.Release.R20_0.CallForwardingNotReachable));
            if (cfnr == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error collecting call forward not reachable state for user: {0}. Request:{1}. Response:{2}.", userId, webRequest.RequestString, webRequest.ResponseString()), connectInfo.TenantId);
                return null;
            }

            // Example: active=false specified with number "3000" gives (false, "3000"). The number
            // is reported even while the service is off.
            return new BroadWorksPresence.CallForwardingNotReachable(cfnr.activeSpecified ? cfnr.active : false, (cfnr.forwardToPhoneNumber != null) ? cfnr.forwardToPhoneNumber.Value : "");
        }

        /// <summary>
        /// Body carries active=true and the number only, like the busy service.
        /// </summary>
        public bool SetCallForwardingNotReachable(string userId, string forwardNumber)
        {
            string url = connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfnrUrlTemplate, userId, connectInfo.BaseXsiActionUrl);
            BroadWorksSchema.Release.R20_0.CallForwardingNotReachable cfnr = new BroadWorksSchema.Release.R20_0.CallForwardingNotReachable();
            cfnr.active = true;
            cfnr.activeSpecified = true;
            cfnr.forwardToPhoneNumber = new BroadWorksSchema.Release.R20_0.Address();
            cfnr.forwardToPhoneNumber.Value = forwardNumber;

            BroadWorksWebRequestR20 webRequest = new BroadWorksWebRequestR20(url, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId);
            webRequest.Body = Brivevan.Cs.Lib.Xml.SerializeManager.SerializeObject(cfnr, typeof(BroadWorksSchema.Release.R20_0.CallForwardingNotReachable), connectInfo.Encoding);
            using (HttpWebResponse response = webRequest.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting call forward not reachable for user: {0}. Request:{1}. Response:{2}.", userId, webRequest.RequestString, webRequest.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Sends active=false with no number, mirroring the other cancel methods.
        /// </summary>
        public bool CancelCallForwardingNotReachable(string userId)
        {
            string url = connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfnrUrlTemplate, userId, connectInfo.BaseXsiActionUrl);
            BroadWorksSchema.Release.R20_0.CallForwardingNotReachable cfnr = new BroadWorksSchema.Release.R20_0.CallForwardingNotReachable();
            cfnr.active = false;
            cfnr.activeSpecified = true;
            cfnr.forwardToPhoneNumber = null;

            BroadWorksWebRequestR20 webRequest = new BroadWorksWebRequestR20(url, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId);
            webRequest.Body = Brivevan.Cs.Lib.Xml.SerializeManager.SerializeObject(cfnr, typeof(BroadWorksSchema.Release.R20_0.CallForwardingNotReachable), connectInfo.Encoding);
            using (HttpWebResponse response = webRequest.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error canceling call forward not reachable for user: {0}. Request:{1}. Response:{2}.", userId, webRequest.RequestString, webRequest.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Unlike the other reads, this request is built without a tenant id argument, and the log
        /// call below passes null for it.
        /// </summary>
        public BroadWorksPresence.CallForwardingSelective GetCallForwardingSelective(string userId)
        {
            BroadWorksWebRequestR20 webRequest = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfsUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
                                                                             connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET);
            BroadWorksSchema.Release.R20_0.CallForwardingSelective cfs = (BroadWorksSchema.Release.R20_0.CallForwardingSelective)webRequest.SendReceive(typeof(BroadWorksSchema.Release.R20_0.CallForwardingSelective));

            if (cfs == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error collecting call forward selective state for user: {0}. Request:{1}. Response:{2}.", userId, webRequest.RequestString, webRequest.ResponseString()), null);
                return null;
            }

            // Active only when the element was present and true; the ternary yields the same value
            // as the && on its own.
            bool active = (cfs.activeSpecified && cfs.active) ? true : false;
            // The default number is a plain string in this schema and is passed through unchanged,
            // null included.
            string defaultPhoneNumber = cfs.defaultForwardToPhoneNumber;

            BroadWorksSchema.Release.R20_0.CriteriaActivation[] criteriaArray = cfs.criteriaActivations;
            // criteria stays null when the reply has no criteriaActivations, so callers receive
            // null rather than an empty dictionary in that case.
            Dictionary<string, bool> criteria = null;
            if (criteriaArray != null)
            {
                // Keys are criteria names, and each value is true only for an activation that is
                // both specified and true. ToDictionary throws ArgumentException if two
                // activations share a name, and ArgumentNullException for a null name.
                criteria = Enumerable.ToDictionary(
                    criteriaArray,
                    (BroadWorksSchema.Release.R20_0.CriteriaActivation item) => item.criteriaName,
                    (BroadWorksSchema.Release.R20_0.CriteriaActivation item) => item.activeSpecified && item.active);
            }
            return new BroadWorksPresence.CallForwardingSelective(active, defaultPhoneNumber, criteria);
        }

        /// <summary>
        /// Updates only the service-level active flag and default number. Criteria are changed one
        /// at a time through SetCallForwardingSelectiveCriteria.
        /// </summary>
        public bool SetCallForwardingSelectiveService(string userId, string defaultNumber, bool active)
        {
            string url = connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfsUrlTemplate, userId, connectInfo.BaseXsiActionUrl);
            BroadWorksSchema.Release.R20_0.CallForwardingSelective cfs = new BroadWorksSchema.Release.R20_0.CallForwardingSelective();
            cfs.activeSpecified = true;
            cfs.active = active;
            cfs.defaultForwardToPhoneNumber = defaultNumber;
            // playRingReminder is kept out of the body, so this PUT does not send a value for it.
            cfs.playRingReminderSpecified = false;

            // The tenant id is passed as null here, and the failure log below also passes null.
            BroadWorksWebRequestR20 webRequest = new BroadWorksWebRequestR20(url, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, null);
            webRequest.Body = Brivevan.Cs.Lib.Xml.SerializeManager.SerializeObject(cfs, typeof(BroadWorksSchema.Release.R20_0.CallForwardingSelective), connectInfo.Encoding);
            using (HttpWebResponse response = webRequest.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting call forward selective state '{0}' for user: {1}. Request:{2}. Response:{3}.", active, userId, webRequest.RequestString, webRequest.ResponseString()), null);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// defaultNumber selects both the selection mode and the number sent; active decides
        /// whether the criteria forwards at all.
        /// </summary>
        public bool SetCallForwardingSelectiveCriteria(string userId, string defaultNumber, bool active, string criteriaName)
        {
            string url = connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfscUrlTemplate, userId, connectInfo.BaseXsiActionUrl, criteriaName);
            BroadWorksSchema.Release.R20_0.CallForwardingSelectiveCriteria cfsc = new BroadWorksSchema.Release.R20_0.CallForwardingSelectiveCriteria();
            // Trace: active=false gives doNotForwardCall whatever the number is. active=true with
            // "" gives useCriteriaSpecificForwardingNumber. active=true with "1000" gives
            // useDefaultForwardingNumber.
            cfsc.forwardToNumberSelection = (!active) 
                                                ? BroadWorksSchema.Release.R20_0.CallForwardingSelectiveNumberSelection.doNotForwardCall 
                                                : (defaultNumber == "" ? BroadWorksSchema.Release.R20_0.CallForwardingSelectiveNumberSelection.useCriteriaSpecificForwardingNumber : BroadWorksSchema.Release.R20_0.CallForwardingSelectiveNumberSelection.useDefaultForwardingNumber); 
            cfsc.forwardToNumberSelectionSpecified = true;
            // An empty string sends no number. Null also sends none, but null picks
            // useDefaultForwardingNumber above because it is not equal to "".
            cfsc.forwardToPhoneNumber = (defaultNumber == "") ? null : defaultNumber;

            BroadWorksWebRequestR20 webRequest = new BroadWorksWebRequestR20(url, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, null);
            // The criteria object is serialized as its own type, not as CallForwardingSelective,
            // because the PUT targets the per-criteria resource.
            webRequest.Body = Brivevan.Cs.Lib.Xml.SerializeManager.SerializeObject(cfsc, typeof(BroadWorksSchema.Release.R20_0.CallForwardingSelectiveCriteria), connectInfo.Encoding);
            using (HttpWebResponse response = webRequest.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting call forward selective criteria state '{0}' criteria '{1}' for user: {2}. Request:{3}. Response:{4}.", active, criteriaName, userId, webRequest.RequestString, webRequest.ResponseString()), null);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Reads one named criteria from the per-criteria resource. A null reply is logged together
        /// with the criteria name and returned as null.
        /// </summary>
        public BroadWorksPresence.CallForwardingSelectiveCriteria GetCallForwardingSelectiveCriteria(string userId, string criteriaName)
        {
            // Like the other selective calls, this request is built without a tenant id argument.
            BroadWorksWebRequestR20 webRequest = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfscUrlTemplate, userId, connectInfo.BaseXsiActionUrl, criteriaName),
                                                                             connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET);

            BroadWorksSchema.Release.R20_0.CallForwardingSelectiveCriteria cfscr = (BroadWorksSchema.Release.R20_0.CallForwardingSelectiveCriteria)webRequest.SendReceive(typeof(BroadWorksSchema.Release.R20_0.CallForwardingSelectiveCriteria));

            if (cfscr == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error collecting call forward selective criteria state for user: {0}, criteria: {1}. Request:{2}. Response:{3}.", userId, criteriaName, webRequest.RequestString, webRequest.ResponseString()), null);
                return null;
            }

            // CriteriaName is taken from the argument, not from the reply. The selection value
            // goes through Util.GetCfsNumberSelectionType, and the number is the reply's string as
            // is, possibly null.
            BroadWorksPresence.CallForwardingSelectiveCriteria cfs = new BroadWorksPresence.CallForwardingSelectiveCriteria()
            {
                CriteriaName = criteriaName,
                ForwardToNumberSelection = Util.GetCfsNumberSelectionType(cfscr.forwardToNumberSelection),
                ForwardToPhoneNumber = cfscr.forwardToPhoneNumber
            };

            return cfs;
        }
    }
}
