/*
 * Wraps the route point actions of a BroadWorks CTI interface as blocking calls. Each public
 * method fills a typed request with an HTTP verb, a uri template and the version "17.sp4",
 * serializes it to XML, puts that XML into a Request envelope and passes it to the injected
 * request handler together with a callback. The callback is a private response handler. It turns
 * the Response into a result (call list, play-collect id, call id, state or success flag), logs
 * any failure and sets a ManualResetEvent in its finally block. The calling thread waits up to 30
 * seconds on that event, then returns whatever the handler has written to the captured local so
 * far. The action url, the encoding and a pre-serialized empty payload are set once in the
 * constructor and shared by every request.
 */
using System;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using BroadWorksSchema.Release.R17_sp4;
using ErrorInfo = BroadWorksSchema.Release.R17_sp4.ErrorInfo;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Action.v8_1.CTI.Parameters;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Event;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Action.v8_1.CTI
{
    /// <summary>
    /// Implements IBwRoutePoint. Every field is readonly and set in the constructor, so each method
    /// builds its own request objects, wait event and result local, and calls never share
    /// per-request state through fields.
    /// </summary>
    public class RoutePointInterface : IBwRoutePoint
    {
        /// <summary>
        /// The same encoding is passed to every SerializeObject and DeserializeObject call, so
        /// request bodies are written and response payloads are read with the encoding taken from
        /// the connect config.
        /// </summary>
        private readonly Encoding _encoding;
        /// <summary>
        /// The transport that sends each Request envelope and later invokes the supplied callback
        /// with the Response. The blocking methods are released only when that callback runs; if it
        /// never runs, each of them waits the full 30 seconds.
        /// </summary>
        private readonly IBwctiRequestHandler<Request, Response> _requestManager;
        /// <summary>
        /// A single XmlElement built from an EmptyPayload. This same instance is assigned as the
        /// payload of every request that carries no body: get calls, blind transfer, release, fail,
        /// get state and bounce.
        /// </summary>
        private readonly XmlElement _emptyElement;

        /// <summary>
        /// Base action url inserted into the {0} slot of every uri template below.
        /// </summary>
        private readonly string _actionUrl;

        /// <summary>
        /// string.Format fills only {0} with _actionUrl, so the %routepointId%, %callId% and
        /// %address% tokens stay literally in the uri sent with the request, alongside the params
        /// object built from the same values. For example, an action url of "xsi" gives
        /// "/xsi/v2.0/routepoint/%routepointId%/calls".
        /// </summary>
        private readonly string getCallsUri = "/{0}/v2.0/routepoint/%routepointId%/calls";
        /// <summary>
        /// The destination travels as a query token (?%address%) rather than in a body, which is
        /// why BlindTranfer sends the empty payload.
        /// </summary>
        private readonly string blindtransferUri = "/{0}/v2.0/routepoint/%routepointId%/calls/%callId%/blindtransfer?%address%";
        private readonly string playMOHUri = "/{0}/v2.0/routepoint/%routepointId%/calls/%callId%/playmusiconhold";
        private readonly string playRingbackUri = "/{0}/v2.0/routepoint/%routepointId%/calls/%callId%/playringback";
        private readonly string playSilenceUri = "/{0}/v2.0/routepoint/%routepointId%/calls/%callId%/playsilence";
        private readonly string playBusyUri = "/{0}/v2.0/routepoint/%routepointId%/calls/%callId%/playbusy";
        private readonly string playTreatmentUri = "/{0}/v2.0/routepoint/%routepointId%/calls/%callId%/playtreatment";
        /// <summary>
        /// Has no %callId% token because the call does not exist yet; its id comes back in the
        /// response to DialOut.
        /// </summary>
        private readonly string outgoingDialUri = "/{0}/v2.0/routepoint/%routepointId%/calls/new";
        /// <summary>
        /// Targets the call resource itself, ending in a slash with no action segment; Release
        /// sends it with the method string "Delete".
        /// </summary>
        private readonly string releaseCallUri = "/{0}/v2.0/routepoint/%routepointId%/calls/%callId%/";
        private readonly string failCallUri = "/{0}/v2.0/routepoint/%routepointId%/calls/%callId%/fail";
        /// <summary>
        /// Get and set state use the same path; the verb (GET or PUT) and the payload are the only
        /// differences.
        /// </summary>
        private readonly string getRPStateUri = "/{0}/v2.0/routepoint/%routepointId%/profile/state";
        private readonly string setRPStateUri = "/{0}/v2.0/routepoint/%routepointId%/profile/state";
        private readonly string bounceCallUri = "/{0}/v2.0/routepoint/%routepointId%/calls/%callId%/bounce";
        private readonly string distributeCallUri = "/{0}/v2.0/routepoint/%routepointId%/calls/%callId%/distribute";

        /// <summary>
        /// connectConfig supplies the action url and the encoding. The empty payload is serialized
        /// here once, so a failure in that serialization surfaces when the object is built rather
        /// than on a later request.
        /// </summary>
        internal RoutePointInterface(IBwctiRequestHandler<Request, Response> requestManager, BroadWorksConnectConfig connectConfig)
        {
            _actionUrl = connectConfig.BaseXsiActionUrl;
            _encoding = connectConfig.Encoding;
            _requestManager = requestManager;

            var payload = new EmptyPayload();
            var doc = new XmlDocument();
            // The payload is serialized to a string and then parsed back into an XmlDocument
            // because request payloads are XmlElements. Only the DocumentElement is kept.
            doc.LoadXml(SerializeManager.SerializeObject(payload, typeof(EmptyPayload), _encoding, true, true, null));
            _emptyElement = doc.DocumentElement;
        }

        #region GetRoutePointCalls request/response
        /// <summary>
        /// Returns a list of calls for a given routepoint
        /// </summary>
        /// <param name="routepointId">Routepoint identifier</param>
        public QueueCallData GetRoutePointCalls(string routepointId)
        {
            // Builds a GET for the route point's queued calls. RoutePointIDParams carries only the
            // route point id, matching the single token in getCallsUri.
            var request = new GetRoutePointRequest();
            request.@params = new RoutePointIDParams(routepointId);
            request.method = "GET";
            request.uri = string.Format(getCallsUri, _actionUrl);
            request.version = "17.sp4";
            request.payload = _emptyElement;

            // The typed request is serialized with the xsi and cti prefixes registered and
            // RoutePointIDParams passed as an extra type, then parsed so its root element can
            // become the payload of the outer Request envelope that the handler sends.
            var requestDoc = new XmlDocument();
            var requestXml = new Request();
            var ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            requestDoc.LoadXml(SerializeManager.SerializeObject(request, typeof(GetRoutePointRequest), _encoding, true, ns, typeof(RoutePointIDParams)));
            requestXml.payload = requestDoc.DocumentElement;

            // The event starts unset and is set only in the handler's finally block, so it is
            // released on success, on an error status and on an exception alike. calls is captured
            // by the lambda and written through the handler's out parameter when the callback
            // runs.
            var finished = new ManualResetEvent(false);
            QueueCallData calls = null;
            _requestManager.ProcessCtiRequest(requestXml, (resp, req) => GetRoutePointCallsResponseHandler(resp, routepointId, finished, out calls));

            // On timeout only a warning is logged, and calls is returned as it stands, normally
            // null. A response arriving later still runs the handler and writes the captured
            // local, but the return value has already been taken.
            if (!finished.WaitOne(30000)) //30 second maximum wait time
                BwLog.LogWarningMiddleLevel(string.Format("Set DoNotDisturb for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), null);

            return calls;
        }

        /// <summary>
        /// Runs as the transport callback for GetRoutePointCalls. On status 200 it deserializes the
        /// payload as RoutePointQueue and maps each entry to a QueueCallEntry; any other status
        /// leaves calls null and logs a warning. calls is set to null first so that it has a value
        /// on every path, including the exception path.
        /// </summary>
        private void GetRoutePointCallsResponseHandler(Response response, string routepointID, ManualResetEvent finished, out QueueCallData calls)
        {
            calls = null;

            try
            {
                // Only exactly 200 counts as success; any other code, including other 2xx codes,
                // goes to the error branch.
                if (response.statusCode == 200)
                {
                    // A 200 without a payload throws when OuterXml is read; the catch below logs
                    // it and calls stays null.
                    var deviceResp = (RoutePointQueue)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(RoutePointQueue), _encoding);

                    QueueCallEntry[] listofCalls = null;
                    // If the queue or its entries are missing, listofCalls stays null and a
                    // QueueCallData holding a null array is still built. Any 200 whose payload
                    // deserializes without throwing therefore yields a non-null QueueCallData.
                    if (deviceResp != null && deviceResp.queueEntries != null)
                    {
                        // The output array has the same length and order as the server's entries:
                        // entry i maps to listofCalls[i].
                        listofCalls = new QueueCallEntry[deviceResp.queueEntries.Length];
                        for (var i = 0; i < deviceResp.queueEntries.Length; i++)
                        {
                            RoutePointQueueEntry queueEntry = deviceResp.queueEntries[i];

                            PartyInformationData remoteParty = null;
                            // remoteParty stays null for an entry without a remote party element.
                            if (queueEntry.remoteParty != null)
                            {
                                string name = queueEntry.remoteParty.name;
                                // The address text falls back to null when the address element is
                                // missing. countryCode falls back to 0 both then and when
                                // countryCodeSpecified is false, so 0 means no country code was
                                // given.
                                string address = (queueEntry.remoteParty.address != null) ? queueEntry.remoteParty.address.Value : null;
                                int countryCode = (queueEntry.remoteParty.address != null && queueEntry.remoteParty.address.countryCodeSpecified) ? queueEntry.remoteParty.address.countryCode : 0;
                                string userid = queueEntry.remoteParty.userId;
                                // Privacy is a presence flag: any privacy element, whatever it
                                // contains, yields true.
                                bool privacy = (queueEntry.remoteParty.privacy != null);
                                // callType is passed as its enum name only when callTypeSpecified
                                // is set; otherwise GetCallType receives null.
                                PartyCallType calltype = PartyInformationData.GetCallType((queueEntry.remoteParty.callTypeSpecified) ? queueEntry.remoteParty.callType.ToString() : null);
                                remoteParty = new PartyInformationData(name, address, countryCode, userid, privacy, calltype);
                            }

                            PlayCollectInfo playCollectInfo = null;
                            if (queueEntry.playCollectInfo != null)
                            {
                                // The schema's playCollectType is converted to the local type by
                                // way of its enum name string.
                                playCollectInfo = new PlayCollectInfo(queueEntry.playCollectInfo.playCollectId, PlayCollectInfo.GetPlayCollectType(queueEntry.playCollectInfo.playCollectType.ToString()));
                            }

                            // addTime and outgoingCallAnswerTime default to 0 when their Specified
                            // flags are false, while removeTime is passed as it is. bounced and
                            // outgoingCall become true whenever those elements are present.
                            // routePointNumber contributes only its Value text, or null.
                            listofCalls[i] = new QueueCallEntry(
                                                    queueEntry.callId,
                                                    queueEntry.extTrackingId,
                                                    remoteParty,
                                                    (queueEntry.addTimeSpecified) ? queueEntry.addTime : 0,
                                                    queueEntry.removeTime,
                                                    (queueEntry.bounced != null),
                                                    queueEntry.routePointName,
                                                    (queueEntry.routePointNumber != null) ? queueEntry.routePointNumber.Value : null,
                                                    playCollectInfo,
                                                    (queueEntry.outgoingCall != null),
                                                    (queueEntry.outgoingCallAnswerTimeSpecified) ? queueEntry.outgoingCallAnswerTime : 0,
                                                    queueEntry.answeringUserId,
                                                    queueEntry.answeringCallId,
                                                    queueEntry.answeringNetworkCallId
                                                );
                        }
                    }

                    // calls is assigned only after every entry has been mapped, so an exception
                    // anywhere in the mapping leaves it null.
                    calls = new QueueCallData(listofCalls, -1);
                }
                else
                {
                    // The payload is read as ErrorInfo only when one is present, so that its
                    // errorCode and summary can go into the warning. Without a payload, only the
                    // status code and reason are logged.
                    ErrorInfo errorInfo = null;
                    if (response.payload != null)
                        errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                    if (errorInfo != null)
                        BwLog.LogWarningMiddleLevel(string.Format("Error getting Route Point Calls for routepoint {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}", routepointID, response.statusCode, response.reason, errorInfo.errorCode, errorInfo.summary), null);
                    else
                        BwLog.LogWarningMiddleLevel(string.Format("Error getting Route Point Calls for routepoint {0}. ErrorCode: {1}, Reason: {2}", routepointID, response.statusCode, response.reason), null);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from deserialization or mapping are logged and swallowed, so callers
                // see only a null result.
                BwLog.LogExceptionMiddleLevel("Error processing cti Get Route Point Calls for routepoint: " + routepointID, ex, null);
            }
            finally
            {
                // Setting the event here releases the thread waiting in GetRoutePointCalls on
                // every outcome.
                finished.Set();
            }
        }
        #endregion

        #region BlindTranfer request/response
        /// <summary>
        /// The destination is first normalized by Helper.GetFormattetPhoneNumber, and the
        /// normalized value is what the params carry and what error logs show. Returns true only
        /// when the handler saw status 200 before the 30 second wait ran out.
        /// </summary>
        public bool BlindTranfer(string routepointId, string callId, string destinationPhoneNumber)
        {
            destinationPhoneNumber = Helper.GetFormattetPhoneNumber(destinationPhoneNumber);

            var request = new RoutePointBlindTransferRequest();
            // RoutepointCallAddressParams carries the three values for the %routepointId%,
            // %callId% and %address% tokens of blindtransferUri.
            request.@params = new RoutepointCallAddressParams(routepointId, callId, destinationPhoneNumber);
            request.method = "PUT";
            request.uri = string.Format(blindtransferUri, _actionUrl);
            request.version = "17.sp4";
            request.payload = _emptyElement;

            var requestDoc = new XmlDocument();
            var requestXml = new Request();
            var ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            requestDoc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointBlindTransferRequest), _encoding, true, ns, typeof(RoutepointCallAddressParams)));
            requestXml.payload = requestDoc.DocumentElement;

            var finished = new ManualResetEvent(false);
            var success = false;
            // success stays false until the handler sets it, so a timeout returns false even if a
            // 200 response arrives afterwards.
            _requestManager.ProcessCtiRequest(requestXml, (resp, req) => BlindTransferResponseHandler(resp, routepointId, callId, destinationPhoneNumber, finished, out success));

            if (!finished.WaitOne(30000)) //30 second maximum wait time
                BwLog.LogWarningMiddleLevel(string.Format("RoutePointBlindTransferRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), null);

            return success;
        }

        /// <summary>
        /// Exactly 200 gives true. Any other status logs a warning naming the call, the route point
        /// and the destination, and leaves false.
        /// </summary>
        private void BlindTransferResponseHandler(Response response, string routepointID, string callID, string destinationPhoneNumber, ManualResetEvent finished, out bool success)
        {
            success = false;

            try
            {
                if (response.statusCode == 200)
                {
                    success = true;
                }
                else
                {
                    ErrorInfo errorInfo = null;
                    if (response.payload != null)
                        errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                    if (errorInfo != null)
                        BwLog.LogWarningMiddleLevel(string.Format("Error Blind Transfering call ({0}) for routepoint: {1} to {2}. ErrorCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}", callID, routepointID, destinationPhoneNumber, response.statusCode, response.reason, errorInfo.errorCode, errorInfo.summary), null);
                    else
                        BwLog.LogWarningMiddleLevel(string.Format("Error Blind Transfering call ({0}) for routepoint: {1} to {2}. ErrorCode: {3}. Reason: {4}", callID, routepointID, destinationPhoneNumber, response.statusCode, response.reason), null);
                }
            }
            catch (Exception ex)
            {
                // An exception while reading the error payload is logged, and success stays false.
                BwLog.LogExceptionMiddleLevel("Error processing cti blind transfer Response for routepoint: " + routepointID, ex, null);
            }
            finally
            {
                finished.Set();
            }
        }
        #endregion

        #region PlayMusicOnHold request/response
        /// <summary>
        /// Sends a PUT with a RoutePointPlayMusicOnHold body and returns the playCollectId from the
        /// response, or null when the handler sees a failure. If the wait times out, the method
        /// returns the initial empty string, because the handler has not replaced it yet.
        /// </summary>
        public string PlayMusicOnHold(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, string collectDigitMap, string collectId)
        {
            var request = new RoutePointPlayMOHRequest();
            request.@params = new RoutepointCallParams(routepointId, callId);
            request.method = "PUT";
            request.uri = string.Format(playMOHUri, _actionUrl);
            request.version = "17.sp4";

            var playMOHReqInfo = new RoutePointPlayMusicOnHold();
            // durationSpecified mirrors durationLimitEnabled. When it is true,
            // durationLimitSeconds must have a value: .Value on a null int? throws
            // InvalidOperationException before any request is sent.
            playMOHReqInfo.durationSpecified = durationLimitEnabled;
            if (durationLimitEnabled)
                playMOHReqInfo.duration = durationLimitSeconds.Value;
            // The digit map passes through Helper.GetCorrectDigitMap. An empty or null collectId
            // is set as null, so an empty string is never sent as the id.
            playMOHReqInfo.digitMap = Helper.GetCorrectDigitMap(collectDigitMap);
            playMOHReqInfo.playCollectId = string.IsNullOrEmpty(collectId) ? null : collectId;

            // The body is serialized with only the xsi prefix and parsed into an XmlElement. That
            // element becomes request.payload and is nested inside the typed request when that
            // request is serialized below.
            var payloadDoc = new XmlDocument();
            var payloadNs = new XmlSerializerNamespaces();
            payloadNs.Add("xsi", "http://schema.broadsoft.com/xsi");
            payloadDoc.LoadXml(SerializeManager.SerializeObject(playMOHReqInfo, typeof(RoutePointPlayMusicOnHold), _encoding, true, payloadNs, null));
            request.payload = payloadDoc.DocumentElement;

            var requestDoc = new XmlDocument();
            var requestXml = new Request();
            var requestNs = new XmlSerializerNamespaces();
            requestNs.Add("xsi", "http://schema.broadsoft.com/xsi");
            requestNs.Add("cti", "http://schema.broadsoft.com/Cti");
            requestDoc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointPlayMOHRequest), _encoding, true, requestNs, typeof(RoutepointCallParams)));
            requestXml.payload = requestDoc.DocumentElement;

            var finished = new ManualResetEvent(false);
            var playCollectId = "";
            // PlayInfoResponseHandler is shared by all five play methods; its last argument only
            // names the action in log messages.
            _requestManager.ProcessCtiRequest(requestXml, (resp, req) => PlayInfoResponseHandler(resp, routepointId, callId, finished, out playCollectId, "Music On Hold"));

            if (!finished.WaitOne(30000)) //30 second maximum wait time
                BwLog.LogWarningMiddleLevel(string.Format("RoutePointPlayMOHRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), null);

            return playCollectId;
        }

        /// <summary>
        /// Shared handler for the play requests. On a 200 whose payload deserializes to a
        /// RoutePointPlayInfo, it copies playCollectId and returns early. A 200 that deserializes
        /// to null falls through to the error logging below, as does any other status, and
        /// playCollectId then stays null.
        /// </summary>
        private void PlayInfoResponseHandler(Response response, string routepointID, string callID, ManualResetEvent finished, out string playCollectId, string method)
        {
            playCollectId = null;

            try
            {
                if (response.statusCode == 200)
                {
                    var deviceResp = (RoutePointPlayInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(RoutePointPlayInfo), _encoding);
                    if (deviceResp != null)
                    {
                        playCollectId = deviceResp.playCollectId;
                        // Returning inside try still runs the finally block, so the waiting thread
                        // is released.
                        return;
                    }
                }

                // Reached for non-200 statuses and for a 200 that produced no RoutePointPlayInfo;
                // in the second case the same payload is then tried as ErrorInfo.
                ErrorInfo errorInfo = null;
                if (response.payload != null)
                    errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                if (errorInfo != null)
                    BwLog.LogWarningMiddleLevel(string.Format("Error playing {0} on call ({1}) for routepoint: {2}. ErrorCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}", method, callID, routepointID, response.statusCode, response.reason, errorInfo.errorCode, errorInfo.summary), null);
                else
                    BwLog.LogWarningMiddleLevel(string.Format("Error playing {0} on call ({1}) for routepoint: {2}. ErrorCode: {3}. Reason: {4}", method, callID, routepointID, response.statusCode, response.reason), null);
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel(string.Format("Error processing cti play {0} Response for routepoint: {1}", method, routepointID), ex, null);
            }
            finally
            {
                finished.Set();
            }
        }
        #endregion

        #region PlayRingback request/response
        /// <summary>
        /// Same flow as PlayMusicOnHold with a RoutePointPlayRingBack body. It has the same
        /// duration precondition and returns the id, null on failure, or an empty string on
        /// timeout.
        /// </summary>
        public string PlayRingback(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, string collectDigitMap, string collectId)
        {
            var request = new RoutePointPlayRingbackRequest();
            request.@params = new RoutepointCallParams(routepointId, callId);
            request.method = "PUT";
            request.uri = string.Format(playRingbackUri, _actionUrl);
            request.version = "17.sp4";

            var playRingbackReqInfo = new RoutePointPlayRingBack();
            playRingbackReqInfo.durationSpecified = durationLimitEnabled;
            if (durationLimitEnabled)
                playRingbackReqInfo.duration = durationLimitSeconds.Value;
            playRingbackReqInfo.digitMap = Helper.GetCorrectDigitMap(collectDigitMap);
            playRingbackReqInfo.playCollectId = string.IsNullOrEmpty(collectId) ? null : collectId;

            var payloadDoc = new XmlDocument();
            var payloadNs = new XmlSerializerNamespaces();
            payloadNs.Add("xsi", "http://schema.broadsoft.com/xsi");
            payloadDoc.LoadXml(SerializeManager.SerializeObject(playRingbackReqInfo, typeof(RoutePointPlayRingBack), _encoding, true, payloadNs, null));
            request.payload = payloadDoc.DocumentElement;

            var requestDoc = new XmlDocument();
            var requestXml = new Request();
            var requestNs = new XmlSerializerNamespaces();
            requestNs.Add("xsi", "http://schema.broadsoft.com/xsi");
            requestNs.Add("cti", "http://schema.broadsoft.com/Cti");
            requestDoc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointPlayRingbackRequest), _encoding, true, requestNs, typeof(RoutepointCallParams)));
            requestXml.payload = requestDoc.DocumentElement;

            var finished = new ManualResetEvent(false);
            var playCollectId = "";
            // The label "Ringback" appears only in this handler's log text.
            _requestManager.ProcessCtiRequest(requestXml, (resp, req) => PlayInfoResponseHandler(resp, routepointId, callId, finished, out playCollectId, "Ringback"));

            if (!finished.WaitOne(30000)) //30 second maximum wait time
                BwLog.LogWarningMiddleLevel(string.Format("RoutePointPlayRingbackRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), null);

            return playCollectId;
        }
        #endregion

        #region PlaySilence request/response
        /// <summary>
        /// Same flow as PlayMusicOnHold with a RoutePointPlaySilence body, the same duration
        /// precondition and the same return values.
        /// </summary>
        public string PlaySilence(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, string collectDigitMap, string collectId)
        {
            var request = new RoutePointPlaySilenceRequest();
            request.@params = new RoutepointCallParams(routepointId, callId);
            request.method = "PUT";
            request.uri = string.Format(playSilenceUri, _actionUrl);
            request.version = "17.sp4";

            var playSilenceReqInfo = new RoutePointPlaySilence();
            playSilenceReqInfo.durationSpecified = durationLimitEnabled;
            if (durationLimitEnabled)
                playSilenceReqInfo.duration = durationLimitSeconds.Value;
            playSilenceReqInfo.digitMap = Helper.GetCorrectDigitMap(collectDigitMap);
            playSilenceReqInfo.playCollectId = string.IsNullOrEmpty(collectId) ? null : collectId;


            var payloadDoc = new XmlDocument();
            var payloadNs = new XmlSerializerNamespaces();
            payloadNs.Add("xsi", "http://schema.broadsoft.com/xsi");
            payloadDoc.LoadXml(SerializeManager.SerializeObject(playSilenceReqInfo, typeof(RoutePointPlaySilence), _encoding, true, payloadNs, null));
            request.payload = payloadDoc.DocumentElement;

            var requestDoc = new XmlDocument();
            var requestXml = new Request();
            var requestNs = new XmlSerializerNamespaces();
            requestNs.Add("xsi", "http://schema.broadsoft.com/xsi");
            requestNs.Add("cti", "http://schema.broadsoft.com/Cti");
            requestDoc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointPlaySilenceRequest), _encoding, true, requestNs, typeof(RoutepointCallParams)));
            requestXml.payload = requestDoc.DocumentElement;

            var finished = new ManualResetEvent(false);
            var playCollectId = "";
            _requestManager.ProcessCtiRequest(requestXml, (resp, req) => PlayInfoResponseHandler(resp, routepointId, callId, finished, out playCollectId, "Silence"));

            if (!finished.WaitOne(30000)) //30 second maximum wait time
                BwLog.LogWarningMiddleLevel(string.Format("RoutePointPlaySilenceRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), null);

            return playCollectId;
        }
        #endregion

        #region PlayBusy request/response
        /// <summary>
        /// Same flow as the other play methods, but the body has no digit map. useFastBusyTone
        /// selects BusyPattern.fast; otherwise BusyPattern.normal is sent.
        /// </summary>
        public string PlayBusy(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, bool useFastBusyTone, string collectId)
        {
            var request = new RoutePointPlayBusyRequest();
            request.@params = new RoutepointCallParams(routepointId, callId);
            request.method = "PUT";
            request.uri = string.Format(playBusyUri, _actionUrl);
            request.version = "17.sp4";


            var playBusyReqInfo = new RoutePointPlayBusy();
            playBusyReqInfo.durationSpecified = durationLimitEnabled;
            if (durationLimitEnabled)
                playBusyReqInfo.duration = durationLimitSeconds.Value;
            playBusyReqInfo.busyPattern = (useFastBusyTone) ? BusyPattern.fast : BusyPattern.normal;
            playBusyReqInfo.playCollectId = string.IsNullOrEmpty(collectId) ? null : collectId;

            var payloadDoc = new XmlDocument();
            var payloadNs = new XmlSerializerNamespaces();
            payloadNs.Add("xsi", "http://schema.broadsoft.com/xsi");
            payloadDoc.LoadXml(SerializeManager.SerializeObject(playBusyReqInfo, typeof(RoutePointPlayBusy), _encoding, true, payloadNs, null));
            request.payload = payloadDoc.DocumentElement;

            var requestDoc = new XmlDocument();
            var requestXml = new Request();
            var requestNs = new XmlSerializerNamespaces();
            requestNs.Add("xsi", "http://schema.broadsoft.com/xsi");
            requestNs.Add("cti", "http://schema.broadsoft.com/Cti");
            requestDoc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointPlayBusyRequest), _encoding, true, requestNs, typeof(RoutepointCallParams)));
            requestXml.payload = requestDoc.DocumentElement;

            var finished = new ManualResetEvent(false);
            var playCollectId = "";
            _requestManager.ProcessCtiRequest(requestXml, (resp, req) => PlayInfoResponseHandler(resp, routepointId, callId, finished, out playCollectId, "Busy"));

            if (!finished.WaitOne(30000)) //30 second maximum wait time
                BwLog.LogWarningMiddleLevel(string.Format("RoutePointPlayBusyRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), null);

            return playCollectId;
        }
        #endregion

        #region PlayTreatment request/response
        /// <summary>
        /// Unlike the other play methods, the wait is optional. With waitForResponse false, the
        /// method returns straight away with the initial empty string unless the callback has
        /// already run, and the eventual play-collect id is written only to the captured local.
        /// </summary>
        public string PlayTreatment(string routepointId, string callId, int numberOfRepeatPlayTreatment, string collectDigitMap, string[] audioUrlList, bool waitForResponse)
        {
            var request = new RoutePointPlayTreatmentRequest();
            request.@params = new RoutepointCallParams(routepointId, callId);
            request.method = "PUT";
            request.uri = string.Format(playTreatmentUri, _actionUrl);
            request.version = "17.sp4";

            var playTreatmentReqInfo = new RoutePointPlayTreatment();
            playTreatmentReqInfo.numberOfPlaySpecified = true;
            // numberOfPlay counts total plays, not repeats: a repeat count of 2 gives 3 plays, and
            // 0 or any negative count gives 1. It is always marked as specified.
            playTreatmentReqInfo.numberOfPlay = (numberOfRepeatPlayTreatment > 0) ? numberOfRepeatPlayTreatment + 1 : 1;
            playTreatmentReqInfo.digitMap = Helper.GetCorrectDigitMap(collectDigitMap);
            // The audio url array is passed as given; nothing here checks it for null or empty.
            playTreatmentReqInfo.audioUrlList = audioUrlList;

            var payloadDoc = new XmlDocument();
            var payloadNs = new XmlSerializerNamespaces();
            payloadNs.Add("xsi", "http://schema.broadsoft.com/xsi");
            payloadDoc.LoadXml(SerializeManager.SerializeObject(playTreatmentReqInfo, typeof(RoutePointPlayTreatment), _encoding, true, payloadNs, null));
            request.payload = payloadDoc.DocumentElement;

            var requestDoc = new XmlDocument();
            var requestXml = new Request();
            var requestNs = new XmlSerializerNamespaces();
            requestNs.Add("xsi", "http://schema.broadsoft.com/xsi");
            requestNs.Add("cti", "http://schema.broadsoft.com/Cti");
            requestDoc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointPlayTreatmentRequest), _encoding, true, requestNs, typeof(RoutepointCallParams)));
            requestXml.payload = requestDoc.DocumentElement;

            var finished = new ManualResetEvent(false);
            var playCollectId = "";
            _requestManager.ProcessCtiRequest(requestXml, (resp, req) => PlayInfoResponseHandler(resp, routepointId, callId, finished, out playCollectId, "Treatment"));

            // Without the wait the event is never observed, but the handler still sets it and logs
            // errors whenever the response arrives.
            if (waitForResponse)
            {
                if (!finished.WaitOne(30000)) //30 second maximum wait time
                    BwLog.LogWarningMiddleLevel(string.Format("RoutePointPlayTreatmentRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), null);
            }
            return playCollectId;
        }
        #endregion

        #region OutgoingDial request/response
        /// <summary>
        /// Starts a new outgoing call from the route point. Returns the call id assigned in the
        /// response, null when the handler sees a failure, or the initial empty string if no
        /// response arrives within 30 seconds.
        /// </summary>
        public string DialOut(string routepointId, string callingLineId, string callPhoneNumber)
        {
            // The dialed number is normalized before use, and the normalized form is both sent and
            // logged.
            callPhoneNumber = Helper.GetFormattetPhoneNumber(callPhoneNumber);

            var request = new RoutePointOutgoingDialRequest();
            // RoutepointParams carries only the route point id because outgoingDialUri has no call
            // token.
            request.@params = new RoutepointParams(routepointId);
            request.method = "PUT";
            request.uri = string.Format(outgoingDialUri, _actionUrl);
            request.version = "17.sp4";

            var outgoingDial = new RoutePointOutgoingDial();
            // callingLineId is sent as routePointName. The address carries the number with
            // countryCodeSpecified false, so no country code accompanies it.
            outgoingDial.routePointName = callingLineId;
            outgoingDial.address = new Address();
            outgoingDial.address.countryCodeSpecified = false;
            outgoingDial.address.Value = callPhoneNumber;

            var payloadDoc = new XmlDocument();
            var payloadNs = new XmlSerializerNamespaces();
            payloadNs.Add("xsi", "http://schema.broadsoft.com/xsi");
            payloadDoc.LoadXml(SerializeManager.SerializeObject(outgoingDial, typeof(RoutePointOutgoingDial), _encoding, true, payloadNs, null));
            request.payload = payloadDoc.DocumentElement;

            var requestDoc = new XmlDocument();
            var requestXml = new Request();
            var requestNs = new XmlSerializerNamespaces();
            requestNs.Add("xsi", "http://schema.broadsoft.com/xsi");
            requestNs.Add("cti", "http://schema.broadsoft.com/Cti");
            requestDoc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointOutgoingDialRequest), _encoding, true, requestNs, typeof(RoutepointParams)));
            requestXml.payload = requestDoc.DocumentElement;

            var finished = new ManualResetEvent(false);
            var callId = "";
            _requestManager.ProcessCtiRequest(requestXml, (resp, req) => CallIDResponseHandler(resp, routepointId, finished, out callId, callPhoneNumber));

            if (!finished.WaitOne(30000)) //30 second maximum wait time
                BwLog.LogWarningMiddleLevel(string.Format("RoutePointOutgoingDialRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), null);

            return callId;
        }

        /// <summary>
        /// Handler for DialOut. On 200 it reads RoutePointCallStartInfo and returns its callId. As
        /// in the play handler, a 200 that deserializes to null falls through to the error logging.
        /// callPhoneNumber is used only in log text.
        /// </summary>
        private void CallIDResponseHandler(Response response, string routepointID, ManualResetEvent finished, out string callID, string callPhoneNumber)
        {
            callID = null;

            try
            {
                if (response.statusCode == 200)
                {
                    var deviceResp = (RoutePointCallStartInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(RoutePointCallStartInfo), _encoding);
                    if (deviceResp != null)
                    {
                        callID = deviceResp.callId;
                        // The early return still passes through finally, so the event is set.
                        return;
                    }
                }

                ErrorInfo errorInfo = null;
                if (response.payload != null)
                    errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                if (errorInfo != null)
                    BwLog.LogWarningMiddleLevel(string.Format("Error dialing out ({0}) for routepoint: {1}. ErrorCode: {2}. Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}", callPhoneNumber, routepointID, response.statusCode, response.reason, errorInfo.errorCode, errorInfo.summary), null);
                else
                    BwLog.LogWarningMiddleLevel(string.Format("Error dialing out ({0}) for routepoint: {1}. ErrorCode: {2}. Reason: {3}", callPhoneNumber, routepointID, response.statusCode, response.reason), null);
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel(string.Format("Error processing cti outgoing dial Response for routepoint: {0}", routepointID), ex, null);
            }
            finally
            {
                finished.Set();
            }
        }
        #endregion

        #region ReleaseCall request/response
        /// <summary>
        /// Sends the release with the empty payload and returns true only on a 200 within 30
        /// seconds. Only the cti prefix is registered for this request.
        /// </summary>
        public bool Release(string routepointId, string callId)
        {
            var request = new RoutePointReleaseCallRequest();
            request.@params = new RoutepointCallParams(routepointId, callId);
            request.method = "Delete";
            request.uri = string.Format(releaseCallUri, _actionUrl);
            request.version = "17.sp4";
            request.payload = _emptyElement;


            var requestDoc = new XmlDocument();
            var requestXml = new Request();
            var ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            requestDoc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointReleaseCallRequest), _encoding, true, ns, typeof(RoutepointCallParams)));
            requestXml.payload = requestDoc.DocumentElement;

            var finished = new ManualResetEvent(false);
            var success = false;
            // The verb string "release" is used only in SuccessResponseHandler's log messages.
            _requestManager.ProcessCtiRequest(requestXml, (resp, req) => SuccessResponseHandler(resp, routepointId, callId, finished, out success, "release"));

            if (!finished.WaitOne(30000)) //30 second maximum wait time
                BwLog.LogWarningMiddleLevel(string.Format("RoutePointReleaseCallRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), null);

            return success;
        }

        /// <summary>
        /// Flag handler shared by Release and FailCall: exactly 200 gives true, anything else logs
        /// and leaves false. method only fills the verb slot of the log text.
        /// </summary>
        private void SuccessResponseHandler(Response response, string routepointID, string callID, ManualResetEvent finished, out bool success, string method)
        {
            success = false;

            try
            {
                if (response.statusCode == 200)
                {
                    success = true;
                }
                else
                {
                    ErrorInfo errorInfo = null;
                    if (response.payload != null)
                        errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                    if (errorInfo != null)
                        BwLog.LogWarningMiddleLevel(string.Format("Error {0} call ({1}) for routepoint: {2}. ErrorCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}", method, callID, routepointID, response.statusCode, response.reason, errorInfo.errorCode, errorInfo.summary), null);
                    else
                        BwLog.LogWarningMiddleLevel(string.Format("Error {0} call out ({1}) for routepoint: {2}. ErrorCode: {3}. Reason: {4}", method, callID, routepointID, response.statusCode, response.reason), null);
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel(string.Format("Error processing cti {0} call Response for routepoint: {1}", method, routepointID), ex, null);
            }
            finally
            {
                finished.Set();
            }
        }
        #endregion

        #region FailCall request/response
        /// <summary>
        /// Same shape as Release, but sent as a PUT to the fail action; the result comes from
        /// SuccessResponseHandler with the label "fail".
        /// </summary>
        public bool FailCall(string routepointId, string callId)
        {
            var request = new RoutePointFailCallRequest();
            request.@params = new RoutepointCallParams(routepointId, callId);
            request.method = "PUT";
            request.uri = string.Format(failCallUri, _actionUrl);
            request.version = "17.sp4";
            request.payload = _emptyElement;

            var requestDoc = new XmlDocument();
            var requestXml = new Request();
            var ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            requestDoc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointFailCallRequest), _encoding, true, ns, typeof(RoutepointCallParams)));
            requestXml.payload = requestDoc.DocumentElement;

            var finished = new ManualResetEvent(false);
            var success = false;
            _requestManager.ProcessCtiRequest(requestXml, (resp, req) => SuccessResponseHandler(resp, routepointId, callId, finished, out success, "fail"));

            if (!finished.WaitOne(30000)) //30 second maximum wait time
                BwLog.LogWarningMiddleLevel(string.Format("RoutePointFailCallRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), null);

            return success;
        }
        #endregion

        #region RoutePoint Get State request/response
        /// <summary>
        /// Returns RpState.Unknown unless a 200 response arrives in time. Unknown is both the
        /// initial value and what the handler leaves on any failure, so callers cannot tell a
        /// timeout from an error by the result alone.
        /// </summary>
        public RpState GetRoutePointState(string routepointId)
        {
            var request = new GetRoutePointStateRequest();
            request.@params = new RoutepointParams(routepointId);
            request.method = "GET";
            request.uri = string.Format(getRPStateUri, _actionUrl);
            request.version = "17.sp4";
            request.payload = _emptyElement;

            var requestDoc = new XmlDocument();
            var requestXml = new Request();
            var ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            requestDoc.LoadXml(SerializeManager.SerializeObject(request, typeof(GetRoutePointStateRequest), _encoding, true, ns, typeof(RoutepointParams)));
            requestXml.payload = requestDoc.DocumentElement;

            var finished = new ManualResetEvent(false);
            var state = RpState.Unknown;
            _requestManager.ProcessCtiRequest(requestXml, (resp, req) => RPGetStateResponseHandler(resp, routepointId, finished, out state, "get"));

            if (!finished.WaitOne(30000)) //30 second maximum wait time
                BwLog.LogWarningMiddleLevel(string.Format("GetRoutePointStateRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), null);

            return state;
        }

        /// <summary>
        /// Maps the server's RoutePointState to RpState: active becomes Normal, and every other
        /// value becomes Dnd. The method argument only labels log lines.
        /// </summary>
        private void RPGetStateResponseHandler(Response response, string routepointID, ManualResetEvent finished, out RpState state, string method)
        {
            state = RpState.Unknown;

            try
            {
                if (response.statusCode == 200)
                {
                    // The payload root is deserialized directly as the RoutePointState enum rather
                    // than as a wrapper object.
                    RoutePointState deviceResp = (RoutePointState)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(RoutePointState), _encoding);
                    state = (deviceResp == RoutePointState.active) ? RpState.Normal : RpState.Dnd;
                    return;
                }

                ErrorInfo errorInfo = null;
                if (response.payload != null)
                    errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                if (errorInfo != null)
                    BwLog.LogWarningMiddleLevel(string.Format("Error {0} state for routepoint: {1}. ErrorCode: {2}. Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}", method, routepointID, response.statusCode, response.reason, errorInfo.errorCode, errorInfo.summary), null);
                else
                    BwLog.LogWarningMiddleLevel(string.Format("Error {0} state for routepoint: {1}. ErrorCode: {2}. Reason: {3}", method, routepointID, response.statusCode, response.reason), null);
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel(string.Format("Error processing cti {0} routepoint state Response for routepoint: {1}", method, routepointID), ex, null);
            }
            finally
            {
                finished.Set();
            }
        }
        #endregion

        #region RoutePoint Set State request/response
        /// <summary>
        /// Returns true only on a 200 within 30 seconds. The requested state is converted to the
        /// schema enum and serialized as the body root.
        /// </summary>
        public bool SetRoutePointState(string routepointId, RpState rpState)
        {
            var request = new ModifyRoutePointStateRequest();
            request.@params = new RoutepointParams(routepointId);
            request.method = "PUT";
            request.uri = string.Format(setRPStateUri, _actionUrl);
            request.version = "17.sp4";

            // Only Normal maps to active; any other RpState, including Unknown, maps to inactive.
            // For example, SetRoutePointState(id, RpState.Dnd) sends inactive.
            var doNotDisturb = (rpState == RpState.Normal) ? RoutePointState.active : RoutePointState.inactive;
            var payloadDoc = new XmlDocument();
            var payloadNs = new XmlSerializerNamespaces();
            payloadNs.Add("xsi", "http://schema.broadsoft.com/xsi");
            payloadDoc.LoadXml(SerializeManager.SerializeObject(doNotDisturb, typeof(RoutePointState), _encoding, true, payloadNs, null));
            request.payload = payloadDoc.DocumentElement;

            var requestDoc = new XmlDocument();
            var requestXml = new Request();
            var requestNs = new XmlSerializerNamespaces();
            requestNs.Add("xsi", "http://schema.broadsoft.com/xsi");
            requestNs.Add("cti", "http://schema.broadsoft.com/Cti");
            requestDoc.LoadXml(SerializeManager.SerializeObject(request, typeof(ModifyRoutePointStateRequest), _encoding, true, requestNs, typeof(RoutepointParams)));
            requestXml.payload = requestDoc.DocumentElement;

            var finished = new ManualResetEvent(false);
            var success = false;
            // rpState is passed to the handler only so that failure warnings can show the
            // requested state.
            _requestManager.ProcessCtiRequest(requestXml, (resp, req) => RPSetStateResponseHandler(resp, routepointId, rpState, finished, out success));

            if (!finished.WaitOne(30000)) //30 second maximum wait time
                BwLog.LogWarningMiddleLevel(string.Format("ModifyRoutePointStateRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), null);

            return success;
        }

        /// <summary>
        /// Exactly 200 gives true; otherwise a warning names the requested state and the route
        /// point, and success stays false.
        /// </summary>
        private void RPSetStateResponseHandler(Response response, string routepointID, RpState state, ManualResetEvent finished, out bool success)
        {
            success = false;

            try
            {
                if (response.statusCode == 200)
                {
                    success = true;
                }
                else
                {
                    ErrorInfo errorInfo = null;
                    if (response.payload != null)
                        errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                    if (errorInfo != null)
                        BwLog.LogWarningMiddleLevel(string.Format("Error {0} state ({1}) for routepoint: {2}. ErrorCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}", "setting", state, routepointID, response.statusCode, response.reason, errorInfo.errorCode, errorInfo.summary), null);
                    else
                        BwLog.LogWarningMiddleLevel(string.Format("Error {0} state ({1}) for routepoint: {2}. ErrorCode: {3}. Reason: {4}", "setting", state, routepointID, response.statusCode, response.reason), null);
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel(string.Format("Error processing cti {0} Response for routepoint: {1}", "set state", routepointID), ex, null);
            }
            finally
            {
                finished.Set();
            }
        }
        #endregion

        #region BounceCall request/response
        /// <summary>
        /// PUT to the bounce action with the empty payload. Returns true only when a 200 arrives
        /// within the wait.
        /// </summary>
        public bool BounceCallBackToQueue(string routepointId, string callId)
        {
            var request = new RoutePointBounceCallRequest();
            request.@params = new RoutepointCallParams(routepointId, callId);
            request.method = "PUT";
            request.uri = string.Format(bounceCallUri, _actionUrl);
            request.version = "17.sp4";
            request.payload = _emptyElement;

            var requestDoc = new XmlDocument();
            var requestXml = new Request();
            var ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            requestDoc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointBounceCallRequest), _encoding, true, ns, typeof(RoutepointCallParams)));
            requestXml.payload = requestDoc.DocumentElement;

            var finished = new ManualResetEvent(false);
            var success = false;
            _requestManager.ProcessCtiRequest(requestXml, (resp, req) => BounceCallResponseHandler(resp, routepointId, callId, finished, out success));

            if (!finished.WaitOne(30000)) //30 second maximum wait time
                BwLog.LogWarningMiddleLevel(string.Format("RoutePointBounceCallRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), null);

            return success;
        }

        /// <summary>
        /// Same flag mapping as the other success handlers, with the call and route point in the
        /// warning text.
        /// </summary>
        private void BounceCallResponseHandler(Response response, string routepointID, string callID, ManualResetEvent finished, out bool success)
        {
            success = false;

            try
            {
                if (response.statusCode == 200)
                {
                    success = true;
                }
                else
                {
                    ErrorInfo errorInfo = null;
                    if (response.payload != null)
                        errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                    if (errorInfo != null)
                        BwLog.LogWarningMiddleLevel(string.Format("Error Bouncing call ({0}) back to routepoint: {1}. ErrorCode: {2}. Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}", callID, routepointID, response.statusCode, response.reason, errorInfo.errorCode, errorInfo.summary), null);
                    else
                        BwLog.LogWarningMiddleLevel(string.Format("Error Bouncing call ({0}) back to routepoint: {1}. ErrorCode: {2}. Reason: {3}", callID, routepointID, response.statusCode, response.reason), null);
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel("Error processing cti bounce call Response for routepoint: " + routepointID, ex, null);
            }
            finally
            {
                finished.Set();
            }
        }
        #endregion

        #region DistributeCallToAgent request/response
        /// <summary>
        /// Sends the agent id in a RoutePointDistribute body. With waitForResponse false, the
        /// method returns false straight away unless the callback has already run, so a false
        /// result then does not mean the distribution failed.
        /// </summary>
        public bool DistributeCallToAgent(string routepointId, string callId, string agentId, bool waitForResponse)
        {
            var request = new RoutePointDistributeCallRequest();
            request.@params = new RoutepointCallParams(routepointId, callId);
            request.method = "PUT";
            request.uri = string.Format(distributeCallUri, _actionUrl);
            request.version = "17.sp4";

            var distribute = new RoutePointDistribute();
            distribute.agentId = agentId;

            var payloadDoc = new XmlDocument();
            var payloadNs = new XmlSerializerNamespaces();
            payloadNs.Add("xsi", "http://schema.broadsoft.com/xsi");
            payloadDoc.LoadXml(SerializeManager.SerializeObject(distribute, typeof(RoutePointDistribute), _encoding, true, payloadNs, null));
            request.payload = payloadDoc.DocumentElement;

            var requestDoc = new XmlDocument();
            var requestXml = new Request();
            var requestNs = new XmlSerializerNamespaces();
            requestNs.Add("xsi", "http://schema.broadsoft.com/xsi");
            requestNs.Add("cti", "http://schema.broadsoft.com/Cti");
            requestDoc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointDistributeCallRequest), _encoding, true, requestNs, typeof(RoutepointCallParams)));
            requestXml.payload = requestDoc.DocumentElement;

            var finished = new ManualResetEvent(false);
            var success = false;
            // agentId is passed to the handler only for its warning text.
            _requestManager.ProcessCtiRequest(requestXml, (resp, req) => DistributeCallResponseHandler(resp, routepointId, callId, agentId, finished, out success));

            if (waitForResponse)
            {
                if (!finished.WaitOne(30000)) //30 second maximum wait time
                    BwLog.LogWarningMiddleLevel(string.Format("RoutePointDistributeCallRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), null);
            }
            return success;
        }

        /// <summary>
        /// Exactly 200 gives true. Other statuses log the call, the route point and the agent;
        /// exceptions are logged and leave false. The event is set in every case, even when
        /// DistributeCallToAgent did not wait for it.
        /// </summary>
        private void DistributeCallResponseHandler(Response response, string routepointID, string callID, string agentID, ManualResetEvent finished, out bool success)
        {
            success = false;

            try
            {
                if (response.statusCode == 200)
                {
                    success = true;
                }
                else
                {
                    ErrorInfo errorInfo = null;
                    if (response.payload != null)
                        errorInfo = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                    if (errorInfo != null)
                        BwLog.LogWarningMiddleLevel(string.Format("Error Distributing call ({0}) for routepoint: {1} to agent {2}. ErrorCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}", callID, routepointID, agentID, response.statusCode, response.reason, errorInfo.errorCode, errorInfo.summary), null);
                    else
                        BwLog.LogWarningMiddleLevel(string.Format("Error Distributing call ({0}) for routepoint: {1} to agent {2}. ErrorCode: {3}. Reason: {4}", callID, routepointID, agentID, response.statusCode, response.reason), null);
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel("Error processing cti distribute call Response for routepoint: " + routepointID, ex, null);
            }
            finally
            {
                finished.Set();
            }
        }
        #endregion
    }
}
