namespace Brivevan.Cs.Mod.BroadWorks.Action.R20_0.CTI
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Xml;
    using System.Threading;
    using System.Xml.Serialization;

    using BroadWorksSchema.Release.R20_0;
    using Lib.Xml;
    using Commands;
    using Commands.RoutePoint;
    using BroadWorks.Com;
    using Event;
    using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

    /// <summary>
    /// The route point interface; actions that as a route point can perform.
    /// </summary>
    public class RoutePointInterface : IBwRoutePoint
    {
        #region Private Fields

        // Simple fields
        private readonly Encoding _encoding;    // The encoding used.
        /// <summary>
        /// Handles every CTI request this class sends. Each public method hands a request to it and
        /// blocks on the callback for up to 30 seconds.
        /// </summary>
        private readonly IBwctiRequestHandler<Request, Response> _requestManager;   // The request manager.

        // Complex fields
        private readonly XmlElement _emptyElement;      // The empty element.
        private readonly string _actionUrl;  // The action url.
        private readonly BroadWorksConnectConfig _connectConfig;    // The connect config

        // Commands
        private readonly string getCallsUri = "/{0}/v2.0/routepoint/%routepointId%/calls";
        private readonly string blindtransferUri = "/{0}/v2.0/routepoint/%routepointId%/calls/%callId%/blindtransfer?%address%";
        private readonly string playMOHUri = "/{0}/v2.0/routepoint/%routepointId%/calls/%callId%/playmusiconhold";
        private readonly string playRingbackUri = "/{0}/v2.0/routepoint/%routepointId%/calls/%callId%/playringback";
        private readonly string playSilenceUri = "/{0}/v2.0/routepoint/%routepointId%/calls/%callId%/playsilence";
        private readonly string playBusyUri = "/{0}/v2.0/routepoint/%routepointId%/calls/%callId%/playbusy";
        private readonly string playTreatmentUri = "/{0}/v2.0/routepoint/%routepointId%/calls/%callId%/playtreatment";
        private readonly string outgoingDialUri = "/{0}/v2.0/routepoint/%routepointId%/calls/new";
        /// <summary>
        /// Release has no verb segment, so this path ends in a slash after the call id. The DELETE
        /// method is what tells it apart from the other call URIs.
        /// </summary>
        private readonly string releaseCallUri = "/{0}/v2.0/routepoint/%routepointId%/calls/%callId%/";
        private readonly string failCallUri = "/{0}/v2.0/routepoint/%routepointId%/calls/%callId%/fail";
        /// <summary>
        /// The get and set state URIs are the same path and differ only by the GET and PUT method.
        /// </summary>
        private readonly string getRPStateUri = "/{0}/v2.0/routepoint/%routepointId%/profile/state";
        private readonly string setRPStateUri = "/{0}/v2.0/routepoint/%routepointId%/profile/state";
        private readonly string distributeCallUri = "/{0}/v2.0/routepoint/%routepointId%/calls/%callId%/distribute";
        private readonly string bounceCallUri = "/{0}/v2.0/routepoint/%routepointId%/calls/%callId%/bounce";

        #endregion Private Fields


        #region Internal Constructors

        /// <summary>
        /// Initializes a new instance of the RoutePointInterface class for internal use .
        /// Initializes the Route Point Interface.
        /// </summary>
        /// <param name="requestManager">The request manager.</param>
        /// <param name="connectConfig">The connect config for this Route Point Interface.</param>
        internal RoutePointInterface(IBwctiRequestHandler<Request, Response> requestManager, BroadWorksConnectConfig connectConfig)
        {
            // The connect config is read before anything else, so a null config fails here rather
            // than when a request is sent.
            _actionUrl = connectConfig.BaseXsiActionUrl;
            _encoding = connectConfig.Encoding;
            _requestManager = requestManager;
            _connectConfig = connectConfig;

            // Standard empty element used.
            EmptyPayload empty = new EmptyPayload();
            XmlDocument doc = new XmlDocument();
            // The empty payload is serialized with the configured encoding, so it matches the
            // requests it is later embedded in.
            doc.LoadXml(SerializeManager.SerializeObject(empty, typeof(EmptyPayload), _encoding, true, true, null));
            _emptyElement = doc.DocumentElement;
        }

        #endregion Internal Constructors


        #region Interface IBwRoutePoint Implementation


        /// <summary>
        /// Gets the number of calls queued on the RoutePoint with routepointId.
        /// </summary>
        /// <param name="routepointId">The routepoint identifier.</param>
        /// <returns>The call data.</returns>
        public QueueCallData GetRoutePointCalls(string routepointId)
        {
            // Create request
            GetRoutePointRequest request = new GetRoutePointRequest
                                               {
                @params = new Commands.Parameters.RoutePointIDParams(routepointId),
                method = "GET",
                uri = string.Format(getCallsUri, _actionUrl),
                version = "20.0",
                payload = _emptyElement
            };
            // The request object already holds its payload and parameters. Serializing it here
            // produces the XML body that the outer Request carries.
            XmlDocument doc = new XmlDocument();

            // Serialize the request.
            Request req = new Request();
            // Both the xsi and cti prefixes are declared so that the serialized request binds them
            // at its root.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(SerializeManager.SerializeObject(request, typeof(GetRoutePointRequest), _encoding, true, ns, typeof(Commands.Parameters.RoutePointIDParams)));
            req.payload = doc.DocumentElement;

            // Send the request and get the Response.
            ManualResetEvent finished = new ManualResetEvent(false);
            // This local is captured by the callback lambda and passed on by ref, so the handler's
            // assignment is what this method returns. If the wait times out, null is returned, and
            // a later callback writes to a variable nobody reads any more.
            QueueCallData calls = null;
            // The second callback argument is not used. The handler always sets the event in its
            // finally block, so a handler exception cannot leave this thread waiting the full
            // timeout.
            _requestManager.ProcessCtiRequest(req, (resp, r) => GetRoutePointCallsResponseHandler(resp, routepointId, finished, ref calls));

            // Wait for callback.
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Get GetRoutePointRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), _connectConfig.TenantId);
            }

            return calls;
        }

        #region Responses

        /// <summary>
        /// Handle the response from the event manager.
        /// </summary>
        /// <param name="response">The response</param>
        /// <param name="routepointID">The routepoint id of the response</param>
        /// <param name="finished">The manual reset event</param>
        /// <param name="calls">Queued calls information</param>
        private void GetRoutePointCallsResponseHandler(Response response, string routepointID, ManualResetEvent finished, ref QueueCallData calls)
        {
            // The result is reset first, so any non-200 status or exception leaves the caller with
            // null.
            calls = null;
            try
            {
                if (response.statusCode == 200)
                {
                    // Get the calls data.
                    RoutePointQueue queue = (RoutePointQueue)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(RoutePointQueue), _encoding);
                    // Stays null when the queue or its entries are missing. A 200 response with an
                    // empty queue therefore still yields a QueueCallData, but its array is null.
                    QueueCallEntry[] queuedCalls = null;
                    if (queue != null && queue.queueEntries != null)
                    {
                        // Output order and length match the server's entries one to one, and index
                        // i is filled on every pass.
                        queuedCalls = new QueueCallEntry[queue.queueEntries.Length];
                        for (int i = 0; i < queue.queueEntries.Length; i++)
                        {
                            RoutePointQueueEntry queueItem = queue.queueEntries[i];
                            PartyInformationData remoteParty = null;
                            if (queueItem.remoteParty != null)
                            {
                                string remoteName = queueItem.remoteParty.name;
                                string remotePhoneNumber = queueItem.remoteParty.address != null ? queueItem.remoteParty.address.Value : null;
                                // The country code is 0 when there is no address, or when the
                                // address exists but has no country code specified.
                                int remotePhoneNumberCountryCode = queueItem.remoteParty.address != null ? queueItem.remoteParty.address.countryCodeSpecified ? queueItem.remoteParty.address.countryCode : 0 : 0;
                                string remoteUserId = queueItem.remoteParty.userId;
                                // Screening is derived only from whether a privacy element is
                                // present, not from its value.
                                bool remoteAllowScreening = queueItem.remoteParty.privacy != null;
                                // A call type that is not specified is passed on as null, so the
                                // mapping in GetCallType decides the result for that case.
                                remoteParty = new PartyInformationData(remoteName, remotePhoneNumber, remotePhoneNumberCountryCode, remoteUserId, remoteAllowScreening, PartyInformationData.GetCallType(queueItem.remoteParty.callTypeSpecified ? queueItem.remoteParty.callType.ToString() : null));
                            }

                            PlayCollectInfo playCollectInfo = null;
                            if (queueItem.playCollectInfo != null)
                            {
                                // The play collect type enum is passed by its name string, so the
                                // server enum names must match what GetPlayCollectType expects.
                                playCollectInfo = new PlayCollectInfo(queueItem.playCollectInfo.playCollectId, PlayCollectInfo.GetPlayCollectType(queueItem.playCollectInfo.playCollectType.ToString()));
                            }

                            // Optional times become 0 when they are not specified, and removeTime
                            // is passed as it is. Bounced and outgoing are flags set by the
                            // presence of their elements. A null routePointNumber gives a null
                            // number.
                            queuedCalls[i] = new QueueCallEntry(queueItem.callId, queueItem.extTrackingId, remoteParty, queueItem.addTimeSpecified ? queueItem.addTime : 0, queueItem.removeTime, queueItem.bounced != null, queueItem.routePointName, queueItem.routePointNumber != null ? queueItem.routePointNumber.Value : null, playCollectInfo, queueItem.outgoingCall != null, queueItem.outgoingCallAnswerTimeSpecified ? queueItem.outgoingCallAnswerTime : 0, queueItem.answeringUserId, queueItem.answeringCallId, queueItem.answeringNetworkCallId);
                        }
                    }

                    // The second argument is always -1 on this path.
                    calls = new QueueCallData(queuedCalls, -1);
                }
                else
                {
                    // Get the error information.
                    ErrorInfo error = null;
                    // A non-200 response may carry no body. It is then logged with only its status
                    // and reason.
                    if (response.payload != null)
                    {
                        error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);
                    }

                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error getting Route Point Calls for routepoint {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}", routepointID, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error getting Route Point Calls for routepoint {0}. ErrorCode: {1}, Reason: {2}", routepointID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel("Error processing cti Get Route Point Calls for routepoint: " + routepointID, ex, null);
            }
            finally
            {
                // Allow Get Route Point Calls the be done.
                finished.Set();
            }
        }

        #endregion Responses
        

        /// <summary>
        /// Does a blind transfer, the result of the dial out is sent through event BlindTranferOut.
        /// </summary>
        /// <param name="routepointId">The route point id</param>
        /// <param name="callId">The call id</param>
        /// <param name="destinationPhoneNumber">The number dailed.</param>
        /// <returns>True if successful.</returns>
        public bool BlindTranfer(string routepointId, string callId, string destinationPhoneNumber)
        {
            // The number is formatted before it goes into the request parameters, so both the
            // request and the failure log use the formatted form.
            destinationPhoneNumber = Helper.GetFormattetPhoneNumber(destinationPhoneNumber);

            // Create request
            RoutePointBlindTransferRequest request = new RoutePointBlindTransferRequest
                {
                    @params = new Commands.Parameters.RoutepointCallAddressParams(routepointId, callId, destinationPhoneNumber),
                    method = "PUT",
                    uri = string.Format(blindtransferUri, _actionUrl),
                    version = "20.0",
                    payload = _emptyElement
                };
            XmlDocument doc = new XmlDocument();

            // Serialize the request.
            Request req = new Request();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointBlindTransferRequest), _encoding, true, ns, typeof(Commands.Parameters.RoutepointCallAddressParams)));
            req.payload = doc.DocumentElement;

            // Send the request and get the Response.
            ManualResetEvent finished = new ManualResetEvent(false);
            // False is the result both on timeout and on any non-200 response or exception.
            bool success = false;
            _requestManager.ProcessCtiRequest(req, (resp, r) => BlindTransferResponseHandler(resp, routepointId, callId, destinationPhoneNumber, finished, ref success));

            // Wait for callback.
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("RoutePointBlindTransferRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), _connectConfig.TenantId);
            }

            return success;
        }

        #region Responses

        /// <summary>
        /// Handle the response from the event manager.
        /// </summary>
        /// <param name="response">The response</param>
        /// <param name="routepointID">The routepoint id of the response</param>
        /// <param name="callID">The call id of the response.</param>
        /// <param name="destinationPhoneNumber">The phone number dialed.</param>
        /// <param name="finished">The manual reset event.</param>
        private void BlindTransferResponseHandler(Response response, string routepointID, string callID, string destinationPhoneNumber, ManualResetEvent finished, ref bool success)
        {
            // Reset on entry so any outcome other than a 200 reports false.
            success = false;
            try
            {
                if (response.statusCode == 200)
                {
                    success = true;
                }
                else
                {
                    // Get the error information.
                    ErrorInfo error = null;
                    if (response.payload != null)
                    {
                        error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);
                    }

                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error Blind Transfering call ({0}) for routepoint: {1} to {2}. ErrorCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}", callID, routepointID, destinationPhoneNumber, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error Blind Transfering call ({0}) for routepoint: {1} to {2}. ErrorCode: {3}. Reason: {4}", callID, routepointID, destinationPhoneNumber, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel("Error processing cti blind transfer Response for routepoint: " + routepointID, ex, _connectConfig.TenantId);
            }
            finally
            {
                // Allow Blind Transfer the be done.
                finished.Set();
            }
        }

        #endregion Responses


        /// <summary>
        /// Plays Music On Hold from broadsoft content server
        /// </summary>
        /// <param name="routepointId">The route point id</param>
        /// <param name="callId">The call id</param>
        /// <param name="durationLimitEnabled">The duration limit</param>
        /// <param name="durationLimitSeconds">The seconds of the limit if enabled</param>
        /// <param name="collectDigitMap">Collecting information</param>
        /// <param name="collectId">Collecting id</param>
        /// <returns>The play collect id</returns>
        public string PlayMusicOnHold(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, string collectDigitMap, string collectId)
        {
            // Create request
            RoutePointPlayMOHRequest request = new RoutePointPlayMOHRequest
                {
                    @params = new Commands.Parameters.RoutepointCallParams(routepointId, callId),
                    method = "PUT",
                    uri = string.Format(playMOHUri, _actionUrl),
                    version = "20.0",
            };

            // The durationSpecified flag mirrors durationLimitEnabled, so the duration is
            // serialized only when a limit is enabled.
            RoutePointPlayMusicOnHold payload = new RoutePointPlayMusicOnHold
                                                    {
                                                        durationSpecified = durationLimitEnabled
                                                    };

            if (durationLimitEnabled)
            {
                // When the limit is enabled, a null durationLimitSeconds throws here, before any
                // request is sent.
                payload.duration = durationLimitSeconds.Value;
            }

            payload.digitMap = Helper.GetCorrectDigitMap(collectDigitMap);
            // An empty collect id is sent as null, so the element is left out rather than sent
            // empty.
            payload.playCollectId = string.IsNullOrEmpty(collectId) ? null : collectId;

            XmlDocument doc = new XmlDocument();

            // Serialize the payload of the request.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            // The payload is serialized first, with only the xsi prefix declared, and its element
            // is stored on the request.
            doc.LoadXml(SerializeManager.SerializeObject(payload, typeof(RoutePointPlayMusicOnHold), _encoding, true, ns, null));
            request.payload = doc.DocumentElement;

            // Serialize the request.
            Request req = new Request();
            // This must come after request.payload has been set. The cti prefix is added to the
            // same namespace set, and reloading doc replaces its content only after the payload
            // element has been written into the request.
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointPlayMOHRequest), _encoding, true, ns, typeof(Commands.Parameters.RoutepointCallParams)));
            req.payload = doc.DocumentElement;

            // Send the request and get the Response.
            ManualResetEvent finished = new ManualResetEvent(false);
            // Starts as an empty string while the handler always sets null first. An empty string
            // returned therefore means no callback arrived in time. Null means the request failed,
            // or the server returned no id.
            string playCollectId = "";
            _requestManager.ProcessCtiRequest(req, (resp, r) => PlayInfoResponseHandler(resp, routepointId, callId, finished, ref playCollectId, "Music On Hold"));

            // Wait for callback.
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("RoutePointPlayMOHRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), _connectConfig.TenantId);
            }
            
            return playCollectId;
        }

        #region Responses

        /// <summary>
        /// Handle the response from the event manager.
        /// </summary>
        /// <param name="response">The response</param>
        /// <param name="routepointID">The routepoint id of the response</param>
        /// <param name="callID">The call id of the response.</param>
        /// <param name="finished">The manual reset event.</param>
        /// <param name="method">The method used.</param>
        private void PlayInfoResponseHandler(Response response, string routepointID, string callID, ManualResetEvent finished, ref string playCollectId, string method)
        {
            // Null is the result for every path except a 200 response that deserializes to play
            // info.
            playCollectId = null;
            try
            {
                if (response.statusCode == 200)
                {
                    // Get the call information.
                    RoutePointPlayInfo playInfo = (RoutePointPlayInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(RoutePointPlayInfo), _encoding);
                    if (playInfo != null)
                    {
                        playCollectId = playInfo.playCollectId;
                        // The early return still runs the finally block, so the waiting thread is
                        // released.
                        return;
                    }
                }

                // Get the error information.
                ErrorInfo error = null;
                if (response.payload != null)
                {
                    error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);
                }

                if (error != null)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error playing {0} on call ({1}) for routepoint: {2}. ErrorCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}", method, callID, routepointID, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                }
                else
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error playing {0} on call ({1}) for routepoint: {2}. ErrorCode: {3}. Reason: {4}", method, callID, routepointID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel(string.Format("Error processing cti play {0} Response for routepoint: {1}", method, routepointID), ex, _connectConfig.TenantId);
            }
            finally
            {
                // Allow Play the be done.
                finished.Set();
            }
        }

        #endregion Responses


        /// <summary>
        /// Plays RingBack
        /// </summary>
        /// <param name="routepointId">The route point id</param>
        /// <param name="callId">The call id</param>
        /// <param name="durationLimitEnabled">The duration limit</param>
        /// <param name="durationLimitSeconds">The seconds of the limit if enabled</param>
        /// <param name="collectDigitMap">Collecting digit map information</param>
        /// <param name="collectId">Collecting id</param>
        /// <returns>The play collect id</returns>
        public string PlayRingback(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, string collectDigitMap, string collectId)
        {
            // Create request
            RoutePointPlayRingbackRequest request = new RoutePointPlayRingbackRequest
                {
                    @params = new Commands.Parameters.RoutepointCallParams(routepointId, callId),
                    method = "PUT",
                    uri = string.Format(playRingbackUri, _actionUrl),
                    version = "20.0",
            };

            RoutePointPlayRingBack payload = new RoutePointPlayRingBack
                                                 {
                                                     durationSpecified = durationLimitEnabled
                                                 };

            if (durationLimitEnabled)
            {
                // Throws when the limit is enabled but no seconds are given.
                payload.duration = durationLimitSeconds.Value;
            }

            payload.digitMap = Helper.GetCorrectDigitMap(collectDigitMap);
            payload.playCollectId = string.IsNullOrEmpty(collectId) ? null : collectId;

            XmlDocument doc = new XmlDocument();

            // Serialize the payload of the request.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            doc.LoadXml(SerializeManager.SerializeObject(payload, typeof(RoutePointPlayRingBack), _encoding, true, ns, null));
            request.payload = doc.DocumentElement;

            // Serialize the request.
            Request req = new Request();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointPlayRingbackRequest), _encoding, true, ns, typeof(Commands.Parameters.RoutepointCallParams)));
            req.payload = doc.DocumentElement;

            // Send the request and get the Response.
            ManualResetEvent finished = new ManualResetEvent(false);
            // An empty string means timeout, and null means failure, as in PlayMusicOnHold.
            string playCollectId = "";
            _requestManager.ProcessCtiRequest(req, (resp, r) => PlayInfoResponseHandler(resp, routepointId, callId, finished, ref playCollectId, "Ringback"));

            // Wait for callback.
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("RoutePointPlayRingbackRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), _connectConfig.TenantId);
            }

            return playCollectId;
        }


        /// <summary>
        /// Plays Silence
        /// </summary>
        /// <param name="routepointId">The route point id</param>
        /// <param name="callId">The call id</param>
        /// <param name="durationLimitEnabled">The duration limit</param>
        /// <param name="durationLimitSeconds">The seconds of the limit if enabled</param>
        /// <param name="collectDigitMap">Collecting digit map information</param>
        /// <param name="collectId">Collecting id</param>
        /// <returns>The play collect id</returns>
        public string PlaySilence(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, string collectDigitMap, string collectId)
        {
            // Create request
            RoutePointPlaySilenceRequest request = new RoutePointPlaySilenceRequest
                {
                    @params = new Commands.Parameters.RoutepointCallParams(routepointId, callId),
                    method = "PUT",
                    uri = string.Format(playSilenceUri, _actionUrl),
                    version = "20.0",
                };

            RoutePointPlaySilence payload = new RoutePointPlaySilence
                                                {
                                                    durationSpecified = durationLimitEnabled
                                                };

            if (durationLimitEnabled)
            {
                // Throws when the limit is enabled but no seconds are given.
                payload.duration = durationLimitSeconds.Value;
            }

            payload.digitMap = Helper.GetCorrectDigitMap(collectDigitMap);
            payload.playCollectId = string.IsNullOrEmpty(collectId) ? null : collectId;

            XmlDocument doc = new XmlDocument();

            // Serialize the payload of the request.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            doc.LoadXml(SerializeManager.SerializeObject(payload, typeof(RoutePointPlaySilence), _encoding, true, ns, null));
            request.payload = doc.DocumentElement;

            // Serialize the request.
            Request req = new Request();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointPlaySilenceRequest), _encoding, true, ns, typeof(Commands.Parameters.RoutepointCallParams)));
            req.payload = doc.DocumentElement;

            // Send the request and get the Response.
            ManualResetEvent finished = new ManualResetEvent(false);
            // An empty string means timeout, and null means failure, as in PlayMusicOnHold.
            string playCollectId = "";
            _requestManager.ProcessCtiRequest(req, (resp, r) => PlayInfoResponseHandler(resp, routepointId, callId, finished, ref playCollectId, "Silence"));

            // Wait for callback.
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("RoutePointPlaySilenceRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), _connectConfig.TenantId);
            }

            return playCollectId;
        }


        /// <summary>
        /// Play busy
        /// </summary>
        /// <param name="routepointId">The route point id</param>
        /// <param name="callId">The call id</param>
        /// <param name="durationLimitEnabled">The duration limit</param>
        /// <param name="durationLimitSeconds">The seconds of the limit if enabled</param>
        /// <param name="useFastBusyTone">True if to use fast busy tone or notmal busy tone.</param>
        /// <param name="collectId">Collecting id</param>
        /// <returns>The play collect id</returns>
        public string PlayBusy(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, bool useFastBusyTone, string collectId)
        {
            // Create request
            RoutePointPlayBusyRequest request = new RoutePointPlayBusyRequest
                                                    {
                @params = new Commands.Parameters.RoutepointCallParams(routepointId, callId),
                method = "PUT",
                uri = string.Format(playBusyUri, _actionUrl),
                version = "20.0",
            };

            RoutePointPlayBusy payload = new RoutePointPlayBusy
                                             {
                                                 durationSpecified = durationLimitEnabled
                                             };

            if (durationLimitEnabled)
            {
                // Throws when the limit is enabled but no seconds are given.
                payload.duration = durationLimitSeconds.Value;
            }

            // Busy plays take no digit map. Only the tone pattern and the optional collect id are
            // sent.
            payload.busyPattern = useFastBusyTone ? BusyPattern.FastBusy : BusyPattern.NormalBusy;
            payload.playCollectId = string.IsNullOrEmpty(collectId) ? null : collectId;

            XmlDocument doc = new XmlDocument();

            // Serialize the payload of the request.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            doc.LoadXml(SerializeManager.SerializeObject(payload, typeof(RoutePointPlayBusy), _encoding, true, ns, null));
            request.payload = doc.DocumentElement;

            // Serialize the request.
            Request req = new Request();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointPlayBusyRequest), _encoding, true, ns, typeof(Commands.Parameters.RoutepointCallParams)));
            req.payload = doc.DocumentElement;

            // Send the request and get the Response.
            ManualResetEvent finished = new ManualResetEvent(false);
            // An empty string means timeout, and null means failure, as in PlayMusicOnHold.
            string playCollectId = "";
            _requestManager.ProcessCtiRequest(req, (resp, r) => PlayInfoResponseHandler(resp, routepointId, callId, finished, ref playCollectId, "Busy"));

            // Wait for callback.
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("RoutePointPlayBusyRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), _connectConfig.TenantId);
            }

            return playCollectId;
        }


        /// <summary>
        /// Plays treatment audio for a call.
        /// </summary>
        /// <param name="routepointId">The route point id</param>
        /// <param name="callId">The call id</param>
        /// <param name="numberOfRepeatPlayTreatment">The quantity of times to repeat.</param>
        /// <param name="collectDigitMap">Collecting digit map information</param>
        /// <param name="audioUrlList">List of treatment audio urls.</param>
        /// <param name="waitForResponse">Wait for response before returning the value.</param>
        /// <returns>The play collect id</returns>
        public string PlayTreatment(string routepointId, string callId, int numberOfRepeatPlayTreatment, string collectDigitMap, string[] audioUrlList, bool waitForResponse)
        {
            // Create request
            RoutePointPlayTreatmentRequest request = new RoutePointPlayTreatmentRequest
                {
                    @params = new Commands.Parameters.RoutepointCallParams(routepointId, callId), 
                    method = "PUT", 
                    uri = string.Format(playTreatmentUri, _actionUrl), 
                    version = "20.0",
            };

            // The count is always sent. The argument counts repeats, so the total number of plays
            // is repeats plus one. For example, 2 repeats gives 3 plays, and 0 or any negative
            // value gives a single play.
            RoutePointPlayTreatment payload = new RoutePointPlayTreatment
                                                  {
                                                      numberOfPlaySpecified = true,
                                                      numberOfPlay = numberOfRepeatPlayTreatment <= 0 ? 1 : numberOfRepeatPlayTreatment + 1,
                                                      digitMap = Helper.GetCorrectDigitMap(collectDigitMap),
                                                      audioUrlList = audioUrlList
                                                  };
            
            XmlDocument doc = new XmlDocument();

            // Serialize the payload of the request.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            doc.LoadXml(SerializeManager.SerializeObject(payload, typeof(RoutePointPlayTreatment), _encoding, true, ns, null));
            request.payload = doc.DocumentElement;

            // Serialize the request.
            Request req = new Request();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointPlayTreatmentRequest), _encoding, true, ns, typeof(Commands.Parameters.RoutepointCallParams)));
            req.payload = doc.DocumentElement;

            // Send the request and get the Response.
            ManualResetEvent finished = new ManualResetEvent(false);
            // When waitForResponse is false, this always returns the initial empty string. The
            // handler still runs later, but its result is not seen.
            string playCollectId = "";
            _requestManager.ProcessCtiRequest(req, (resp, r) => PlayInfoResponseHandler(resp, routepointId, callId, finished, ref playCollectId, "Treatment"));

            // Wait for callback.
            if (waitForResponse && !finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("RoutePointPlayTreatmentRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), _connectConfig.TenantId);
            }

            return playCollectId;
        }


        /// <summary>
        /// Creates an new Call out through the speciified routpoint. Diaol out is through event DialOutAnswered.
        /// </summary>
        /// <param name="routepointId">The route point id</param>
        /// <param name="callingLineId">The calling line id</param>
        /// <param name="callPhoneNumber">The phone number of the party to be dialed.</param>
        /// <returns>The caller Id</returns>
        public string DialOut(string routepointId, string callingLineId, string callPhoneNumber)
        {
            // The formatted number is used both in the dial payload and in the handler's log text.
            callPhoneNumber = Helper.GetFormattetPhoneNumber(callPhoneNumber);

            // Create request
            RoutePointOutgoingDialRequest request = new RoutePointOutgoingDialRequest
                                                        {
                @params = new Commands.Parameters.RoutepointParams(routepointId),
                method = "PUT",
                uri = string.Format(outgoingDialUri, _actionUrl),
                version = "20.0",
            };

            RoutePointOutgoingDial payload = new RoutePointOutgoingDial
                                                 {
                                                     routePointName = callingLineId,
                                                     address = new Address
                                                                   {
                                                                       countryCodeSpecified = false,
                                                                       Value = callPhoneNumber
                                                                   }
                                                 };

            XmlDocument doc = new XmlDocument();

            // Serialize the payload of the request.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            doc.LoadXml(SerializeManager.SerializeObject(payload, typeof(RoutePointOutgoingDial), _encoding, true, ns, null));
            request.payload = doc.DocumentElement;

            // Serialize the request.
            Request req = new Request();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointOutgoingDialRequest), _encoding, true, ns, typeof(Commands.Parameters.RoutepointParams)));
            req.payload = doc.DocumentElement;

            // Send the request and get the Response.
            ManualResetEvent finished = new ManualResetEvent(false);
            // An empty string means no callback arrived in time. Null means the dial failed or
            // returned no call start info.
            string callId = "";
            _requestManager.ProcessCtiRequest(req, (resp, r) => CallIDResponseHandler(resp, routepointId, finished, ref callId, callPhoneNumber));

            // Wait for callback.
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("RoutePointOutgoingDialRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), _connectConfig.TenantId);
            }

            return callId;
        }

        #region Responses

        /// <summary>
        /// Handle the response from the event manager.
        /// </summary>
        /// <param name="response">The response</param>
        /// <param name="routepointID">The routepoint id of the response</param>
        /// <param name="callPhoneNumber">The phone number.</param>
        /// <param name="finished">The manual reset event.</param>
        /// <param name="callID">The call id.</param>
        private void CallIDResponseHandler(Response response, string routepointID, ManualResetEvent finished, ref string callID, string callPhoneNumber)
        {
            // Null unless a 200 response carries call start info.
            callID = null;
            try
            {
                if (response.statusCode == 200)
                {
                    // Get the call information.
                    RoutePointCallStartInfo callStart = (RoutePointCallStartInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(RoutePointCallStartInfo), _encoding);
                    if (callStart != null)
                    {
                        callID = callStart.callId;
                        // The finally block still releases the waiting DialOut call.
                        return;
                    }
                }

                // Get the error information.
                ErrorInfo error = null;
                if (response.payload != null)
                {
                    error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);
                }

                if (error != null)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error dialing out ({0}) for routepoint: {1}. ErrorCode: {2}. Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}", callPhoneNumber, routepointID, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                }
                else
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error dialing out ({0}) for routepoint: {1}. ErrorCode: {2}. Reason: {3}", callPhoneNumber, routepointID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel(string.Format("Error processing cti outgoing dial Response for routepoint: {0}", routepointID), ex, _connectConfig.TenantId);
            }
            finally
            {
                // Allow Dial Out the be done.
                finished.Set();
            }
        }

        #endregion Responses

        
        /// <summary>
        /// Releases a call on the route point.
        /// </summary>
        /// <param name="routepointId">The route point id</param>
        /// <param name="callId">The call id</param>
        /// <returns>True if completed.</returns>
        public bool Release(string routepointId, string callId)
        {
            // Create request
            RoutePointReleaseCallRequest request = new RoutePointReleaseCallRequest
                                                       {
                @params = new Commands.Parameters.RoutepointCallParams(routepointId, callId),
                method = "Delete",
                uri = string.Format(releaseCallUri, _actionUrl),
                version = "20.0",
                payload = _emptyElement
            };

            Request req = new Request();
            XmlDocument doc = new XmlDocument();

            // Serialize the request.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Only the cti prefix is declared here, because the empty payload needs no xsi
            // binding.
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointReleaseCallRequest), _encoding, true, ns, typeof(Commands.Parameters.RoutepointCallParams)));
            req.payload = doc.DocumentElement;

            // Send the request and get the Response.
            ManualResetEvent finished = new ManualResetEvent(false);
            bool success = false;
            _requestManager.ProcessCtiRequest(req, (resp, r) => SuccessResponseHandler(resp, routepointId, callId, finished, ref success, "release"));

            // Wait for callback.
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("RoutePointReleaseCallRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), _connectConfig.TenantId);
            }

            return success;
        }


        #region Responses

        /// <summary>
        /// Handle the response from the event manager.
        /// </summary>
        /// <param name="response">The response</param>
        /// <param name="routepointID">The routepoint id of the response</param>
        /// <param name="callID">The call id of the response.</param>
        /// <param name="finished">The manual reset event.</param>
        /// <param name="method">The method used.</param>
        private void SuccessResponseHandler(Response response, string routepointID, string callID, ManualResetEvent finished, ref bool success, string method)
        {
            // Shared by Release and FailCall. The method argument only changes the wording of the
            // log messages.
            success = false;
            try
            {
                if (response.statusCode == 200)
                {
                    success = true;
                }
                else
                {
                    // Get the error information.
                    ErrorInfo error = null;
                    if (response.payload != null)
                    {
                        error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);
                    }

                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error {0} call ({1}) for routepoint: {2}. ErrorCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}", method, callID, routepointID, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error {0} call out ({1}) for routepoint: {2}. ErrorCode: {3}. Reason: {4}", method, callID, routepointID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel(string.Format("Error processing cti {0} call Response for routepoint: {1}", method, routepointID), ex, _connectConfig.TenantId);
            }
            finally
            {
                // Allow the call action the be done.
                finished.Set();
            }
        }

        #endregion Responses

        
        /// <summary>
        /// Fails the call on the route point.
        /// </summary>
        /// <param name="routepointId">The route point id</param>
        /// <param name="callId">The call id</param>
        /// <returns>True if completed.</returns>
        public bool FailCall(string routepointId, string callId)
        {
            // Create request
            RoutePointFailCallRequest request = new RoutePointFailCallRequest
                                                    {
                @params = new Commands.Parameters.RoutepointCallParams(routepointId, callId),
                method = "PUT",
                uri = string.Format(failCallUri, _actionUrl),
                version = "20.0",
                payload = _emptyElement
            };
            Request req = new Request();
            XmlDocument doc = new XmlDocument();

            // Serialize the request.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointFailCallRequest), _encoding, true, ns, typeof(Commands.Parameters.RoutepointCallParams)));
            req.payload = doc.DocumentElement;

            // Send the request and get the Response.
            ManualResetEvent finished = new ManualResetEvent(false);
            bool success = false;
            _requestManager.ProcessCtiRequest(req, (resp, r) => SuccessResponseHandler(resp, routepointId, callId, finished, ref success, "fail"));

            // Wait for callback.
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("RoutePointFailCallRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), _connectConfig.TenantId);
            }

            return success;
        }


        /// <summary>
        /// Gets the route points state.
        /// </summary>
        /// <param name="routepointId">The route point id</param>
        /// <returns>The state of the Route Point.</returns>
        public RpState GetRoutePointState(string routepointId)
        {
            // Create request
            GetRoutePointStateRequest request = new GetRoutePointStateRequest
                                                    {
                @params = new Commands.Parameters.RoutepointParams(routepointId),
                method = "GET",
                uri = string.Format(getRPStateUri, _actionUrl),
                version = "20.0",
                payload = _emptyElement
            };

            Request req = new Request();
            XmlDocument doc = new XmlDocument();

            // Serialize the request.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(SerializeManager.SerializeObject(request, typeof(GetRoutePointStateRequest), _encoding, true, ns, typeof(Commands.Parameters.RoutepointParams)));
            req.payload = doc.DocumentElement;

            // Send the request and get the Response.
            ManualResetEvent finished = new ManualResetEvent(false);
            // Unknown is returned on timeout, on a non-200 response or on an exception. A
            // successful read never returns Unknown.
            RpState state = RpState.Unknown;
            _requestManager.ProcessCtiRequest(req, (resp, r) => RPGetStateResponseHandler(resp, routepointId, finished, ref state, "get"));

            // Wait for callback.
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("GetRoutePointStateRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), _connectConfig.TenantId);
            }

            return state;
        }

        #region Responses

        /// <summary>
        /// Handle the response from the event manager.
        /// </summary>
        /// <param name="response">The response</param>
        /// <param name="routepointID">The routepoint id of the response</param>
        /// <param name="finished">The manual reset event</param>
        /// <param name="state">The state of the route point.</param>
        /// <param name="method">The method</param>
        private void RPGetStateResponseHandler(Response response, string routepointID, ManualResetEvent finished, ref RpState state, string method)
        {
            state = RpState.Unknown;
            try
            {
                if (response.statusCode == 200)
                {
                    // Get the route point state.
                    RoutePointState rpState = (RoutePointState)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(RoutePointState), _encoding);
                    // Any server state other than Normal is reported as Blocked.
                    state = rpState == RoutePointState.Normal ? RpState.Normal : RpState.Blocked;
                }
                else
                {
                    // Get the error information.
                    ErrorInfo error = null;
                    if (response.payload != null)
                    {
                        error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);
                    }

                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error {0} state for routepoint: {1}. ErrorCode: {2}. Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}", method, routepointID, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error {0} state for routepoint: {1}. ErrorCode: {2}. Reason: {3}", method, routepointID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel(string.Format("Error processing cti {0} routepoint state Response for routepoint: {1}", method, routepointID), ex, _connectConfig.TenantId);
            }
            finally
            {
                // Allow Get State the be done.
                finished.Set();
            }
        }

        #endregion Responses


        /// <summary>
        /// Sets the route points state.
        /// </summary>
        /// <param name="routepointId">The route point id</param>
        /// <param name="rpState">The state to set for the route point.</param>
        /// <returns>True if completed.</returns>
        public bool SetRoutePointState(string routepointId, RpState rpState)
        {
            // Create request
            ModifyRoutePointStateRequest request = new ModifyRoutePointStateRequest
                                                       {
                @params = new Commands.Parameters.RoutepointParams(routepointId),
                method = "PUT",
                uri = string.Format(setRPStateUri, _actionUrl),
                version = "20.0",
            };

            // Any requested state other than Normal, including Unknown, is sent as Blocked.
            RoutePointState payload = (rpState == RpState.Normal ? RoutePointState.Normal : RoutePointState.Blocked);

            XmlDocument doc = new XmlDocument();

            // Serialize the payload of the request.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            // The bare enum value is serialized as the whole payload.
            doc.LoadXml(SerializeManager.SerializeObject(payload, typeof(RoutePointState), _encoding, true, ns, null));
            request.payload = doc.DocumentElement;

            // Serialize the request.
            Request req = new Request();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(SerializeManager.SerializeObject(request, typeof(ModifyRoutePointStateRequest), _encoding, true, ns, typeof(Commands.Parameters.RoutepointParams)));
            req.payload = doc.DocumentElement;

            // Send the request and get the Response.
            ManualResetEvent finished = new ManualResetEvent(false);
            bool success = false;
            _requestManager.ProcessCtiRequest(req, (resp, r) => RPSetStateResponseHandler(resp, routepointId, rpState, finished, ref success));

            // Wait for callback.
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("ModifyRoutePointStateRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), _connectConfig.TenantId);
            }

            return success;
        }

        #region Responses

        /// <summary>
        /// Handle the response from the event manager.
        /// </summary>
        /// <param name="response">The response</param>
        /// <param name="routepointID">The routepoint id of the response</param>
        /// <param name="state">The state to set</param>
        /// <param name="finished">The manual reset event</param>
        private void RPSetStateResponseHandler(Response response, string routepointID, RpState state, ManualResetEvent finished, ref bool success)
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
                    // Get the error information.
                    ErrorInfo error = null;
                    if (response.payload != null)
                    {
                        error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);
                    }

                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error {0} state ({1}) for routepoint: {2}. ErrorCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}", "setting", state.ToString(), routepointID, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error {0} state ({1}) for routepoint: {2}. ErrorCode: {3}. Reason: {4}", "setting", state.ToString(), routepointID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel(string.Format("Error processing cti {0} Response for routepoint: {1}", "set state", routepointID), ex, _connectConfig.TenantId);
            }
            finally
            {
                // Allow Set State the be done.
                finished.Set();
            }
        }

        #endregion Responses


        /// <summary>
        /// Distribute call to an agent, if agent is in the same group..
        /// </summary>
        /// <param name="routepointId">The route point id</param>
        /// <param name="callId">The call id</param>
        /// <param name="agentId">The agent id</param>
        /// <param name="waitForResponse">Wait for response before returning the value.</param>
        /// <returns>True if successfull, false if not.</returns>
        public bool DistributeCallToAgent(string routepointId, string callId, string agentId, bool waitForResponse)
        {
            // Create request
            RoutePointDistributeCallRequest request = new RoutePointDistributeCallRequest
                                                          {
                @params = new Commands.Parameters.RoutepointCallParams(routepointId, callId),
                method = "PUT",
                uri = string.Format(distributeCallUri, _actionUrl),
                version = "20.0",
            };

            RoutePointDistribute payload = new RoutePointDistribute
                                               {
                                                   agentId = agentId
                                               };

            XmlDocument doc = new XmlDocument();

            // Serialize the payload of the request.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            doc.LoadXml(SerializeManager.SerializeObject(payload, typeof(RoutePointDistribute), _encoding, true, ns, null));
            request.payload = doc.DocumentElement;

            // Serialize the request.
            Request req = new Request();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointDistributeCallRequest), _encoding, true, ns, typeof(Commands.Parameters.RoutepointCallParams)));
            req.payload = doc.DocumentElement;

            // Send the request and get the Response.
            ManualResetEvent finished = new ManualResetEvent(false);
            // When waitForResponse is false, this always returns false at once, whatever the
            // server later answers.
            bool success = false;
            _requestManager.ProcessCtiRequest(req, (resp, r) => DistributeCallResponseHandler(resp, routepointId, callId, agentId, finished, ref success));

            // Wait for callback.
            if (waitForResponse && !finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("RoutePointDistributeCallRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), _connectConfig.TenantId);
            }

            return success;
        }

        #region Responses

        /// <summary>
        /// Handle the response from the event manager.
        /// </summary>
        /// <param name="response">The response</param>
        /// <param name="routepointID">The routepoint id of the response</param>
        /// <param name="callID">The call id of the response.</param>
        /// <param name="agentID">The agent id of the agent the call is distrebuted to.</param>
        /// <param name="finished">The manual reset event.</param>
        private void DistributeCallResponseHandler(Response response, string routepointID, string callID, string agentID, ManualResetEvent finished, ref bool success)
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
                    // Get the error information.
                    ErrorInfo error = null;
                    if (response.payload != null)
                    {
                        error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);
                    }

                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error Distributing call ({0}) for routepoint: {1} to agent {2}. ErrorCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}", callID, routepointID, agentID, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error Distributing call ({0}) for routepoint: {1} to agent {2}. ErrorCode: {3}. Reason: {4}", callID, routepointID, agentID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel("Error processing cti distribute call Response for routepoint: " + routepointID, ex, _connectConfig.TenantId);
            }
            finally
            {
                // Allow Distribute Call the be done.
                finished.Set();
            }
        }

        #endregion Responses


        /// <summary>
        /// Bounce a call back toi the queue.
        /// </summary>
        /// <param name="routepointId">The route point id</param>
        /// <param name="callId">The call id</param>
        /// <returns>True if successfull, false otherwise.</returns>
        public bool BounceCallBackToQueue(string routepointId, string callId)
        {
            // Create request
            RoutePointBounceCallRequest request = new RoutePointBounceCallRequest
                                                      {
                @params = new Commands.Parameters.RoutepointCallParams(routepointId, callId),
                method = "PUT",
                uri = string.Format(bounceCallUri, _actionUrl),
                version = "20.0",
                payload = _emptyElement
            };
            Request req = new Request();
            XmlDocument doc = new XmlDocument();

            // Serialize the request.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Unlike Release and FailCall, this request declares both prefixes even though its
            // payload is the shared empty element.
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(SerializeManager.SerializeObject(request, typeof(RoutePointBounceCallRequest), _encoding, true, ns, typeof(Commands.Parameters.RoutepointCallParams)));
            req.payload = doc.DocumentElement;

            // Send the request and get the Response.
            ManualResetEvent finished = new ManualResetEvent(false);
            // False on timeout and on any non-200 response or exception.
            bool success = false;
            _requestManager.ProcessCtiRequest(req, (resp, r) => BounceCallResponseHandler(resp, routepointId, callId, finished, ref success));

            // Wait for callback.
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("RoutePointBounceCallRequest for routepoint {0}, did not return Response within 30 seconds. Ignoring any future Response.", routepointId), _connectConfig.TenantId);
            }

            return success;
        }

        #region Responses

        /// <summary>
        /// Handle the response from the event manager.
        /// </summary>
        /// <param name="response">The response</param>
        /// <param name="routepointID">The routepoint id of the response</param>
        /// <param name="callID">The call id of the response.</param>
        /// <param name="finished">The manual reset event.</param>
        private void BounceCallResponseHandler(Response response, string routepointID, string callID, ManualResetEvent finished, ref bool success)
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
                    // Get the error information.
                    ErrorInfo error = null;
                    if (response.payload != null)
                    {
                        error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);
                    }

                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error Bouncing call ({0}) back to routepoint: {1}. ErrorCode: {2}. Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}", callID, routepointID, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error Bouncing call ({0}) back to routepoint: {1}. ErrorCode: {2}. Reason: {3}", callID, routepointID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel("Error processing cti bounce call Response for routepoint: " + routepointID, ex, _connectConfig.TenantId);
            }
            finally
            {
                // Allow Bounce Call the be done.
                finished.Set();
            }
        }

        #endregion Responses


        #endregion Interface IBwRoutePoint Implementation
    }
}
