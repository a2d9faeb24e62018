/*
 * Reads and changes a user's call forwarding services (always, busy, no answer, not reachable,
 * selective and its named criteria) through HTTP requests against an R21 Xsi action path. Each
 * method builds a URL from the connection string and a path template filled with the user id and
 * the base Xsi action path, then creates a BroadWorksWebRequestR21 with the configured user and
 * password. Getters send a GET, cast the deserialized schema object and map it into the presence
 * model types; setters and cancellers fill a schema object, serialize it as the body of a PUT and
 * succeed only on HTTP 200. The connection config from the constructor is the only shared state,
 * and no method needs another to run first. The methods themselves report failure by logging the
 * request and response text and returning null or false; the selective methods pass no tenant id
 * to the request or the log.
 */
using System.Net;
using System.Web;
using BroadWorksSchema.Release.R21_0;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R21;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using System.Linq;

using CallForwardingAlways = Brivevan.Cs.Mod.Presence.BroadWorksPresence.CallForwardingAlways;
using CallForwardingBusy = Brivevan.Cs.Mod.Presence.BroadWorksPresence.CallForwardingBusy;
using CallForwardingNoAnswer = Brivevan.Cs.Mod.Presence.BroadWorksPresence.CallForwardingNoAnswer;
using CallForwardingNotReachable = Brivevan.Cs.Mod.Presence.BroadWorksPresence.CallForwardingNotReachable;
using CallForwardingSelective = Brivevan.Cs.Mod.Presence.BroadWorksPresence.CallForwardingSelective;
using CallForwardingSelectiveCriteria = Brivevan.Cs.Mod.Presence.BroadWorksPresence.CallForwardingSelectiveCriteria;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R21_0.HTTP
{
    /// <summary>
    /// Implements IBwForwarding3 for R21; every operation is one HTTP round trip, and nothing from
    /// a response is kept between calls.
    /// </summary>
    public class Forwarding : IBwForwarding3
    {
        /// <summary>
        /// Supplies the connect string, credentials, base Xsi path, tenant id and body encoding to
        /// every request; it is only set in the constructor.
        /// </summary>
        private BroadWorksConnectConfig connectInfo;
        /// <summary>
        /// Format argument {0} is the user id and {1} the base Xsi path, which is the reverse of
        /// their order in the path; every call passes userId first. For example, user "u1" with
        /// path "xsi-actions" gives "/xsi-actions/v2.0/user/u1/services/CallForwardingAlways".
        /// </summary>
        private const string cfaUrlTemplate = "/{1}/v2.0/user/{0}/services/CallForwardingAlways"; // userId, xsPath
        private const string cfbUrlTemplate = "/{1}/v2.0/user/{0}/services/CallForwardingBusy"; // userId, xsPath
        private const string cfnaUrlTemplate = "/{1}/v2.0/user/{0}/services/CallForwardingNoAnswer"; // userId, xsPath
        private const string cfnrUrlTemplate = "/{1}/v2.0/user/{0}/services/CallForwardingNotReachable"; // userId, xsPath
        private const string cfsUrlTemplate = "/{1}/v2.0/user/{0}/services/CallForwardingSelective"; // userId, xsPath
        /// <summary>
        /// Adds {2}, the criteria name, as the last path segment under the selective service, so it
        /// addresses one criteria entry rather than the whole service.
        /// </summary>
        private const string cfscUrlTemplate = "/{1}/v2.0/user/{0}/services/CallForwardingSelective/criteria/{2}"; // userId, xsPath, scName

        #region Constructors

        /// <summary>
        /// Keeps a reference to the given config rather than a copy, so the values it holds when a
        /// request is built are the ones used.
        /// </summary>
        internal Forwarding(BroadWorksConnectConfig connectConfig)
        {
            this.connectInfo = connectConfig;
        }

        #endregion Constructors


        #region ICallForwardingAlways Members

        /// <summary>
        /// Returns null when no CallForwardingAlways object comes back, otherwise a snapshot in
        /// which missing fields take defaults.
        /// </summary>
        public CallForwardingAlways GetCallForwardingAlways(string userId)
        {
            var request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() +
                string.Format(cfaUrlTemplate, userId, this.connectInfo.BaseXsiActionUrl),
                this.connectInfo.HttpConnectConfig.User, this.connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.GET, this.connectInfo.TenantId);

            // SendReceive with a type is expected to hand back the response deserialized into that
            // type; a null result is treated as a failed read.
            BroadWorksSchema.Release.R21_0.CallForwardingAlways cfa =            
                (BroadWorksSchema.Release.R21_0.CallForwardingAlways)request.SendReceive(typeof(BroadWorksSchema.Release.R21_0.CallForwardingAlways));
            if (cfa == null)
            {
                // The raw request and response strings are logged so a failed read can be
                // diagnosed from the log alone.
                BwLog.LogWarningMiddleLevel(string.Format("Error collecting forward state for user: {0}. Request:{1}. Response:{2}.",
                    userId, request.RequestString, request.ResponseString()), this.connectInfo.TenantId);
                return null;
            }

            // An unspecified active or ringSplash reads as false and a missing number as "", so
            // callers never see null fields; the level is always Subscriber because this endpoint
            // is per user.
            return new CallForwardingAlways(
                cfa.activeSpecified ? cfa.active : false,
                (cfa.forwardToPhoneNumber != null) ? cfa.forwardToPhoneNumber.Value : "",
                BroadWorksPresenceData.ForwardingLevel.Subscriber,
                cfa.ringSplashSpecified ? cfa.ringSplash : false);
        }

        /// <summary>
        /// Setting always turns forwarding on; the ringSplash argument is placed in the request body.
        /// </summary>
        public bool SetCallForwardingAlways(string userId, string forwardNumber, bool ringSplash)
        {
            // Built once and reused for the PUT below; the same template as the getter, so reads
            // and writes address one resource.
            var url = connectInfo.HttpConnectConfig.ConnectString() + 
                string.Format(cfaUrlTemplate, userId, this.connectInfo.BaseXsiActionUrl);

            // Setting always turns the service on, so the caller cannot store a number while
            // leaving forwarding off.
            var cfa = new BroadWorksSchema.Release.R21_0.CallForwardingAlways();
            cfa.active = true;
            // In the XmlSerializer pattern these schema types follow, a value whose Specified flag
            // is false is left out of the XML; each flag here is set so active and ringSplash are
            // really sent.
            cfa.activeSpecified = true;
            // The number is wrapped in an Address element; forwardNumber is passed through
            // unchecked, so null or "" goes out as given.
            cfa.forwardToPhoneNumber = new Address();
            cfa.forwardToPhoneNumber.Value = forwardNumber;
            cfa.ringSplash = ringSplash;
            cfa.ringSplashSpecified = true;

            var request = new BroadWorksWebRequestR21(url, 
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, 
                ZyWebRequest.HttpMethod.PUT, this.connectInfo.TenantId);
            // Serialized with the configured encoding, which should match what the request
            // declares when it sends the body.
            request.Body = SerializeManager.SerializeObject(cfa, typeof(BroadWorksSchema.Release.R21_0.CallForwardingAlways), this.connectInfo.Encoding);

            // The response is disposed when the block ends, including on the early false return.
            using (var response = request.SendReceive())
            {
                // Only 200 OK counts as success; any other status, even another 2xx, logs and
                // yields false.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting forward for user: {0}. Request:{1}. Response:{2}.",
                        userId, request.RequestString, request.ResponseString()), this.connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Cancelling sends active=false with no number, and ringSplash unspecified, so neither of
        /// those elements is in the body.
        /// </summary>
        public bool CancelCallForwardingAlways(string userId)
        {
            var url = connectInfo.HttpConnectConfig.ConnectString() + 
                string.Format(cfaUrlTemplate, userId, this.connectInfo.BaseXsiActionUrl);

            var cfa = new BroadWorksSchema.Release.R21_0.CallForwardingAlways();
            cfa.active = false;
            cfa.activeSpecified = true;
            // A null reference element is omitted by the serializer rather than written as an
            // empty number.
            cfa.forwardToPhoneNumber = null;

            var request = new BroadWorksWebRequestR21(url,
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.PUT, this.connectInfo.TenantId);
            request.Body = SerializeManager.SerializeObject(cfa, typeof(BroadWorksSchema.Release.R21_0.CallForwardingAlways), this.connectInfo.Encoding);

            using (var response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error canceling forward for user: {0}. Request:{1}. Response:{2}.",
                        userId, request.RequestString, request.ResponseString()), this.connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        #endregion ICallForwardingAlways Members


        #region ICallForwardingBusy Members

        /// <summary>
        /// Same flow as the always getter, but the busy model has no level or ring splash, only
        /// active and the number.
        /// </summary>
        public CallForwardingBusy GetCallForwardingBusy(string userId)
        {
            var request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() +
                string.Format(cfbUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, 
                ZyWebRequest.HttpMethod.GET, connectInfo.TenantId);

            BroadWorksSchema.Release.R21_0.CallForwardingBusy cfb =            
                (BroadWorksSchema.Release.R21_0.CallForwardingBusy)request.SendReceive(typeof(BroadWorksSchema.Release.R21_0.CallForwardingBusy));
            if (cfb == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error collecting call forward busy state for user: {0}. Request:{1}. Response:{2}.",
                    userId, request.RequestString, request.ResponseString()), this.connectInfo.TenantId);
                return null;
            }

            // Unspecified active maps to false and a missing number to "".
            return new CallForwardingBusy(
                cfb.activeSpecified ? cfb.active : false,
                (cfb.forwardToPhoneNumber != null) ? cfb.forwardToPhoneNumber.Value : "");
        }

        /// <summary>
        /// Like the always setter, this forces active=true; there is no ring splash field for busy.
        /// </summary>
        public bool SetCallForwardingBusy(string userId, string forwardNumber)
        {
            var url = connectInfo.HttpConnectConfig.ConnectString() + 
                string.Format(cfbUrlTemplate, userId, this.connectInfo.BaseXsiActionUrl);

            var cfb = new BroadWorksSchema.Release.R21_0.CallForwardingBusy();
            cfb.active = true;
            cfb.activeSpecified = true;
            cfb.forwardToPhoneNumber = new Address();
            cfb.forwardToPhoneNumber.Value = forwardNumber;

            var request = new BroadWorksWebRequestR21(url,
                this.connectInfo.HttpConnectConfig.User, this.connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.PUT, this.connectInfo.TenantId);
            request.Body = SerializeManager.SerializeObject(cfb, typeof(BroadWorksSchema.Release.R21_0.CallForwardingBusy), this.connectInfo.Encoding);

            using (var response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting call forward busy for user: {0}. Request:{1}. Response:{2}.",
                        userId, request.RequestString, request.ResponseString()), this.connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Sends active=false and no number element, the same shape as the always cancel.
        /// </summary>
        public bool CancelCallForwardingBusy(string userId)
        {
            var url = connectInfo.HttpConnectConfig.ConnectString() + 
                string.Format(cfbUrlTemplate, userId, this.connectInfo.BaseXsiActionUrl);

            var cfb = new BroadWorksSchema.Release.R21_0.CallForwardingBusy();
            cfb.active = false;
            cfb.activeSpecified = true;
            cfb.forwardToPhoneNumber = null;

            var request = new BroadWorksWebRequestR21(url,
                this.connectInfo.HttpConnectConfig.User, this.connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.PUT, this.connectInfo.TenantId);
            request.Body = SerializeManager.SerializeObject(cfb, typeof(BroadWorksSchema.Release.R21_0.CallForwardingBusy), this.connectInfo.Encoding);

            using (var response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error canceling call forward busy for user: {0}. Request:{1}. Response:{2}.",
                        userId, request.RequestString, request.ResponseString()), this.connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }


        #endregion ICallForwardingBusy Members


        #region ICallForwardingNoAnswer Members

        /// <summary>
        /// Returns null when nothing is read; otherwise maps an unspecified ring count to -1.
        /// </summary>
        public CallForwardingNoAnswer GetCallForwardingNoAnswer(string userId)
        {
            var request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() +
                string.Format(cfnaUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, 
                ZyWebRequest.HttpMethod.GET, this.connectInfo.TenantId);

            BroadWorksSchema.Release.R21_0.CallForwardingNoAnswer cfn =            
                (BroadWorksSchema.Release.R21_0.CallForwardingNoAnswer)request.SendReceive(typeof(BroadWorksSchema.Release.R21_0.CallForwardingNoAnswer));
            if (cfn == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error collecting call forward no answer state for user: {0}. Request:{1}. Response:{2}.",
                    userId, request.RequestString, request.ResponseString()), this.connectInfo.TenantId);
                return null;
            }

            // The -1 sentinel lets callers tell "not sent by the server" apart from a real ring
            // count; for example a response with numberOfRings 3 and active unspecified maps to
            // (false, number, 3).
            return new CallForwardingNoAnswer(
                cfn.activeSpecified ? cfn.active : false,
                (cfn.forwardToPhoneNumber != null) ? cfn.forwardToPhoneNumber.Value : "",
                cfn.numberOfRingsSpecified ? cfn.numberOfRings : -1);
        }

        /// <summary>
        /// numberOfRingsBeforeForward is sent as given, with its Specified flag set, so
        /// out-of-range values reach the server unchanged.
        /// </summary>
        public bool SetCallForwardingNoAnswer(string userId, string forwardNumber, int numberOfRingsBeforeForward)
        {
            var url = connectInfo.HttpConnectConfig.ConnectString() + 
                string.Format(cfnaUrlTemplate, userId, this.connectInfo.BaseXsiActionUrl);

            var cfn = new BroadWorksSchema.Release.R21_0.CallForwardingNoAnswer();
            cfn.active = true;
            cfn.activeSpecified = true;
            cfn.forwardToPhoneNumber = new Address();
            cfn.forwardToPhoneNumber.Value = forwardNumber;
            cfn.numberOfRings = numberOfRingsBeforeForward;
            cfn.numberOfRingsSpecified = true;

            var request = new BroadWorksWebRequestR21(url,
                this.connectInfo.HttpConnectConfig.User, this.connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.PUT, this.connectInfo.TenantId);
            request.Body = SerializeManager.SerializeObject(cfn, typeof(BroadWorksSchema.Release.R21_0.CallForwardingNoAnswer), this.connectInfo.Encoding);

            using (var response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting call forward no answer for user: {0}. Request:{1}. Response:{2}.",
                        userId, request.RequestString, request.ResponseString()), this.connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Sends active=false with neither number nor ring count in the body.
        /// </summary>
        public bool CancelCallForwardingNoAnswer(string userId)
        {
            var url = connectInfo.HttpConnectConfig.ConnectString() + 
                string.Format(cfnaUrlTemplate, userId, this.connectInfo.BaseXsiActionUrl);

            var cfn = new BroadWorksSchema.Release.R21_0.CallForwardingNoAnswer();
            cfn.active = false;
            cfn.activeSpecified = true;
            cfn.forwardToPhoneNumber = null;
            // Explicitly clears the flag so the ring count is never written in a cancel body.
            cfn.numberOfRingsSpecified = false;

            var request = new BroadWorksWebRequestR21(url,
                this.connectInfo.HttpConnectConfig.User, this.connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.PUT, this.connectInfo.TenantId);
            request.Body = SerializeManager.SerializeObject(cfn, typeof(BroadWorksSchema.Release.R21_0.CallForwardingNoAnswer), this.connectInfo.Encoding);

            using (var response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error canceling call forward no answer for user: {0}. Request:{1}. Response:{2}.",
                        userId, request.RequestString, request.ResponseString()), this.connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }
        #endregion ICallForwardingNoAnswer Members


        #region CallForwardingNotReachable Members

        /// <summary>
        /// Maps like the busy getter: unspecified active becomes false and a missing number "".
        /// </summary>
        public CallForwardingNotReachable GetCallForwardingNotReachable(string userId)
        {
            var request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() +
                string.Format(cfnrUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, 
                ZyWebRequest.HttpMethod.GET, this.connectInfo.TenantId);

            BroadWorksSchema.Release.R21_0.CallForwardingNotReachable cfnr =            
                (BroadWorksSchema.Release.R21_0.CallForwardingNotReachable)request.SendReceive(typeof(BroadWorksSchema.Release.R21_0.CallForwardingNotReachable));
            if (cfnr == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error collecting call forward not reachable state for user: {0}. Request:{1}. Response:{2}.",
                    userId, request.RequestString, request.ResponseString()), this.connectInfo.TenantId);
                return null;
            }

            return new CallForwardingNotReachable(
                cfnr.activeSpecified ? cfnr.active : false,
                (cfnr.forwardToPhoneNumber != null) ? cfnr.forwardToPhoneNumber.Value : "");
        }

        /// <summary>
        /// Forces active=true and sends forwardNumber as the only number.
        /// </summary>
        public bool SetCallForwardingNotReachable(string userId, string forwardNumber)
        {
            var url = connectInfo.HttpConnectConfig.ConnectString() + 
                string.Format(cfnrUrlTemplate, userId, this.connectInfo.BaseXsiActionUrl);

            var cfnr = new BroadWorksSchema.Release.R21_0.CallForwardingNotReachable();
            cfnr.active = true;
            cfnr.activeSpecified = true;
            cfnr.forwardToPhoneNumber = new Address();
            cfnr.forwardToPhoneNumber.Value = forwardNumber;

            var request = new BroadWorksWebRequestR21(url,
                this.connectInfo.HttpConnectConfig.User, this.connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.PUT, this.connectInfo.TenantId);
            request.Body = SerializeManager.SerializeObject(cfnr, typeof(BroadWorksSchema.Release.R21_0.CallForwardingNotReachable), this.connectInfo.Encoding);

            using (var response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting call forward not reachable for user: {0}. Request:{1}. Response:{2}.",
                        userId, request.RequestString, request.ResponseString()), this.connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Sends active=false and omits the number element.
        /// </summary>
        public bool CancelCallForwardingNotReachable(string userId)
        {
            var url = connectInfo.HttpConnectConfig.ConnectString() + 
                string.Format(cfnrUrlTemplate, userId, this.connectInfo.BaseXsiActionUrl);

            var cfnr = new BroadWorksSchema.Release.R21_0.CallForwardingNotReachable();
            cfnr.active = false;
            cfnr.activeSpecified = true;
            cfnr.forwardToPhoneNumber = null;

            var request = new BroadWorksWebRequestR21(url,
                this.connectInfo.HttpConnectConfig.User, this.connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.PUT, this.connectInfo.TenantId);
            request.Body = SerializeManager.SerializeObject(cfnr, typeof(BroadWorksSchema.Release.R21_0.CallForwardingNotReachable), this.connectInfo.Encoding);

            using (var response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error canceling call forward not reachable for user: {0}. Request:{1}. Response:{2}.",
                        userId, request.RequestString, request.ResponseString()), this.connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }
        #endregion CallForwardingNotReachable Members


        #region CallForwardingSelective/criteria Members

        /// <summary>
        /// Unlike the other getters, this request is built without a tenant id.
        /// </summary>
        public CallForwardingSelective GetCallForwardingSelective(string userId)
        {
            var request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() +
                string.Format(cfsUrlTemplate, userId, this.connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET);

            BroadWorksSchema.Release.R21_0.CallForwardingSelective cfs =
                (BroadWorksSchema.Release.R21_0.CallForwardingSelective)request.SendReceive(typeof(BroadWorksSchema.Release.R21_0.CallForwardingSelective));
            if (cfs == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error collecting call forward selective state for user: {0}. Request:{1}. Response:{2}.",
                    userId, request.RequestString, request.ResponseString()), null);
                return null;
            }

            // Active only when the server sent the flag and it is true.
            var active = cfs.activeSpecified && cfs.active;
            // Kept as the raw string; unlike the other services there is no Address wrapper, and
            // null stays null.
            var defaultNumber = cfs.defaultForwardToPhoneNumber;
            // Maps each criteria name to whether it is active, with an unspecified flag counting
            // as inactive; a missing list gives a null dictionary rather than an empty one, and a
            // repeated criteria name makes ToDictionary throw.
            var criterias = cfs.criteriaActivations?.ToDictionary(item => item.criteriaName, 
                item => (item.activeSpecified && item.active));

            // For example, activations [("Work", active true), ("Night", flag unspecified)] give
            // {Work: true, Night: false}.
            return new CallForwardingSelective(active, defaultNumber, criterias);
        }

        /// <summary>
        /// Unlike the other setters, the caller chooses active here, so this one call both turns
        /// the selective service on or off and sets its default number.
        /// </summary>
        public bool SetCallForwardingSelectiveService(string userId, string defaultNumber, bool active)
        {
            var url = connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfsUrlTemplate, userId, this.connectInfo.BaseXsiActionUrl);

            // playRingReminder is left out, and a null defaultNumber is omitted rather than sent
            // empty.
            var cfs = new BroadWorksSchema.Release.R21_0.CallForwardingSelective
            {
                activeSpecified = true, active = active,
                defaultForwardToPhoneNumber = defaultNumber,
                playRingReminderSpecified = false
            };

            // Built without a tenant id, and the failure log below passes null for the tenant as
            // well.
            var request = new BroadWorksWebRequestR21(url, connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT);
            request.Body = SerializeManager.SerializeObject(cfs, typeof(BroadWorksSchema.Release.R21_0.CallForwardingSelective), this.connectInfo.Encoding);

            using (var response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    // The log includes the requested active state, since one call handles both
                    // turning on and turning off.
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting call forward selective state '{0}' for user: {1}. Request:{2}. Response:{3}.",
                        active, userId, request.RequestString, request.ResponseString()), null);
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Picks the number selection from active and defaultNumber: active false gives
        /// DoNotForward; active true with "" gives ForwardCalls and no number; active true with
        /// "5551234" gives ForwardToSpecified with that number. A null number is not "", so active
        /// true with null gives ForwardToSpecified with no number, and a non-empty number is still
        /// sent when active is false.
        /// </summary>
        public bool SetCallForwardingSelectiveCriteria(string userId, string defaultNumber, bool active, string criteriaName)
        {
            // criteriaName is placed into the path as given, as the third format argument.
            var url = connectInfo.HttpConnectConfig.ConnectString() +
                string.Format(cfscUrlTemplate, userId, this.connectInfo.BaseXsiActionUrl, criteriaName);

            // The selection is always sent, and an empty number is sent as no number at all.
            var cfsc = new BroadWorksSchema.Release.R21_0.CallForwardingSelectiveCriteria
            {
                forwardToNumberSelection = !active ?
                           CallForwardingSelectiveNumberSelection.DoNotForward :
                           (defaultNumber == "" ?
                                CallForwardingSelectiveNumberSelection.ForwardCalls :
                                CallForwardingSelectiveNumberSelection.ForwardToSpecified),
                forwardToNumberSelectionSpecified = true,
                forwardToPhoneNumber = (defaultNumber == "") ? null : defaultNumber,
            };

            // Addresses a single criteria entry; the parent selective service's own active state
            // is not changed by this call.
            var request = new BroadWorksWebRequestR21(url, 
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.PUT);
            request.Body = SerializeManager.SerializeObject(cfsc, typeof(BroadWorksSchema.Release.R21_0.CallForwardingSelectiveCriteria), this.connectInfo.Encoding);

            using (var response = request.SendReceive())
            {
                // A 200 here only confirms this criteria entry was accepted.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting call forward selective criteria state '{0}' criteria '{1}' for user: {2}. Request:{3}. Response:{4}.",
                        active, criteriaName, userId, request.RequestString, request.ResponseString()), null);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Returns null when nothing is read, otherwise one criteria entry mapped into the presence
        /// model.
        /// </summary>
        public CallForwardingSelectiveCriteria GetCallForwardingSelectiveCriteria(string userId, string criteriaName)
        {
            var request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() +
                    string.Format(cfscUrlTemplate, userId, this.connectInfo.BaseXsiActionUrl, criteriaName),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET);

            // Read without a tenant id, matching the other selective methods.
            BroadWorksSchema.Release.R21_0.CallForwardingSelectiveCriteria cfs = 
                (BroadWorksSchema.Release.R21_0.CallForwardingSelectiveCriteria)request.SendReceive(typeof(BroadWorksSchema.Release.R21_0.CallForwardingSelectiveCriteria));
            if (cfs == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error collecting call forward selective criteria state for user: {0}, criteria: {1}. Request:{2}. Response:{3}.",
                    userId, criteriaName, request.RequestString, request.ResponseString()), null);
                return null;
            }

            // CriteriaName comes from the argument, not the response, and the selection value is
            // converted by Util; the number is copied as a plain string and may be null.
            return new CallForwardingSelectiveCriteria
            {
                CriteriaName = criteriaName,
                ForwardToNumberSelection = Util.GetCfsNumberSelectionType(cfs.forwardToNumberSelection),
                ForwardToPhoneNumber = cfs.forwardToPhoneNumber
            };
        }


        #endregion CallForwardingSelective/criteria Members
    }
}
