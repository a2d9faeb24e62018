using System;
using System.Net;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R20;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using Brivevan.Cs.Mod.BroadWorks.BroadWorksSchema.Release.R20_0;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R20_0.HTTP
{
    /// <summary>
    /// Class to send Action HTTP request for R20 version interface
    /// Target BW Release: Rel-20.0+ (AS_V_20_0_1075-1_20131215)
    /// </summary>
    public class RoutePointInterface : IBwRoutePoint
    {
        #region Fields

        /// <summary>
        /// The connection settings hold the host, credentials, tenant and encoding. They are shared
        /// by every request built here and read on each call.
        /// </summary>
        BroadWorksConnectConfig connectInfo;

        #endregion

        #region RestfullUrl

        /// <summary>
        /// URL to retrieve all calls in the routepoint
        /// </summary>
        const string routepointCallsUrlTemplate = "/{1}/v2.0/routepoint/{0}/calls";
        /// <summary>
        /// URL to execute Blind Transfer
        /// </summary>
        const string blindTransferUrlTemplate = "/{3}/v2.0/routepoint/{0}/calls/{1}/BlindTransfer?address={2}";
        /// <summary>
        /// URL to Bounce call
        /// </summary>
        const string bounceUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/Bounce";
        /// <summary>
        /// URL to execute distribution
        /// </summary>
        const string distributeUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/Distribute";
        /// <summary>
        /// URL to Play MOH
        /// </summary>
        const string playMOHUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/PlayMusicOnHold";
        /// <summary>
        /// URL to play Ringback
        /// </summary>
        const string playRbUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/PlayRingback";
        /// <summary>
        /// URL to play silence
        /// </summary>
        const string playSUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/PlaySilence";
        /// <summary>
        /// URL to play busy tone
        /// </summary>
        const string playBUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/PlayBusy";
        /// <summary>
        /// URL to play treatment
        /// </summary>
        const string playTUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/PlayTreatment";
        /// <summary>
        /// URL to Start Dial Out
        /// </summary>
        const string dialoutUrlTemplate = "/{1}/v2.0/routepoint/{0}/calls/New";
        /// <summary>
        /// URL to release call 
        /// </summary>
        const string releasecallUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}";
        /// <summary>
        /// URL to End Call with Fail
        /// </summary>
        const string failcallUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/Fail";
        /// <summary>
        /// Template for Routepoint pp state
        /// </summary>
        const string rpStateUrlTemplate = @"/{1}/v2.0/routepoint/{0}/profile/state";

        #endregion

        /// <summary>
        /// The constructor is internal so instances come from within this assembly with a ready
        /// connection config.
        /// </summary>
        internal RoutePointInterface(BroadWorksConnectConfig connectConfig)
        {
            this.connectInfo = connectConfig;
        }

        /// <summary>
        /// Get Routepoint Calls
        /// </summary>
        /// <param name="routepointId">Routepoint Id</param>
        public QueueCallData GetRoutePointCalls(string routepointId)
        {
            QueueCallData result = null;
            // Argument order must match the template placeholders: {0} is the routepoint id and
            // {1} is the base XSI action path.
            BroadWorksWebRequestR20 requestHtpp = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(routepointCallsUrlTemplate, routepointId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, true);
            RoutePointQueue queueCalls = (RoutePointQueue)requestHtpp.SendReceive(typeof(RoutePointQueue));
            
            // A failed request and a reply without a queue list both give null, not an empty
            // result. A reply holding an empty list gives an empty array.
            if (queueCalls == null || queueCalls.queueEntries == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error retrieving calls for routepoint: {0}. Request: {1}. Response: {2}", routepointId, requestHtpp.RequestString, requestHtpp.ResponseString()), connectInfo.TenantId);
                return result;
            }

            // The output array matches the server's entry order index for index. Every slot is
            // filled in the loop below.
            QueueCallEntry[] listQueueCall = new QueueCallEntry[queueCalls.queueEntries.Length];

            for (int i = 0; i < queueCalls.queueEntries.Length; i++)
            {
                RoutePointQueueEntry queueCall = queueCalls.queueEntries[i];
                PartyInformationData remoteParty = null;
                if (queueCall.remoteParty != null)
                {
                    // A missing address gives a null number and country code 0, and an unspecified
                    // country code also gives 0. Privacy and callType are derived from whether the
                    // elements are present, not from their contents.
                    remoteParty = new PartyInformationData(queueCall.remoteParty.name, queueCall.remoteParty.address != null ? queueCall.remoteParty.address.Value : null, queueCall.remoteParty.address != null && queueCall.remoteParty.address.countryCodeSpecified ? queueCall.remoteParty.address.countryCode : 0,
                        queueCall.remoteParty.userId, queueCall.remoteParty.privacy != null ? true : false, PartyInformationData.GetCallType(queueCall.remoteParty.callTypeSpecified ? queueCall.remoteParty.callType.ToString() : null));
                }

                PlayCollectInfo playCollect = null;
                if (queueCall.playCollectInfo != null)
                {
                    // The play-collect type is passed through its enum name string. Renaming the
                    // schema enum members would change what GetPlayCollectType receives.
                    playCollect = new PlayCollectInfo(queueCall.playCollectInfo.playCollectId, PlayCollectInfo.GetPlayCollectType(queueCall.playCollectInfo.playCollectType.ToString()));
                }

                // Unspecified addTime and outgoingCallAnswerTime become 0. bounced and
                // outgoingCall are true when the elements are present, whatever their contents.
                listQueueCall[i] = new QueueCallEntry(queueCall.callId, queueCall.extTrackingId, remoteParty, queueCall.addTimeSpecified ? queueCall.addTime : 0, 
                    queueCall.removeTime, queueCall.bounced != null ? true : false, queueCall.routePointName, queueCall.routePointNumber != null ? queueCall.routePointNumber.Value : null, playCollect, queueCall.outgoingCall != null ? true : false,
                    queueCall.outgoingCallAnswerTimeSpecified ? queueCall.outgoingCallAnswerTime : 0, queueCall.answeringUserId, queueCall.answeringCallId, queueCall.answeringNetworkCallId);
            }

            result = new QueueCallData(listQueueCall, -1);

            return result;
        }

        /// <summary>
        /// Blind Transfer HTTP 2.0 method
        /// </summary>
        /// <param name="routepointId">Routepoint id</param>
        /// <param name="callId">Call id</param>
        /// <param name="destinationPhoneNumber">Destination Phone Number</param>
        public bool BlindTranfer(string routepointId, string callId, string destinationPhoneNumber)
        {
            // Placeholders: {0} is the routepoint, {1} the call, {2} the formatted destination and
            // {3} the base path. The destination is placed in the query string.
            BroadWorksWebRequestR20 requestHtpp = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(blindTransferUrlTemplate, routepointId, callId, Helper.GetFormattetPhoneNumber(destinationPhoneNumber), connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);
            
            // Disposing the response inside using releases the connection. Only 200 OK counts as
            // success, so any other 2xx status is logged and reported as false.
            using (HttpWebResponse httpResponse = requestHtpp.SendReceive())
            {
                if (httpResponse.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error executing blind trasfer to ({0}) on call ({1}) for routepoint {2} . Request:{3}. Response:{4}.", destinationPhoneNumber, callId, routepointId, requestHtpp.RequestString, requestHtpp.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Bounce Call Back To Queue
        /// </summary>
        /// <param name="routepointId">Route Point Id</param>
        /// <param name="callId">Call Id</param>
        public bool BounceCallBackToQueue(string routepointId, string callId)
        {
            BroadWorksWebRequestR20 requestHtpp = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(bounceUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);
            
            using (HttpWebResponse httpResponse = requestHtpp.SendReceive())
            {
                if (httpResponse.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error bouncing call back to queue on call ({0}) for routepoint {1} . Request:{2}. Response:{3}.", callId, routepointId, requestHtpp.RequestString, requestHtpp.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Distribute Call To Agent
        /// </summary>
        /// <param name="routepointId">Route Point Id</param>
        /// <param name="callId">Call Id</param>
        /// <param name="agentId">Agent Id</param>
        public bool DistributeCallToAgent(string routepointId, string callId, string agentId, bool waitForResponse)
        {
            // In this template {2} is the base path. Only the agent id goes in the body.
            BroadWorksWebRequestR20 requestHtpp = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(distributeUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);

            RoutePointDistribute requestBody = new RoutePointDistribute();
            requestBody.agentId = agentId;
            // The body must be set before SendReceive, because it is serialized with the
            // configured encoding into the PUT request.
            requestHtpp.Body = SerializeManager.SerializeObject(requestBody, typeof(RoutePointDistribute), connectInfo.Encoding);
            
            using (HttpWebResponse httpResponse = requestHtpp.SendReceive())
            {
                if (httpResponse.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error distributing call ({0}) to agent {1} for routepoint {2} . Request:{3}. Response:{4}.", callId, agentId, routepointId, requestHtpp.RequestString, requestHtpp.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Play Music On Hold on call
        /// </summary>
        /// <param name="routepointId">Route Point Id</param>
        /// <param name="callId">Call Id</param>
        /// <param name="durationLimitEnabled">Enable the duration limit?</param>
        /// <param name="durationLimitSeconds">Limit duration in seconds, if limit is activated</param>
        /// <param name="collectDigitMap">Map of numbers of where digits can be collected from</param>
        /// <param name="collectId">Collect Id used in the PlayCollect.</param>
        /// <returns>Returns a play collect Id for pairing a subequent play collect event which is used to transfer collected digits.</returns>
        public string PlayMusicOnHold(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, string collectDigitMap, string collectId)
        {
            BroadWorksWebRequestR20 requestHtpp = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(playMOHUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);

            RoutePointPlayMusicOnHold requestBody = new RoutePointPlayMusicOnHold();

            if (durationLimitEnabled)
            {
                // When durationLimitEnabled is true, durationLimitSeconds must not be null.
                // Reading .Value on an empty Nullable<int> throws InvalidOperationException before
                // any request is sent.
                requestBody.duration = durationLimitSeconds.Value;
                requestBody.durationSpecified = true;
            }
            else
            {
                // must set to no limit;
                requestBody.durationSpecified = false;
            }

            requestBody.digitMap = Helper.GetCorrectDigitMap(collectDigitMap);
            // An empty collectId becomes null so the serializer leaves the element out entirely,
            // rather than sending an empty playCollectId.
            requestBody.playCollectId = string.IsNullOrEmpty(collectId) ? null : collectId;
            requestHtpp.Body = SerializeManager.SerializeObject(requestBody, typeof(RoutePointPlayMusicOnHold), connectInfo.Encoding);

            RoutePointPlayInfo playInfo = (RoutePointPlayInfo)requestHtpp.SendReceive(typeof(RoutePointPlayInfo));
            
            if (playInfo == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error playing Music On Hold on call ({0}) for routepoint {1} . Request:{2}. Response:{3}.", callId, routepointId, requestHtpp.RequestString, requestHtpp.ResponseString()), connectInfo.TenantId);
                return null;
            }

            // The returned id may be null if the server sent none. It is the key used to pair a
            // later play-collect event with this request.
            return playInfo.playCollectId;
        }

        /// <summary>
        /// Play Ringback on call
        /// </summary>
        /// <param name="routepointId">Routepoint Id</param>
        /// <param name="callId">Call Id</param>
        /// <param name="durationLimitEnabled">Enable the duration limit?</param>
        /// <param name="durationLimitSeconds">Limit duration in seconds, if limit is activated</param>
        /// <param name="collectDigitMap">Map of numbers of where digits can be collected from</param>
        /// <param name="collectId">Collect Id used in the PlayCollect.</param>
        /// <returns>Returns a play collect Id for pairing a subequent play collect event which is used to transfer collected digits.</returns>
        public string PlayRingback(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, string collectDigitMap, string collectId)
        {
            BroadWorksWebRequestR20 requestHtpp = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(playRbUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);

            RoutePointPlayRingBack requestBody = new RoutePointPlayRingBack();

            if (durationLimitEnabled)
            {
                // The same rule as in PlayMusicOnHold applies here: when the limit is enabled, a
                // non-null durationLimitSeconds is required.
                requestBody.duration = durationLimitSeconds.Value;
                requestBody.durationSpecified = true;
            }
            else
            {
                requestBody.durationSpecified = false;
            }

            requestBody.digitMap = Helper.GetCorrectDigitMap(collectDigitMap);
            requestBody.playCollectId = string.IsNullOrEmpty(collectId) ? null : collectId;
            requestHtpp.Body = SerializeManager.SerializeObject(requestBody, typeof(RoutePointPlayRingBack), connectInfo.Encoding);

            RoutePointPlayInfo playInfo = (RoutePointPlayInfo)requestHtpp.SendReceive(typeof(RoutePointPlayInfo));

            if (playInfo == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error playing Ringback on call ({0}) for routepoint {1} . Request:{2}. Response:{3}.", callId, routepointId, requestHtpp.RequestString, requestHtpp.ResponseString()), connectInfo.TenantId);
                return null;
            }

            return playInfo.playCollectId;
        }

        /// <summary>
        /// Play Silence on call
        /// </summary>
        /// <param name="routepointId">Routepoint Id</param>
        /// <param name="callId">Call Id</param>
        /// <param name="durationLimitEnabled">Enable the duration limit?</param>
        /// <param name="durationLimitSeconds">Limit duration in seconds, if limit is activated</param>
        /// <param name="collectDigitMap">Map of numbers of where digits can be collected from</param>
        /// <param name="collectId">Collect Id used in the PlayCollect.</param>
        /// <returns>Returns a play collect Id for pairing a subequent play collect event which is used to transfer collected digits.</returns>
        public string PlaySilence(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, string collectDigitMap, string collectId)
        {
            BroadWorksWebRequestR20 requestHtpp = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(playSUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);

            RoutePointPlaySilence requestBody = new RoutePointPlaySilence();

            if (durationLimitEnabled)
            {
                // The same rule applies here: when the limit is enabled, a non-null
                // durationLimitSeconds is required.
                requestBody.duration = durationLimitSeconds.Value;
                requestBody.durationSpecified = true;
            }
            else
            {
                requestBody.durationSpecified = false;
            }
            
            requestBody.digitMap = Helper.GetCorrectDigitMap(collectDigitMap);
            requestBody.playCollectId = string.IsNullOrEmpty(collectId) ? null : collectId;
            requestHtpp.Body = SerializeManager.SerializeObject(requestBody, typeof(RoutePointPlaySilence), connectInfo.Encoding);

            RoutePointPlayInfo playInfo = (RoutePointPlayInfo)requestHtpp.SendReceive(typeof(RoutePointPlayInfo));

            if (playInfo == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error playing Silence on call ({0}) for routepoint {1} . Request:{2}. Response:{3}.", callId, routepointId, requestHtpp.RequestString, requestHtpp.ResponseString()), connectInfo.TenantId);
                return null;
            }

            return playInfo.playCollectId;
        }

        /// <summary>
        /// Play fast or slow busy tone on call
        /// </summary>
        /// <param name="routepointId">Routepoint Id</param>
        /// <param name="callId">Call Id</param>
        /// <param name="durationLimitEnabled">Enable the duration limit?</param>
        /// <param name="durationLimitSeconds">Limit duration in seconds, if limit is activated</param>
        /// <param name="useFastBusyTone">True to use fast busy, False to use slow busy</param>
        /// <param name="collectId">Collect Id used in the PlayCollect.</param>
        /// <returns>Returns a play collect Id for pairing a subequent play collect event which is used to transfer collected digits.</returns>
        public string PlayBusy(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, bool useFastBusyTone, string collectId)
        {
            BroadWorksWebRequestR20 requestHtpp = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(playBUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);

            RoutePointPlayBusy requestBody = new RoutePointPlayBusy();
           
            if (durationLimitEnabled)
            {
                // The same rule applies here: when the limit is enabled, a non-null
                // durationLimitSeconds is required.
                requestBody.duration = durationLimitSeconds.Value;
                requestBody.durationSpecified = true;
            }
            else
            {
                requestBody.durationSpecified = false;
            }

            // Busy tone has no digit map. The only tone choice is fast or slow.
            requestBody.busyPattern = useFastBusyTone ? BusyPattern.fast : BusyPattern.slow;
            requestBody.playCollectId = string.IsNullOrEmpty(collectId) ? null : collectId;
            requestHtpp.Body = SerializeManager.SerializeObject(requestBody, typeof(RoutePointPlayBusy), connectInfo.Encoding);

            RoutePointPlayInfo playInfo = (RoutePointPlayInfo)requestHtpp.SendReceive(typeof(RoutePointPlayInfo));

            if (playInfo == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error playing busy on call ({0}) for routepoint {1} . Request:{2}. Response:{3}.", callId, routepointId, requestHtpp.RequestString, requestHtpp.ResponseString()), connectInfo.TenantId);
                return null;
            }

            return playInfo.playCollectId;
        }

        /// <summary>
        /// Play Treatment on call
        /// </summary>
        /// <param name="routepointId">Routepoint Id</param>
        /// <param name="callId">Call Id</param>
        /// <param name="numberOfRepeatPlayTreatment">Times of playback audio list</param>
        /// <param name="collectDigitMap">Map of numbers of where digits can be collected from</param>
        /// <param name="audioUrlList">FileNames of audio (example of fileName: NotFound.wav)</param>
        /// <returns>Returns a play collect Id for pairing a subequent play collect event which is used to transfer collected digits.</returns>
        public string PlayTreatment(string routepointId, string callId, int numberOfRepeatPlayTreatment, string collectDigitMap, string[] audioUrlList, bool waitForResponse)
        {
            BroadWorksWebRequestR20 requestHtpp = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(playTUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);

            RoutePointPlayTreatment requestBody = new RoutePointPlayTreatment();
            // With the XmlSerializer "Specified" convention, numberOfPlay is written only because
            // this flag is set. Without it, the count would be dropped from the XML.
            requestBody.numberOfPlaySpecified = true;            
            // The server counts total plays, while the caller passes extra repeats on top of the
            // first play. A value of 2 sends 3. A value of 0 or any negative value sends 1, so the
            // audio always plays at least once.
            requestBody.numberOfPlay = numberOfRepeatPlayTreatment <= 0 ? 1 : numberOfRepeatPlayTreatment + 1;
            requestBody.digitMap = Helper.GetCorrectDigitMap(collectDigitMap);
            requestBody.audioUrlList = audioUrlList;
            requestHtpp.Body = SerializeManager.SerializeObject(requestBody, typeof(RoutePointPlayTreatment), connectInfo.Encoding);

            RoutePointPlayInfo playInfo = (RoutePointPlayInfo)requestHtpp.SendReceive(typeof(RoutePointPlayInfo));

            if (playInfo == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error playing treatment on call ({0}) for routepoint {1}. Request:{2}. Response:{3}.", callId, routepointId, requestHtpp.RequestString, requestHtpp.ResponseString()), connectInfo.TenantId);
                return null;
            }

            return playInfo.playCollectId;
        }

        /// <summary>
        /// Dial out other person from the routepoint
        /// </summary>
        /// <param name="routepointId">The routepoint you want to start the dial out</param>
        /// <param name="callingLineId">Display on the users phone when they receive the call</param>
        /// <param name="callPhoneNumber">Phone number to dial</param>
        public string DialOut(string routepointId, string callingLineId, string callPhoneNumber)
        {
            // Dial-out uses POST to create a new call, unlike the PUT actions. In this template
            // {1} is the base path.
            BroadWorksWebRequestR20 requestHtpp = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(dialoutUrlTemplate, routepointId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.POST, connectInfo.TenantId, true);

            RoutePointOutgoingDial requestBody = new RoutePointOutgoingDial();
            // The calling line id is sent as the routePointName. It is the name shown to the
            // called party.
            requestBody.routePointName = callingLineId;
            requestBody.address = new BroadWorksSchema.Release.R20_0.Address();
            // No country code is sent, so the formatted number alone decides the destination.
            requestBody.address.countryCodeSpecified = false;
            requestBody.address.Value = Helper.GetFormattetPhoneNumber(callPhoneNumber);
            requestHtpp.Body = SerializeManager.SerializeObject(requestBody, typeof(RoutePointOutgoingDial), connectInfo.Encoding);
            
            CallStartInfo httpResponse = (CallStartInfo)requestHtpp.SendReceive(typeof(CallStartInfo));

            if (httpResponse == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error dialing out to: {0} for routepoint {1} using clid: {2}. Request:{3}. Response:{4}.", Helper.GetFormattetPhoneNumber(callPhoneNumber), routepointId, callingLineId, requestHtpp.RequestString, requestHtpp.ResponseString()), connectInfo.TenantId);
                return null;
            }

            // This is the id of the new outgoing call. It is used by later actions such as Release
            // on this routepoint.
            return httpResponse.callId;
        }

        /// <summary>
        /// Release any call from the routepoint
        /// </summary>
        /// <param name="routepointId">Routepoint Id</param>
        /// <param name="callId">Call Id to release</param>
        public bool Release(string routepointId, string callId)
        {
            // Release is an HTTP DELETE on the call resource itself. It has no action suffix.
            BroadWorksWebRequestR20 requestHtpp = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(releasecallUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.DELETE, connectInfo.TenantId, true);
            
            using (HttpWebResponse httpResponse = requestHtpp.SendReceive())
            {
                if (httpResponse.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error releasing call ({0}) for routepoint {1} . Request:{2}. Response:{3}.", callId, routepointId, requestHtpp.RequestString, requestHtpp.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Fail Call
        /// </summary>
        /// <param name="routepointId">Routepoint id</param>
        /// <param name="callId">Call id</param>
        public bool FailCall(string routepointId, string callId)
        {
            // Fail is a PUT to the call's Fail action. It is separate from the plain DELETE done
            // by Release.
            BroadWorksWebRequestR20 requestHtpp = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(failcallUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);
            
            using (HttpWebResponse httpResponse = requestHtpp.SendReceive())
            {
                if (httpResponse.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error failing call ({0}) for routepoint {1} . Request:{2}. Response:{3}.", callId, routepointId, requestHtpp.RequestString, requestHtpp.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Get Routepoint State
        /// </summary>
        /// <param name="routepointId">Routepoint Id</param>
        /// <returns>Routepoint State</returns>
        public RpState GetRoutePointState(string routepointId)
        {
            // GET and PUT share this template. {0} is the routepoint and {1} is the base path.
            BroadWorksWebRequestR20 requestHtpp = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(rpStateUrlTemplate, routepointId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, true);

            try
            {
                // Any state the server reports other than normal, including a value this enum
                // gains later, is read as Busy. A failed read is never reported as Busy, because
                // it surfaces as an exception instead.
                return ((RoutePointState)requestHtpp.SendReceive(typeof(RoutePointState))) == RoutePointState.normal ? RpState.Normal : RpState.Busy;
            }
            catch (ZyWebException webEx)
            {
                // Transport and HTTP errors from the request layer go back to the caller rather
                // than being turned into Unknown. Only other failures, such as a response that
                // cannot be deserialized or cast, end in the logged Unknown below.
                throw webEx;
            }
            catch (Exception e)
            {
                // ResponseString is read here after a failed send, so it must be usable even when
                // no response body arrived.
                BwLog.LogWarningMiddleLevel(string.Format("Error collecting state for routepoint {0}. Request:{1}. Response:{2}. Error: {3}", routepointId, requestHtpp.RequestString, requestHtpp.ResponseString(), e.Message), connectInfo.TenantId);
                return RpState.Unknown;
            }
        }

        /// <summary>
        /// Set a Routepoint State
        /// </summary>
        /// <param name="routepointId">The RoutepointId to set the state for</param>
        /// <param name="rpState">The state to set it to</param>
        public bool SetRoutePointState(string routepointId, RpState rpState)
        {
            // The state PUT goes to the same resource that GetRoutePointState reads.
            BroadWorksWebRequestR20 requestHtpp = new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + string.Format(rpStateUrlTemplate, routepointId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);

            // Only Normal maps to normal. Every other RpState, including Unknown, is sent as busy.
            RoutePointState rpbwState = (rpState == RpState.Normal) ? RoutePointState.normal : RoutePointState.busy;

            // The body is the bare enum value serialized as XML, not a wrapper object. The same
            // type is read back by GetRoutePointState.
            requestHtpp.Body = SerializeManager.SerializeObject(rpbwState, typeof(RoutePointState), connectInfo.Encoding);

            using (HttpWebResponse httpResponse = requestHtpp.SendReceive())
            {
                if (httpResponse.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting {0} state for routepoint {1} . Request:{2}. Response:{3}.", rpState.ToString(), routepointId, requestHtpp.RequestString, requestHtpp.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }
    }
}
