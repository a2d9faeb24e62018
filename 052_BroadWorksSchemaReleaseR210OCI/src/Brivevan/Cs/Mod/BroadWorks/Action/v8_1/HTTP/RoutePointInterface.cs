/*
 * Wraps the server's HTTP route point resources so callers can list queued calls, act on a single
 * call, dial out, and read or change the route point state. Each public method builds its URL by
 * joining the connection string with a path template filled by string.Format, then creates a
 * request that carries the configured user and password. Where the server needs options, the
 * method serializes a schema object into the body with the configured encoding before sending.
 * Failures come back in three ways: false when the HTTP status is not 200, null when no response
 * object is deserialized, or Unknown from the state getter. The only shared state is the
 * connection config stored by the constructor, and no method depends on another having run first.
 */
using System;
using System.Web;
using System.Net;
using System.Text;
using System.Net.Sockets;

using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R17;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;


namespace Brivevan.Cs.Mod.BroadWorks.Action.v8_1.HTTP
{
    /// <summary>
    /// Implements IBwRoutePoint using the R17 sp4 schema types for every body and response, and
    /// converts them to the shared domain types that callers see.
    /// </summary>
    public class RoutePointInterface : IBwRoutePoint
    {
        #region Attributes

        /// <summary>
        /// Supplies the connection string, credentials and body encoding, plus BaseXsiActionUrl,
        /// which fills the context slot of every template; it is set once in the constructor and
        /// only read afterwards.
        /// </summary>
        private BroadWorksConnectConfig connectInfo;

        #region url templates

        /// <summary>
        /// Placeholders are numbered by string.Format argument position, not by where they sit in
        /// the path, so the context is passed last even though it is the first path segment; for
        /// example, routepointId "rp1" and context "ctx" give "/ctx/v2.0/routepoint/rp1/calls", and
        /// adding a new argument means renumbering to match the call site.
        /// </summary>
        private const string routepointCallsUrlTemplate = "/{1}/v2.0/routepoint/{0}/calls";
        // 0: rp id
        // 1: xsi actions context

        private const string blindTransferUrlTemplate = "/{3}/v2.0/routepoint/{0}/calls/{1}/BlindTransfer?address={2}";
        // 0: routepoint id
        // 1: call id
        // 2: formatted phone number: just numbers and eventually "+"
        // 3: xsi actions context

        private const string bounceUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/Bounce";
        // 0: routepoint id
        // 1: call id
        // 2: xsi actions context

        private const string distributeUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/Distribute";
        // 0: routepoint id
        // 1: call id
        // 2: xsi actions context

        private const string playMOHUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/PlayMusicOnHold";
        // 0: routepoint id
        // 1: call id
        // 2: xsi actions context

        private const string playRbUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/PlayRingback";
        // 0: routepoint id
        // 1: call id
        // 2: xsi actions context

        private const string playSUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/PlaySilence";
        // 0: routepoint id
        // 1: call id
        // 2: xsi actions context

        private const string playBUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/PlayBusy";
        // 0: routepoint id
        // 1: call id
        // 2: xsi actions context

        private const string playTUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/PlayTreatment";
        // 0: routepoint id
        // 1: call id
        // 2: xsi actions context

        private const string dialoutUrlTemplate = "/{1}/v2.0/routepoint/{0}/calls/New";
        // 0: routepoint id
        // 1: xsi actions context

        private const string releasecallUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}";
        // 0: routepoint id
        // 1: call id
        // 2: xsi actions context

        private const string failcallUrlTemplate = "/{2}/v2.0/routepoint/{0}/calls/{1}/Fail";
        // 0: routepoint id
        // 1: call id
        // 2: xsi actions context

        private const string rpStateUrlTemplate = "/{1}/v2.0/routepoint/{0}/profile/state";
        // 0: routepoint id
        // 1: xsi actions context

        #endregion

        #endregion


        #region Routepoint related methods

        internal RoutePointInterface(BroadWorksConnectConfig connectConfig)
        {
            // The reference is stored without a null check, so a null config only fails with a
            // NullReferenceException when a method first reads connectInfo.
            this.connectInfo = connectConfig;
        }

        /// <summary>
        /// Sends a GET for the route point's queue, deserializes it as RoutePointQueue, and
        /// converts each entry in order into a QueueCallEntry. An empty entry array yields
        /// QueueCallData with zero entries, while a missing response or missing entry list yields
        /// null.
        /// </summary>
        public QueueCallData GetRoutePointCalls(string routepointId)
        {
            QueueCallData callData = null;
            ZyWebRequest request = new BroadWorksWebRequestR17Sp4(
                connectInfo.HttpConnectConfig.ConnectString() + string.Format(routepointCallsUrlTemplate, routepointId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.GET
                );
            BroadWorksSchema.Release.R17_sp4.RoutePointQueue rpQueue = (BroadWorksSchema.Release.R17_sp4.RoutePointQueue)request.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.RoutePointQueue));
            // A response that did not deserialize and one without a queueEntries element are
            // handled alike: both are logged with the raw request and response and return null.
            if (rpQueue == null || rpQueue.queueEntries == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error retrieving calls for routepoint: {0}. Request: {1}. Response: {2}", routepointId, request.RequestString, request.ResponseString()));
                return callData;
            }

            // The output array has the same length and index order as the source, so entry i of
            // the response becomes entry i of the result.
            QueueCallEntry[] queueCallEntries = new QueueCallEntry[rpQueue.queueEntries.Length];
            for (int i = 0; i < rpQueue.queueEntries.Length; i++)
            {
                BroadWorksSchema.Release.R17_sp4.RoutePointQueueEntry queueEntry = rpQueue.queueEntries[i];

                PartyInformationData remoteParty = null;
                // The remote party element is optional; when it is absent, the entry keeps a null
                // remoteParty rather than an empty one.
                if (queueEntry.remoteParty != null)
                {
                    string callName = queueEntry.remoteParty.name;
                    // The address is optional, and the country code also has its own Specified
                    // flag, so countryCode is 0 both when there is no address and when the flag is
                    // false.
                    string callPhoneNumber = queueEntry.remoteParty.address == null ? null : queueEntry.remoteParty.address.Value;
                    int countryCode = queueEntry.remoteParty.address == null ? 0 : (queueEntry.remoteParty.address.countryCodeSpecified ? queueEntry.remoteParty.address.countryCode : 0); // this value is optional ...
                    string remoteUserId = queueEntry.remoteParty.userId;
                    // Privacy is decided by whether the element is present, not by its content:
                    // any non-null privacy object hides the party.
                    bool hidePrivacy = queueEntry.remoteParty.privacy == null ? false : true;
                    // The call type enum is handed on as its name, or as null when
                    // callTypeSpecified is false, and GetCallType maps that string to the domain
                    // value.
                    remoteParty = new PartyInformationData(callName, callPhoneNumber, countryCode, remoteUserId, hidePrivacy, PartyInformationData.GetCallType(queueEntry.remoteParty.callTypeSpecified ? queueEntry.remoteParty.callType.ToString() : null));
                }

                PlayCollectInfo collectInfo = null;
                if (queueEntry.playCollectInfo != null)
                {
                    // The schema's playCollectType enum is converted by name into the domain
                    // play-collect type.
                    collectInfo = new PlayCollectInfo(queueEntry.playCollectInfo.playCollectId, PlayCollectInfo.GetPlayCollectType(queueEntry.playCollectInfo.playCollectType.ToString()));
                }

                // The bounced and outgoingCall flags follow the same presence rule as privacy;
                // addTime and outgoingCallAnswerTime fall back to 0 when their Specified flags are
                // false; routePointNumber is reduced to its Value, or null when absent.
                queueCallEntries[i] = new QueueCallEntry(
                    queueEntry.callId,
                    queueEntry.extTrackingId,
                    remoteParty,
                    queueEntry.addTimeSpecified ? queueEntry.addTime : 0,
                    queueEntry.removeTime,
                    queueEntry.bounced == null ? false : true,
                    queueEntry.routePointName,
                    queueEntry.routePointNumber == null ? null : queueEntry.routePointNumber.Value,
                    collectInfo,
                    queueEntry.outgoingCall == null ? false : true,
                    queueEntry.outgoingCallAnswerTimeSpecified ? queueEntry.outgoingCallAnswerTime : 0,
                    queueEntry.answeringUserId,
                    queueEntry.answeringCallId,
                    queueEntry.answeringNetworkCallId
                    );
            }

            callData = new QueueCallData(queueCallEntries, -1);
            return callData;
        }

        /// <summary>
        /// Sends a PUT with no body, because the route point, the call and the target address all
        /// travel in the URL. It returns true only for HTTP 200, and the log keeps the unformatted
        /// number the caller passed.
        /// </summary>
        public bool BlindTranfer(string routepointId, string callId, string destinationPhoneNumber)
        {
            ZyWebRequest request = new BroadWorksWebRequestR17Sp4(
                connectInfo.HttpConnectConfig.ConnectString() + string.Format(blindTransferUrlTemplate, routepointId, callId, Helper.GetFormattetPhoneNumber(destinationPhoneNumber), connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.PUT
                );
            // The using block disposes the response on every path, including both early returns.
            using (HttpWebResponse response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error executing blind trasfer to ({0}) on call ({1}) for routepoint {2} . Request:{3}. Response:{4}.", destinationPhoneNumber, callId, routepointId, request.RequestString, request.ResponseString()));
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Sends the same body-less PUT pattern to the Bounce action; any status other than 200 is
        /// logged and reported as false.
        /// </summary>
        public bool BounceCallBackToQueue(string routepointId, string callId)
        {
            ZyWebRequest request = new BroadWorksWebRequestR17Sp4(
                connectInfo.HttpConnectConfig.ConnectString() + string.Format(bounceUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.PUT
                );
            using (HttpWebResponse response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error bouncing call back to queue on call ({0}) for routepoint {1} . Request:{2}. Response:{3}.", callId, routepointId, request.RequestString, request.ResponseString()));
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// The agent id travels in an XML RoutePointDistribute body rather than in the URL; success
        /// again means HTTP 200.
        /// </summary>
        public bool DistributeCallToAgent(string routepointId, string callId, string agentId, bool waitForResponse)
        {
            ZyWebRequest request = new BroadWorksWebRequestR17Sp4(
                connectInfo.HttpConnectConfig.ConnectString() + string.Format(distributeUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.PUT
                );
            BroadWorksSchema.Release.R17_sp4.RoutePointDistribute distributeData = new BroadWorksSchema.Release.R17_sp4.RoutePointDistribute();
            distributeData.agentId = agentId;
            // The body has to be assigned before SendReceive, because the request is sent with
            // whatever Body holds at that moment.
            request.Body = SerializeManager.SerializeObject(distributeData, typeof(BroadWorksSchema.Release.R17_sp4.RoutePointDistribute), connectInfo.Encoding);

            using (HttpWebResponse response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error distributing call ({0}) to agent {1} for routepoint {2} . Request:{3}. Response:{4}.", callId, agentId, routepointId, request.RequestString, request.ResponseString()));
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Sends a PUT with playback options and returns the playCollectId from the server's
        /// RoutePointPlayInfo, or null when no response object is deserialized. PlayRingback and
        /// PlaySilence follow the same steps with their own option types.
        /// </summary>
        public string PlayMusicOnHold(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, string collectDigitMap, string collectId)
        {
            ZyWebRequest request = new BroadWorksWebRequestR17Sp4(
                connectInfo.HttpConnectConfig.ConnectString() + string.Format(playMOHUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.PUT
                );
            BroadWorksSchema.Release.R17_sp4.RoutePointPlayMusicOnHold playOptions = new BroadWorksSchema.Release.R17_sp4.RoutePointPlayMusicOnHold();
            // durationSpecified mirrors the flag, so the duration is only marked present when
            // limiting is on. When it is on, durationLimitSeconds must hold a value, since casting
            // a null int? throws InvalidOperationException. For example, true with 30 sends a
            // duration of 30, while false with 30 ignores the 30.
            playOptions.durationSpecified = durationLimitEnabled;
            if (durationLimitEnabled)
            {
                playOptions.duration = (int)durationLimitSeconds;
            }
            // The caller's digit map goes through Helper.GetCorrectDigitMap before it is placed in
            // the body.
            playOptions.digitMap = Helper.GetCorrectDigitMap(collectDigitMap);
            // An empty collectId is treated like null, so both leave playCollectId null in the
            // body.
            playOptions.playCollectId = String.IsNullOrEmpty(collectId) ? null : collectId;

            request.Body = SerializeManager.SerializeObject(playOptions, typeof(BroadWorksSchema.Release.R17_sp4.RoutePointPlayMusicOnHold), connectInfo.Encoding);

            BroadWorksSchema.Release.R17_sp4.RoutePointPlayInfo playInfo = (BroadWorksSchema.Release.R17_sp4.RoutePointPlayInfo)request.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.RoutePointPlayInfo));
            if (playInfo == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error playing Music On Hold on call ({0}) for routepoint {1} . Request:{2}. Response:{3}.", callId, routepointId, request.RequestString, request.ResponseString()));
                return null;
            }
            return playInfo.playCollectId;
        }

        /// <summary>
        /// Same flow as PlayMusicOnHold, but uses the PlayRingback action and the
        /// RoutePointPlayRingBack option type.
        /// </summary>
        public string PlayRingback(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, string collectDigitMap, string collectId)
        {
            ZyWebRequest request = new BroadWorksWebRequestR17Sp4(
                connectInfo.HttpConnectConfig.ConnectString() + string.Format(playRbUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.PUT
                );
            BroadWorksSchema.Release.R17_sp4.RoutePointPlayRingBack playOptions = new BroadWorksSchema.Release.R17_sp4.RoutePointPlayRingBack();
            playOptions.durationSpecified = durationLimitEnabled;
            if (durationLimitEnabled)
            {
                playOptions.duration = (int)durationLimitSeconds;
            }
            playOptions.digitMap = Helper.GetCorrectDigitMap(collectDigitMap);
            playOptions.playCollectId = String.IsNullOrEmpty(collectId) ? null : collectId;

            request.Body = SerializeManager.SerializeObject(playOptions, typeof(BroadWorksSchema.Release.R17_sp4.RoutePointPlayRingBack), connectInfo.Encoding);

            BroadWorksSchema.Release.R17_sp4.RoutePointPlayInfo playInfo = (BroadWorksSchema.Release.R17_sp4.RoutePointPlayInfo)request.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.RoutePointPlayInfo));
            if (playInfo == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error playing Ringback on call ({0}) for routepoint {1} . Request:{2}. Response:{3}.", callId, routepointId, request.RequestString, request.ResponseString()));
                return null;
            }
            return playInfo.playCollectId;
        }

        /// <summary>
        /// Same flow as PlayMusicOnHold, but uses the PlaySilence action and the
        /// RoutePointPlaySilence option type.
        /// </summary>
        public string PlaySilence(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, string collectDigitMap, string collectId)
        {
            ZyWebRequest request = new BroadWorksWebRequestR17Sp4(
                connectInfo.HttpConnectConfig.ConnectString() + string.Format(playSUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.PUT
                );
            BroadWorksSchema.Release.R17_sp4.RoutePointPlaySilence playOptions = new BroadWorksSchema.Release.R17_sp4.RoutePointPlaySilence();
            playOptions.durationSpecified = durationLimitEnabled;
            if (durationLimitEnabled)
            {
                playOptions.duration = (int)durationLimitSeconds;
            }
            playOptions.digitMap = Helper.GetCorrectDigitMap(collectDigitMap);
            playOptions.playCollectId = String.IsNullOrEmpty(collectId) ? null : collectId;

            request.Body = SerializeManager.SerializeObject(playOptions, typeof(BroadWorksSchema.Release.R17_sp4.RoutePointPlaySilence), connectInfo.Encoding);

            BroadWorksSchema.Release.R17_sp4.RoutePointPlayInfo playInfo = (BroadWorksSchema.Release.R17_sp4.RoutePointPlayInfo)request.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.RoutePointPlayInfo));
            if (playInfo == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error playing Silence on call ({0}) for routepoint {1} . Request:{2}. Response:{3}.", callId, routepointId, request.RequestString, request.ResponseString()));
                return null;
            }
            return playInfo.playCollectId;
        }

        /// <summary>
        /// Unlike the other play methods, this one takes no digit map; the boolean chooses the busy
        /// tone pattern instead, and duration and collectId follow the same rules as
        /// PlayMusicOnHold.
        /// </summary>
        public string PlayBusy(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, bool useFastBusyTone, string collectId)
        {
            ZyWebRequest request = new BroadWorksWebRequestR17Sp4(
                connectInfo.HttpConnectConfig.ConnectString() + string.Format(playBUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.PUT
                );
            BroadWorksSchema.Release.R17_sp4.RoutePointPlayBusy playOptions = new BroadWorksSchema.Release.R17_sp4.RoutePointPlayBusy();
            playOptions.durationSpecified = durationLimitEnabled;
            if (durationLimitEnabled)
            {
                playOptions.duration = (int)durationLimitSeconds;
            }
            // true selects FastBusy and false selects the normal Busy pattern.
            playOptions.busyPattern = (useFastBusyTone ? BroadWorksSchema.Release.R17_sp4.BusyPattern.FastBusy : BroadWorksSchema.Release.R17_sp4.BusyPattern.Busy);
            playOptions.playCollectId = String.IsNullOrEmpty(collectId) ? null : collectId;

            request.Body = SerializeManager.SerializeObject(playOptions, typeof(BroadWorksSchema.Release.R17_sp4.RoutePointPlayBusy), connectInfo.Encoding);

            BroadWorksSchema.Release.R17_sp4.RoutePointPlayInfo playInfo = (BroadWorksSchema.Release.R17_sp4.RoutePointPlayInfo)request.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.RoutePointPlayInfo));
            if (playInfo == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error playing busy on call ({0}) for routepoint {1} . Request:{2}. Response:{3}.", callId, routepointId, request.RequestString, request.ResponseString()));
                return null;
            }
            return playInfo.playCollectId;
        }

        /// <summary>
        /// Sends the caller's audio URL list with a repeat count and a digit map, but sets no
        /// playCollectId, so the returned id is whatever the server assigns.
        /// </summary>
        public string PlayTreatment(string routepointId, string callId, int numberOfRepeatPlayTreatment, string collectDigitMap, string[] audioUrlList, bool waitForResponse)
        {
            ZyWebRequest request = new BroadWorksWebRequestR17Sp4(
                connectInfo.HttpConnectConfig.ConnectString() + string.Format(playTUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.PUT
                );
            BroadWorksSchema.Release.R17_sp4.RoutePointPlayTreatment playOptions = new BroadWorksSchema.Release.R17_sp4.RoutePointPlayTreatment();
            // The play count is always marked as present, so the server receives a count even when
            // the caller asks for no repeats.
            playOptions.numberOfPlaySpecified = true;

            // The parameter counts repeats after the first play, while numberOfPlay counts total
            // plays: 0 or any negative value gives 1 play, and 2 gives 3 plays.
            playOptions.numberOfPlay = (numberOfRepeatPlayTreatment <= 0) ? 1 : (numberOfRepeatPlayTreatment + 1);

            playOptions.digitMap = Helper.GetCorrectDigitMap(collectDigitMap);
            // The array reference is placed in the body unchanged, with no filtering of null or
            // empty entries.
            playOptions.audioUrlList = audioUrlList;

            request.Body = SerializeManager.SerializeObject(playOptions, typeof(BroadWorksSchema.Release.R17_sp4.RoutePointPlayTreatment), connectInfo.Encoding);

            BroadWorksSchema.Release.R17_sp4.RoutePointPlayInfo playInfo = (BroadWorksSchema.Release.R17_sp4.RoutePointPlayInfo)request.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.RoutePointPlayInfo));
            if (playInfo == null)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error playing treatment on call ({0}) for routepoint {1}. Request:{2}. Response:{3}.", callId, routepointId, request.RequestString, request.ResponseString()));
                return null;
            }
            return playInfo.playCollectId;
        }

        /// <summary>
        /// POSTs a new outgoing call from the route point and returns the new call's id, or null
        /// when no CallStartInfo is deserialized.
        /// </summary>
        public string DialOut(string routepointId, string callingLineId, string callPhoneNumber)
        {
            ZyWebRequest request = new BroadWorksWebRequestR17Sp4(
                connectInfo.HttpConnectConfig.ConnectString() + string.Format(dialoutUrlTemplate, routepointId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.POST
                );
            BroadWorksSchema.Release.R17_sp4.RoutePointOutgoingDial outgoingDial = new BroadWorksSchema.Release.R17_sp4.RoutePointOutgoingDial();
            // The calling line id supplied by the caller is sent in the routePointName field of
            // the dial request.
            outgoingDial.routePointName = callingLineId;
            outgoingDial.address = new BroadWorksSchema.Release.R17_sp4.Address();
            // No country code is sent, so the destination is only the formatted number string.
            outgoingDial.address.countryCodeSpecified = false;
            outgoingDial.address.Value = Helper.GetFormattetPhoneNumber(callPhoneNumber);

            request.Body = SerializeManager.SerializeObject(outgoingDial, typeof(BroadWorksSchema.Release.R17_sp4.RoutePointOutgoingDial), connectInfo.Encoding);

            BroadWorksSchema.Release.R17_sp4.CallStartInfo callInfo = (BroadWorksSchema.Release.R17_sp4.CallStartInfo)request.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.CallStartInfo));
            if (callInfo == null)
            {
                // The number is formatted again for the log, so the message shows the same value
                // that was put in the body.
                BwLog.LogWarningMiddleLevel(string.Format("Error dialing out to: {0} for routepoint {1} using clid: {2}. Request:{3}. Response:{4}.", Helper.GetFormattetPhoneNumber(callPhoneNumber), routepointId, callingLineId, request.RequestString, request.ResponseString()));
                return null;
            }
            return callInfo.callId;
        }

        /// <summary>
        /// Ends the call with a DELETE on the call resource, with no body; only HTTP 200 counts as
        /// success.
        /// </summary>
        public bool Release(string routepointId, string callId)
        {
            ZyWebRequest request = new BroadWorksWebRequestR17Sp4(
                connectInfo.HttpConnectConfig.ConnectString() + string.Format(releasecallUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.DELETE
                );

            using (HttpWebResponse response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error releasing call ({0}) for routepoint {1} . Request:{2}. Response:{3}.", callId, routepointId, request.RequestString, request.ResponseString()));
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Sends a body-less PUT to the Fail action on the call; any status other than 200 is
        /// logged and returns false.
        /// </summary>
        public bool FailCall(string routepointId, string callId)
        {
            ZyWebRequest request = new BroadWorksWebRequestR17Sp4(
                connectInfo.HttpConnectConfig.ConnectString() + string.Format(failcallUrlTemplate, routepointId, callId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.PUT
                );
            using (HttpWebResponse response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error failing call ({0}) for routepoint {1} . Request:{2}. Response:{3}.", callId, routepointId, request.RequestString, request.ResponseString()));
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Reads the route point state and returns Normal, Test or Unknown; ZyWebException is the
        /// only exception that reaches the caller.
        /// </summary>
        public RpState GetRoutePointState(string routepointId)
        {
            ZyWebRequest request = new BroadWorksWebRequestR17Sp4(
                connectInfo.HttpConnectConfig.ConnectString() + string.Format(rpStateUrlTemplate, routepointId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.GET
                );

            try
            {
                // Any deserialized value other than Normal maps to Test. If SendReceive returns
                // null, unboxing it to the enum throws NullReferenceException, which the general
                // catch turns into Unknown.
                return ((BroadWorksSchema.Release.R17_sp4.RoutePointState)request.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.RoutePointState)))
                    == BroadWorksSchema.Release.R17_sp4.RoutePointState.Normal
                    ? RpState.Normal : RpState.Test;
            }
            catch (ZyWebException exc)
            {
                throw exc;
            }
            catch (Exception exc)
            {
                // The log adds the exception message to the request and response text, and the
                // method then reports the state as Unknown.
                BwLog.LogWarningMiddleLevel(string.Format("Error collecting state for routepoint {0}. Request:{1}. Response:{2}. Error: {3}", routepointId, request.RequestString, request.ResponseString(), exc.Message));
                return RpState.Unknown;
            }
        }

        /// <summary>
        /// Writes the state with a PUT and returns true only on HTTP 200.
        /// </summary>
        public bool SetRoutePointState(string routepointId, RpState rpState)
        {
            ZyWebRequest request = new BroadWorksWebRequestR17Sp4(
                connectInfo.HttpConnectConfig.ConnectString() + string.Format(rpStateUrlTemplate, routepointId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User,
                connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.PUT
                );

            // Only Normal is sent as Normal; every other RpState, including Unknown, is sent as
            // Test, so passing Unknown puts the route point into Test.
            BroadWorksSchema.Release.R17_sp4.RoutePointState state = rpState == RpState.Normal ? BroadWorksSchema.Release.R17_sp4.RoutePointState.Normal : BroadWorksSchema.Release.R17_sp4.RoutePointState.Test;
            // The enum value itself is serialized as the whole request body, using the configured
            // encoding.
            request.Body = SerializeManager.SerializeObject(state, typeof(BroadWorksSchema.Release.R17_sp4.RoutePointState), connectInfo.Encoding);

            using (HttpWebResponse response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting {0} state for routepoint {1} . Request:{2}. Response:{3}.", rpState.ToString(), routepointId, request.RequestString, request.ResponseString()));
                    return false;
                }
                return true;
            }
        }

        #endregion
    }
}
