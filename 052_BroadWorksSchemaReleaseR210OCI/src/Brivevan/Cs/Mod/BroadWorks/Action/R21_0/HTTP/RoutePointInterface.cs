/*
 * Wraps the route point call-control and profile-state HTTP endpoints of the R21.0 actions
 * interface behind IBwRoutePoint. Every method follows the same path. It fills a URL template with
 * ids and the base action URL stored in connectInfo and prefixes the connect string. It builds a
 * BroadWorksWebRequestR21 with the stored user, password and tenant id, and optionally serializes
 * a request object into the body. It sends the request and turns the reply into a bool, an id
 * string, a state or a QueueCallData. Failures are logged as warnings with the full request and
 * response text. The only shared state is the configuration passed to the constructor, so methods
 * can be called in any order.
 */
#region Namespaces
using System;
using System.Net;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.BroadWorks;
using Brivevan.Cs.Lib.Xml;
using BroadWorksSchema.Release.R21_0;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
#endregion


namespace Brivevan.Cs.Mod.BroadWorks.Action.R21_0.HTTP
{
    /// <summary>
    /// Stateless apart from the connection configuration, so one instance can serve any number of
    /// route points; each call builds and sends its own request.
    /// </summary>
    public class RoutePointInterface : IBwRoutePoint
    {
        /// <summary>
        /// Supplies the connect string, credentials, base action URL, tenant id and body encoding
        /// for every request built in this class.
        /// </summary>
        private Com.BroadWorksConnectConfig connectInfo;

        /// <summary>
        /// Placeholder indexes differ between templates: the base action URL is always the highest
        /// index and comes last in each String.Format call. For example,
        /// String.Format(routepointCallsUrlTemplate, "rp1", "actions") yields
        /// "/actions/v2.0/routepoint/rp1/calls".
        /// </summary>
        private const string routepointCallsUrlTemplate = "/{1}/v2.0/routepoint/{0}/calls";
        /// <summary>
        /// Here {0} is the route point, {1} the call, {2} the destination address placed in the
        /// query string and {3} the base action URL; the caller passes the number already run
        /// through Helper.GetFormattetPhoneNumber.
        /// </summary>
        private const string blindTransferUrlTemplate = "/{3}/v2.0/routepoint/{0}/calls/{1}/BlindTransfer?address={2}";
        private const string bounceUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/Bounce";
        private const string distributeUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/Distribute";
        private const string playMOHUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/PlayMusicOnHold";
        private const string playRbUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/PlayRingback";
        private const string playSUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/PlaySilence";
        private const string playBUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/PlayBusy";
        private const string playTUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/PlayTreatment";
        /// <summary>
        /// Dialing out creates a call, so there is no call id slot; the template is used with POST
        /// and the server returns the new id.
        /// </summary>
        private const string dialoutUrlTemplate = "/{1}/v2.0/routepoint/{0}/calls/New";
        /// <summary>
        /// Release addresses the bare call resource and relies on the DELETE method rather than an
        /// action suffix.
        /// </summary>
        private const string releasecallUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}";
        private const string failcallUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/Fail";
        /// <summary>
        /// Shared by GetRoutePointState (GET) and SetRoutePointState (PUT); only the HTTP method
        /// and body differ.
        /// </summary>
        private const string rpStateUrlTemplate = "/{1}/v2.0/routepoint/{0}/profile/state";

        /// <summary>
        /// Internal, so instances are created only inside this assembly; the configuration must be
        /// fully set before any method is called, since it is read on every request.
        /// </summary>
        internal RoutePointInterface(Com.BroadWorksConnectConfig connectConfig)
        {
            connectInfo = connectConfig;
        }

        /// <summary>
        /// Sends a GET for the route point's queued calls and maps each returned
        /// RoutePointQueueEntry to a QueueCallEntry at the same index. It returns null when the
        /// request or deserialization yields nothing. An empty but present entry list gives a
        /// QueueCallData holding a zero-length array.
        /// </summary>
        public QueueCallData GetRoutePointCalls(string routepointId)
        {
            QueueCallData responseData = null;

            Com.R21.BroadWorksWebRequestR21 httpWebRequest = new Com.R21.BroadWorksWebRequestR21(
                        connectInfo.HttpConnectConfig.ConnectString() +
                        String.Format(routepointCallsUrlTemplate, routepointId, connectInfo.BaseXsiActionUrl),
                        connectInfo.HttpConnectConfig.User,
                        connectInfo.HttpConnectConfig.Password,
            Com.ZyWebRequest.HttpMethod.GET,
            connectInfo.TenantId,
            true);

            // The typed SendReceive overload deserializes the reply into the given type; a null
            // result is handled as a failed request below.
            RoutePointQueue responseObject = (RoutePointQueue)httpWebRequest.SendReceive(typeof(RoutePointQueue));

            // A reply without an entry list is treated the same as no reply, so callers can tell
            // "nothing retrieved" (null) apart from "no calls queued" (empty array).
            if (responseObject == null || responseObject.queueEntries==null)
            {
                BwLog.LogWarningMiddleLevel(String.Format("Error retrieving calls for routepoint: {0}. Request: {1}. Response: {2}",
                    routepointId, httpWebRequest.RequestString, httpWebRequest.ResponseString()), connectInfo.TenantId);

                return responseData;
            }
            else
            {
                // The output array has exactly one slot per entry, so the order of calls from the
                // server is kept.
                QueueCallEntry[] dataList = new QueueCallEntry[responseObject.queueEntries.Length];

                for (int i = 0; i < responseObject.queueEntries.Length; i++)
                {

                    RoutePointQueueEntry rpEntry = responseObject.queueEntries[i];
                    PartyInformationData remoteParty = null;

                    // When the entry carries no remote party, remoteParty stays null and is passed
                    // on as null.
                    if (rpEntry.remoteParty != null)
                    {
                        string name = rpEntry.remoteParty.name;
                        // The number is null when the address element is absent. The country code
                        // is 0 both when the address is absent and when countryCodeSpecified is
                        // false. For example, an address with Value "5551234" and no country code
                        // gives number "5551234", countryCode 0.
                        string number = rpEntry.remoteParty.address != null ? rpEntry.remoteParty.address.Value : null;
                        int countryCode = rpEntry.remoteParty.address != null ? (rpEntry.remoteParty.address.countryCodeSpecified ? rpEntry.remoteParty.address.countryCode : 0) : 0;
                        string userId = rpEntry.remoteParty.userId;
                        bool privacy;

                        // Only the presence of the privacy element matters; its content is never
                        // read.
                        if (rpEntry.remoteParty.privacy == null)
                        {
                            privacy = false;
                        }
                        else
                        {
                            privacy = true;
                        }

                        // The call type is handed over as the enum's name, or null when
                        // callTypeSpecified is false, and PartyInformationData.GetCallType maps
                        // that string.
                        remoteParty = new PartyInformationData(name, number, countryCode, userId, privacy, PartyInformationData.GetCallType(rpEntry.remoteParty.callTypeSpecified ? rpEntry.remoteParty.callType.ToString() : null));
                    }

                    PlayCollectInfo playCollectInfo = null;

                    if (rpEntry.playCollectInfo != null)
                    {
                        // The play-collect type crosses over by its enum name string, so the names
                        // in both enums must match for GetPlayCollectType to map them.
                        playCollectInfo = new PlayCollectInfo(rpEntry.playCollectInfo.playCollectId, PlayCollectInfo.GetPlayCollectType(rpEntry.playCollectInfo.playCollectType.ToString()));
                    }

                    // Optional times become 0 when their Specified flag is false. bounced and
                    // outgoingCall become true whenever their element is present, whatever it
                    // holds. The route point number is taken from its Value, or null if the
                    // element is missing.
                    dataList[i] = new QueueCallEntry(
                        rpEntry.callId,
                        rpEntry.extTrackingId,
                        remoteParty,
                        rpEntry.addTimeSpecified ? rpEntry.addTime : 0,
                        rpEntry.removeTime,
                        rpEntry.bounced != null ? true : false,
                        rpEntry.routePointName,
                        rpEntry.routePointNumber!=null?rpEntry.routePointNumber.Value: null,
                        playCollectInfo,
                        rpEntry.outgoingCall != null ? true : false,
                        rpEntry.outgoingCallAnswerTimeSpecified ? rpEntry.outgoingCallAnswerTime : 0,
                        rpEntry.answeringUserId,
                        rpEntry.answeringCallId,
                        rpEntry.answeringNetworkCallId
                        );

                }

                responseData = new QueueCallData(dataList, -1);

                return responseData;
            }
        }

        /// <summary>
        /// Sends a PUT asking the server to blind transfer the call to the formatted destination.
        /// Only HTTP 200 counts as success; any other status is logged and gives false. The
        /// response is disposed by the using block in both cases.
        /// </summary>
        public bool BlindTranfer(string routepointId, string callId, string destinationPhoneNumber)
        {
            //ws call
            Com.R21.BroadWorksWebRequestR21 httpWebRequest = new Com.R21.BroadWorksWebRequestR21(
                connectInfo.HttpConnectConfig.ConnectString() +
                String.Format(blindTransferUrlTemplate, routepointId, callId, Helper.GetFormattetPhoneNumber(destinationPhoneNumber), connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                Com.ZyWebRequest.HttpMethod.PUT,
                connectInfo.TenantId,
                true);

            //get data
            using (HttpWebResponse response = httpWebRequest.SendReceive())
            {
                //check response
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    // The log shows the destination as the caller passed it, not the formatted
                    // form that went into the URL.
                    BwLog.LogWarningMiddleLevel(String.Format("Error executing blind trasfer to ({0}) on call ({1}) for routepoint {2} . Request:{3}. Response:{4}.",
                        destinationPhoneNumber, callId, routepointId, httpWebRequest.RequestString, httpWebRequest.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Sends a body-less PUT to the Bounce action for the call. It returns true only on HTTP
        /// 200, otherwise it logs and returns false.
        /// </summary>
        public bool BounceCallBackToQueue(string routepointId, string callId)
        {
            //ws call
            Com.R21.BroadWorksWebRequestR21 httpWebRequest = new Com.R21.BroadWorksWebRequestR21(
                connectInfo.HttpConnectConfig.ConnectString() +
                String.Format(bounceUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                Com.ZyWebRequest.HttpMethod.PUT,
                connectInfo.TenantId,
                true);

            //get data
            using (HttpWebResponse response = httpWebRequest.SendReceive())
            {
                //check response
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error bouncing call back to queue on call ({0}) for routepoint {1} . Request:{2}. Response:{3}.",
                        callId, routepointId, httpWebRequest.RequestString, httpWebRequest.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Sends a PUT to the Distribute action with a RoutePointDistribute body naming the agent.
        /// Success is HTTP 200 alone; other statuses are logged and return false.
        /// </summary>
        public bool DistributeCallToAgent(string routepointId, string callId, string agentId, bool waitForResponse)
        {
            //ws call
            Com.R21.BroadWorksWebRequestR21 httpWebRequest = new Com.R21.BroadWorksWebRequestR21(
                connectInfo.HttpConnectConfig.ConnectString() +
                String.Format(distributeUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                Com.ZyWebRequest.HttpMethod.PUT,
                connectInfo.TenantId,
                true);

            RoutePointDistribute requestData = new RoutePointDistribute();

            requestData.agentId = agentId;

            // The body must be set before SendReceive, since the request is sent with whatever
            // body it holds at that moment; it is encoded with the configured encoding.
            httpWebRequest.Body = SerializeManager.SerializeObject(requestData, typeof(RoutePointDistribute), connectInfo.Encoding);

            //get data
            using (HttpWebResponse response = httpWebRequest.SendReceive())
            {
                //check response
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error distributing call ({0}) to agent {1} for routepoint {2} . Request:{3}. Response:{4}.",
                        callId, agentId, routepointId, httpWebRequest.RequestString, httpWebRequest.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;

            }
        }

        /// <summary>
        /// Asks the server to play music on hold on the call, optionally limited in time and
        /// collecting digits. It returns the play-collect id from the RoutePointPlayInfo reply, or
        /// null after logging when no reply object is produced.
        /// </summary>
        public string PlayMusicOnHold(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, string collectDigitMap, string collectId)
        {
            //ws call
            Com.R21.BroadWorksWebRequestR21 httpWebRequest = new Com.R21.BroadWorksWebRequestR21(
                connectInfo.HttpConnectConfig.ConnectString() +
                String.Format(playMOHUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                Com.ZyWebRequest.HttpMethod.PUT,
                connectInfo.TenantId,
                true);

            RoutePointPlayMusicOnHold requestData = new RoutePointPlayMusicOnHold();
            // Under the XmlSerializer "xxxSpecified" convention, duration is written into the body
            // only when this flag is true, so a disabled limit sends no duration at all.
            requestData.durationSpecified = durationLimitEnabled;

            if (durationLimitEnabled)
            {
                // Casting the nullable to int throws InvalidOperationException if the limit is
                // enabled but durationLimitSeconds is null, so callers must supply a value
                // whenever durationLimitEnabled is true.
                requestData.duration = (int)durationLimitSeconds;
            }

            // The digit map passes through Helper.GetCorrectDigitMap first, so the body carries
            // the helper's normalized form rather than the raw caller string.
            requestData.digitMap = Helper.GetCorrectDigitMap(collectDigitMap);
            // An empty collect id is turned into null, so "" and null are sent the same way.
            requestData.playCollectId = string.IsNullOrEmpty(collectId) ? null : collectId;

            httpWebRequest.Body = SerializeManager.SerializeObject(requestData, typeof(RoutePointPlayMusicOnHold), connectInfo.Encoding);

            //get data
            RoutePointPlayInfo responseData = (RoutePointPlayInfo)httpWebRequest.SendReceive(typeof(RoutePointPlayInfo));

            if (responseData == null)
            {
                
                // The log includes the serialized request and the raw response text, which helps
                // tell a rejected body from a transport problem.
                BwLog.LogWarningMiddleLevel(String.Format("Error playing Music On Hold on call ({0}) for routepoint {1} . Request:{2}. Response:{3}.",
                     callId, routepointId, httpWebRequest.RequestString, httpWebRequest.ResponseString()), connectInfo.TenantId);
                return null;
            }
            else
            {
                return responseData.playCollectId;
            }
        }

        /// <summary>
        /// Same flow as PlayMusicOnHold but against the PlayRingback action with a
        /// RoutePointPlayRingBack body; returns the play-collect id or null after logging.
        /// </summary>
        public string PlayRingback(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, string collectDigitMap, string collectId)
        {
            //ws call
            Com.R21.BroadWorksWebRequestR21 httpWebRequest = new Com.R21.BroadWorksWebRequestR21(
                connectInfo.HttpConnectConfig.ConnectString() +
                String.Format(playRbUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                Com.ZyWebRequest.HttpMethod.PUT,
                connectInfo.TenantId,
                true);

            RoutePointPlayRingBack requestData = new RoutePointPlayRingBack();

            requestData.durationSpecified = durationLimitEnabled;

            if (durationLimitEnabled)
            {
                // As above, an enabled limit with a null duration throws on this cast.
                requestData.duration = (int)durationLimitSeconds;
            }

            requestData.digitMap = Helper.GetCorrectDigitMap(collectDigitMap);
            requestData.playCollectId = string.IsNullOrEmpty(collectId) ? null : collectId;

            httpWebRequest.Body = SerializeManager.SerializeObject(requestData, typeof(RoutePointPlayRingBack), connectInfo.Encoding);

            //get data
            RoutePointPlayInfo responseData = (RoutePointPlayInfo)httpWebRequest.SendReceive(typeof(RoutePointPlayInfo));

            if (responseData == null)
            {

                BwLog.LogWarningMiddleLevel(String.Format("Error playing Ringback on call ({0}) for routepoint {1} . Request:{2}. Response:{3}.",
                     callId, routepointId, httpWebRequest.RequestString, httpWebRequest.ResponseString()), connectInfo.TenantId);
                return null;
            }
            else
            {
                return responseData.playCollectId;
            }
        }

        /// <summary>
        /// Same flow as PlayMusicOnHold against the PlaySilence action with a RoutePointPlaySilence
        /// body; returns the play-collect id or null.
        /// </summary>
        public string PlaySilence(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, string collectDigitMap, string collectId)
        {
            //ws call
            Com.R21.BroadWorksWebRequestR21 httpWebRequest = new Com.R21.BroadWorksWebRequestR21(
                connectInfo.HttpConnectConfig.ConnectString() +
                String.Format(playSUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                Com.ZyWebRequest.HttpMethod.PUT,
                connectInfo.TenantId,
                true);

            RoutePointPlaySilence requestData = new RoutePointPlaySilence();

            requestData.durationSpecified = durationLimitEnabled;

            if (durationLimitEnabled)
            {
                // An enabled limit with a null duration throws on this cast.
                requestData.duration = (int)durationLimitSeconds;
            }

            requestData.digitMap = Helper.GetCorrectDigitMap(collectDigitMap);
            requestData.playCollectId = string.IsNullOrEmpty(collectId) ? null : collectId;
            
            httpWebRequest.Body = SerializeManager.SerializeObject(requestData, typeof(RoutePointPlaySilence), connectInfo.Encoding);

            //get data
            RoutePointPlayInfo responseData = (RoutePointPlayInfo)httpWebRequest.SendReceive(typeof(RoutePointPlayInfo));

            if (responseData == null)
            {

                BwLog.LogWarningMiddleLevel(String.Format("Error playing Silence on call ({0}) for routepoint {1} . Request:{2}. Response:{3}.",
                     callId, routepointId, httpWebRequest.RequestString, httpWebRequest.ResponseString()), connectInfo.TenantId);
                return null;
            }
            else
            {
                return responseData.playCollectId;
            }
        }

        /// <summary>
        /// Plays a busy tone on the call. Unlike the other play methods it takes no digit map, only
        /// a fast/normal tone choice and an optional collect id. It returns the play-collect id
        /// from the reply or null after logging.
        /// </summary>
        public string PlayBusy(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, bool useFastBusyTone, string collectId)
        {
            //ws call
            Com.R21.BroadWorksWebRequestR21 httpWebRequest = new Com.R21.BroadWorksWebRequestR21(
                connectInfo.HttpConnectConfig.ConnectString() +
                String.Format(playBUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                Com.ZyWebRequest.HttpMethod.PUT,
                connectInfo.TenantId,
                true);

            RoutePointPlayBusy requestData = new RoutePointPlayBusy();

            requestData.durationSpecified = durationLimitEnabled;

            if (durationLimitEnabled)
            {
                // An enabled limit with a null duration throws on this cast.
                requestData.duration = (int)durationLimitSeconds;
            }

            // true selects BusyPattern.FAST and false selects BusyPattern.NORMAL; the pattern is
            // always sent.
            requestData.busyPattern = useFastBusyTone ? BusyPattern.FAST : BusyPattern.NORMAL;
            requestData.playCollectId = string.IsNullOrEmpty(collectId) ? null : collectId;

            httpWebRequest.Body = SerializeManager.SerializeObject(requestData, typeof(RoutePointPlayBusy), connectInfo.Encoding);

            //get data
            RoutePointPlayInfo responseData = (RoutePointPlayInfo)httpWebRequest.SendReceive(typeof(RoutePointPlayInfo));

            if (responseData == null)
            {

                BwLog.LogWarningMiddleLevel(String.Format("Error playing busy on call ({0}) for routepoint {1} . Request:{2}. Response:{3}.",
                     callId, routepointId, httpWebRequest.RequestString, httpWebRequest.ResponseString()), connectInfo.TenantId);
                return null;
            }
            else
            {
                return responseData.playCollectId;
            }
        }

        /// <summary>
        /// Plays the given audio URLs as a treatment on the call. The repeat count is turned into a
        /// total play count, and the digit map is normalized. It returns the play-collect id from
        /// the reply, or null after logging; no collect id is sent for treatments.
        /// </summary>
        public string PlayTreatment(string routepointId, string callId, int numberOfRepeatPlayTreatment, string collectDigitMap, string[] audioUrlList, bool waitForResponse)
        {
            //ws call
            Com.R21.BroadWorksWebRequestR21 httpWebRequest = new Com.R21.BroadWorksWebRequestR21(
                connectInfo.HttpConnectConfig.ConnectString() +
                String.Format(playTUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                Com.ZyWebRequest.HttpMethod.PUT,
                connectInfo.TenantId,
                true);

            RoutePointPlayTreatment requestData = new RoutePointPlayTreatment();

            // The play count is always sent, so the server never falls back to its own default.
            requestData.numberOfPlaySpecified = true;
            // The caller's value counts repeats after the first play, so one is added, and zero or
            // negative means play once. For example, 0 or -3 gives 1 and 2 gives 3. The assignment
            // back to the parameter is local to this method.
            requestData.numberOfPlay = (numberOfRepeatPlayTreatment = (numberOfRepeatPlayTreatment <= 0 ? 1 : numberOfRepeatPlayTreatment+1));
            requestData.digitMap = Helper.GetCorrectDigitMap(collectDigitMap);
            // The URL array is passed as given; it is not copied or checked here.
            requestData.audioUrlList = audioUrlList;

            httpWebRequest.Body = SerializeManager.SerializeObject(requestData, typeof(RoutePointPlayTreatment), connectInfo.Encoding);

            //get data
            RoutePointPlayInfo responseData = (RoutePointPlayInfo)httpWebRequest.SendReceive(typeof(RoutePointPlayInfo));

            if(responseData==null)
            {

                BwLog.LogWarningMiddleLevel(String.Format("Error playing treatment on call ({0}) for routepoint {1}. Request:{2}. Response:{3}.",
                     callId, routepointId, httpWebRequest.RequestString, httpWebRequest.ResponseString()), connectInfo.TenantId);
                return null;
            }
            else
            {             
                 return responseData.playCollectId;
            }
        }

        /// <summary>
        /// Starts a new outgoing call from the route point with a POST to calls/New. The body's
        /// routePointName carries the calling line id and its address carries the formatted number.
        /// It returns the new call id from the CallStartInfo reply, or null after logging.
        /// </summary>
        public string DialOut(string routepointId, string callingLineId, string callPhoneNumber)
        {
            //ws call
            Com.R21.BroadWorksWebRequestR21 httpWebRequest = new Com.R21.BroadWorksWebRequestR21(
                connectInfo.HttpConnectConfig.ConnectString() +
                String.Format(dialoutUrlTemplate, routepointId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                Com.ZyWebRequest.HttpMethod.POST,
                connectInfo.TenantId,
                true);

            RoutePointOutgoingDial requestData = new RoutePointOutgoingDial();

            requestData.routePointName = callingLineId;
            requestData.address = new Address();
            // The country code is left out of the body, so the destination must be fully expressed
            // by the formatted number string.
            requestData.address.countryCodeSpecified = false;
            requestData.address.Value = Helper.GetFormattetPhoneNumber(callPhoneNumber);

            httpWebRequest.Body = SerializeManager.SerializeObject(requestData, typeof(RoutePointOutgoingDial), connectInfo.Encoding);

            //get data
            CallStartInfo responseData = (CallStartInfo)httpWebRequest.SendReceive(typeof(CallStartInfo));

            //check response data
            if (responseData == null)
            {
                // The number is formatted again for the log, so the logged value matches the one
                // sent in the body.
                BwLog.LogWarningMiddleLevel(String.Format("Error dialing out to: {0} for routepoint {1} using clid: {2}. Request:{3}. Response:{4}.",
                    Helper.GetFormattetPhoneNumber(callPhoneNumber), routepointId, callingLineId, httpWebRequest.RequestString, httpWebRequest.ResponseString()), connectInfo.TenantId);
                return null;
            }
            else
            {
                return responseData.callId;
            }
        }

        /// <summary>
        /// Ends the call with an HTTP DELETE on the call resource; true only on HTTP 200, otherwise
        /// logged and false.
        /// </summary>
        public bool Release(string routepointId, string callId)
        {
            //ws call
            Com.R21.BroadWorksWebRequestR21 httpWebRequest = new Com.R21.BroadWorksWebRequestR21(
                connectInfo.HttpConnectConfig.ConnectString() +
                String.Format(releasecallUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                Com.ZyWebRequest.HttpMethod.DELETE,
                connectInfo.TenantId,
                true);

            //get data
            using (HttpWebResponse response = httpWebRequest.SendReceive())
            {
                //check response
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error releasing call ({0}) for routepoint {1} . Request:{2}. Response:{3}.",
                        callId, routepointId, httpWebRequest.RequestString, httpWebRequest.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Sends a body-less PUT to the Fail action for the call; true only on HTTP 200, otherwise
        /// logged and false.
        /// </summary>
        public bool FailCall(string routepointId, string callId)
        {
            //ws call
            Com.R21.BroadWorksWebRequestR21 httpWebRequest = new Com.R21.BroadWorksWebRequestR21(
                connectInfo.HttpConnectConfig.ConnectString() +
                String.Format(failcallUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                Com.ZyWebRequest.HttpMethod.PUT,
                connectInfo.TenantId,
                true);

            //get data
            using (HttpWebResponse response = httpWebRequest.SendReceive())
            {
                //check response
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error failing call ({0}) for routepoint {1} . Request:{2}. Response:{3}.",
                        callId, routepointId, httpWebRequest.RequestString, httpWebRequest.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Reads the route point's profile state with a GET and maps it to RpState. Available
        /// becomes Normal and any other returned state becomes Error. A ZyWebException reaches the
        /// caller, while any other exception is logged and turns into Unknown.
        /// </summary>
        public RpState GetRoutePointState(string routepointId)
        {
            Com.R21.BroadWorksWebRequestR21 httpWebRequest = new Com.R21.BroadWorksWebRequestR21(
                connectInfo.HttpConnectConfig.ConnectString() +
                String.Format(rpStateUrlTemplate, routepointId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                Com.ZyWebRequest.HttpMethod.GET,
                connectInfo.TenantId,
                true);
            
            try
            {
                RoutePointState responseObject = (RoutePointState)httpWebRequest.SendReceive(typeof(RoutePointState));
                // The comparison is against the deserialized enum. For example, a reply of
                // Unavailable yields RpState.Error, never Unknown; Unknown comes only from the
                // catch below.
                return responseObject==RoutePointState.Available?RpState.Normal:RpState.Error;
            }
            catch (Com.ZyWebException e)
            {
                // Web-request exceptions are passed to the caller instead of being folded into
                // Unknown, so connection-level failures stay visible above this layer.
                throw e;
	        }
            catch (Exception e)
            {
                // Any other exception, such as a failed cast of the reply, is logged with its
                // message and the request and response text.
                BwLog.LogWarningMiddleLevel(String.Format("Error collecting state for routepoint {0}. Request:{1}. Response:{2}. Error: {3}",
                    routepointId, httpWebRequest.RequestString, httpWebRequest.ResponseString(), e.Message), connectInfo.TenantId);       
                return RpState.Unknown;
            }
        }

        /// <summary>
        /// Writes the route point's profile state with a PUT whose body is the serialized
        /// RoutePointState; true only on HTTP 200, otherwise logged and false.
        /// </summary>
        public bool SetRoutePointState(string routepointId, RpState rpState)
        {
            Com.R21.BroadWorksWebRequestR21 httpWebRequest = new Com.R21.BroadWorksWebRequestR21(
                connectInfo.HttpConnectConfig.ConnectString() +
                String.Format(rpStateUrlTemplate, routepointId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                Com.ZyWebRequest.HttpMethod.PUT,
                connectInfo.TenantId,
                true);

            // Only RpState.Normal maps to Available; Error, Unknown and any other value all set
            // the route point Unavailable.
            RoutePointState reqObject = rpState==RpState.Normal?RoutePointState.Available:RoutePointState.Unavailable;
            // The enum value itself is serialized as the body, using the configured encoding, with
            // the same template that GetRoutePointState reads.
            httpWebRequest.Body = SerializeManager.SerializeObject(reqObject, typeof(RoutePointState), connectInfo.Encoding);

            using (HttpWebResponse response = httpWebRequest.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error setting {0} state for routepoint {1} . Request:{2}. Response:{3}.",
                        rpState.ToString(), routepointId, httpWebRequest.RequestString, httpWebRequest.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }
    }
}
