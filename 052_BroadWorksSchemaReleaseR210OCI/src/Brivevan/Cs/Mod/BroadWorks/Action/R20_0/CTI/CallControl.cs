/*
 * Sends call-control commands for a user over the BroadWorks CTI channel and turns each reply into
 * a boolean, a call id or call data. Each public operation fills a schema request object with an
 * HTTP verb, a URI template whose "{0}" is replaced by the configured action URL, version "20.0",
 * a parameters object and a shared empty payload. It serializes that object with the "cti" prefix,
 * reloads it as an XmlDocument, and wraps the root element in an outer Request passed to the
 * request handler with a callback. The callback runs a matching private response handler, which
 * writes the outcome into a local captured by the calling method, logs failures and sets a
 * ManualResetEvent in its finally block. The caller waits on that event for at most 30 seconds,
 * logs a timeout, and returns whatever the captured local then holds. Phone-number arguments for
 * dialing and for blind, mute and voicemail transfers are first put into tel: or sip: form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Event;
using Brivevan.Cs.Mod.BroadWorks.Data;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R20_0.CTI
{
    using BroadWorksSchema.Release.R20_0;
    using BroadWorksSchema = BroadWorksSchema.Release.R20_0;

    /// <summary>
    /// Implements IBwCallControl3 with the release 20.0 schema types. Each public member blocks its
    /// caller until its response handler signals or 30 seconds pass. All fields are readonly and
    /// set only in the constructor, and each call keeps its event and result in its own locals, so
    /// concurrent calls do not see each other's results.
    /// </summary>
    public class CallControl : IBwCallControl3
    {
        /// <summary>
        /// Used in every SerializeManager call in the class, both when building request XML and
        /// when deserializing response payloads, so requests and replies are read and written with
        /// the same encoding from the connection config.
        /// </summary>
        private readonly Encoding _encoding;
        /// <summary>
        /// Sends each wrapped Request and later invokes the supplied callback with the Response and
        /// the Request; every callback in this class ignores the Request argument and uses only the
        /// Response.
        /// </summary>
        private readonly IBwctiRequestHandler<BroadWorksSchema.Request, BroadWorksSchema.Response> _requestManager;
        /// <summary>
        /// Root element of a serialized EmptyPayload, built once in the constructor and then
        /// assigned as the payload of every request object this class creates, since none of these
        /// operations sends a body of its own.
        /// </summary>
        private readonly System.Xml.XmlElement _emptyElement;
        /// <summary>
        /// Copied from BaseXsiActionUrl at construction; fills the "{0}" segment of every URI
        /// template below through string.Format.
        /// </summary>
        private readonly string _actionUrl;
        /// <summary>
        /// Kept mainly for its TenantId, which most warning and exception log calls pass along so
        /// entries can be attributed to the right tenant.
        /// </summary>
        private readonly BroadWorksConnectConfig _connectConfig;

        /// <summary>
        /// Reads the action URL and encoding straight from connectConfig, so the config must be
        /// non-null. Then it builds _emptyElement once, so later requests reuse it without
        /// serializing again.
        /// </summary>
        internal CallControl(IBwctiRequestHandler<BroadWorksSchema.Request, BroadWorksSchema.Response> requestManager, BroadWorksConnectConfig connectConfig)
        {
            _actionUrl = connectConfig.BaseXsiActionUrl;
            _encoding = connectConfig.Encoding;
            _requestManager = requestManager;
            _connectConfig = connectConfig;
            // Serializing EmptyPayload and loading the text into an XmlDocument yields an
            // XmlElement, the form the request types accept for payload; DocumentElement is that
            // root element.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(SerializeManager.SerializeObject(new EmptyPayload(), typeof(EmptyPayload), _encoding, true, true, null));
            _emptyElement = doc.DocumentElement;
        }

        /// <summary>
        /// Normalises a number or address into URI form before it goes into request parameters.
        /// Traced examples: "+4512345678" becomes "tel:%2b4512345678"; "tel:+4512345678" becomes
        /// "tel:%2b4512345678" with no second prefix; "1234@host" becomes "sip:1234@host".
        /// </summary>
        private string GetFormattetPhoneNumber(string inPhone)
        {
            // Null and empty input come back unchanged, so an optional argument such as an
            // alternate voicemail address stays null or empty instead of turning into a bare
            // "tel:".
            if (string.IsNullOrEmpty(inPhone))
                return inPhone;

            //Plus needs to be encoded!
            inPhone = inPhone.Replace("+", "%2b");
            // The plus replacement has already run, so a "+" is encoded even in input that carries
            // a scheme. The "tel:" test ignores case, while the "sip:" test uses the default
            // StartsWith, which is case-sensitive.
            if (inPhone.StartsWith("tel:", StringComparison.OrdinalIgnoreCase) || inPhone.StartsWith("sip:"))
                return inPhone;

            // A '@' anywhere marks the value as a SIP address and gets the "sip:" prefix; every
            // other value is treated as a telephone number and gets "tel:".
            return inPhone.Contains('@') ? "sip:" + inPhone : "tel:" + inPhone;
        }

        #region RetrieveCallOnOtherDevice

        /// <summary>
        /// These four recording templates have their "{0}" segment filled with the action URL by
        /// string.Format, like the templates below.
        /// </summary>
        private const string callRecordUrlTemplate = "/{0}/v2.0/user/%subscriberid%/calls/%callid%/Record";
        /// <summary>
        /// The pause, resume and stop templates share the record template's subscriber and call
        /// tokens; only the final path segment differs, and each is used by the recording method of
        /// the same name.
        /// </summary>
        private const string callPauseRecordUrlTemplate = "/{0}/v2.0/user/%subscriberid%/calls/%callid%/PauseRecording";
        private const string resumePauseRecordUrlTemplate = "/{0}/v2.0/user/%subscriberid%/calls/%callid%/ResumeRecording";
        private const string stopPauseRecordUrlTemplate = "/{0}/v2.0/user/%subscriberid%/calls/%callid%/StopRecording";
        /// <summary>
        /// Used by RetrieveCallOnOtherDevice. string.Format only replaces brace segments, so the
        /// "%...%" tokens and the "&amp;amp;" text pass through unchanged into the uri string.
        /// </summary>
        private readonly string retrieveCallUri = "/{0}/v2.0/user/%subscriberid%/calls/CallRetrieve?%location%&amp;%locationAddress%";
        /// <summary>
        /// Listing template used by GetCalls; it has only the subscriber token because it returns
        /// every call of the user.
        /// </summary>
        private readonly string retrieveCallIdInfoListUri = "/{0}/v2.0/user/%subscriberid%/calls";
        /// <summary>
        /// The listing path plus a call id token; GetCallDetails uses it to fetch a single call.
        /// </summary>
        private readonly string retrieveCallDetailsUri = "/{0}/v2.0/user/%subscriberid%/calls/%callid%";
        /// <summary>
        /// Dial template; the destination address token sits in the query string rather than the
        /// path.
        /// </summary>
        private readonly string dialUri = "/{0}/v2.0/user/%subscriberid%/calls/new?%address%";
        /// <summary>
        /// Talk and Hold share this call path and differ only in the last segment; both get
        /// SubscriberIDCallIdParams.
        /// </summary>
        private readonly string talkUri = "/{0}/v2.0/user/%subscriberid%/calls/%callid%/talk";
        private readonly string holdUri = "/{0}/v2.0/user/%subscriberid%/calls/%callid%/hold";
        /// <summary>
        /// Release template; the decline token sits in the query string and carries the
        /// immediatelyDecline flag through ReleaseParams.
        /// </summary>
        private readonly string releaseUri = "/{0}/v2.0/user/%subscriberid%/calls/%callid%?%decline%";
        /// <summary>
        /// Blind transfer and voicemail transfer both put the destination address token in the
        /// query string, and both requests are given BlindTransferParams.
        /// </summary>
        private readonly string blindTransferUri = "/{0}/v2.0/user/%subscriberid%/calls/%callid%/blindtransfer?%address%";
        private readonly string transferToVoiceMailUri = "/{0}/v2.0/user/%subscriberid%/calls/%callid%/vmtransfer?%address%";
        /// <summary>
        /// The only template with two call-id tokens: the call being transferred and the call it is
        /// joined to.
        /// </summary>
        private readonly string consultTransferUri = "/{0}/v2.0/user/%subscriberid%/calls/%callid1%/ConsultTransfer/%callid2%";
        /// <summary>
        /// The DTMF digits travel in the query string token.
        /// </summary>
        private readonly string transmitDTMFUri = "/{0}/v2.0/user/%subscriberid%/calls/%callid%/TransmitDtmf?%PlayDTMF%";
        /// <summary>
        /// Directed call pickup has no call-id token, because the call is identified through the
        /// ringing address.
        /// </summary>
        private readonly string directedCallPickupUri = "/{0}/v2.0/user/%subscriberid%/calls/DirectedCallPickup?%address%&amp;%location%&amp;%locationAddress%";
        /// <summary>
        /// Mute transfer template; its requests also use BlindTransferParams with the formatted
        /// destination.
        /// </summary>
        private readonly string muteTransferUri = "/{0}/v2.0/user/%subscriberid%/calls/%callid%/MuteTransfer?%address%";
        /// <summary>
        /// The client session info text travels in the query string token.
        /// </summary>
        private readonly string clientSessionInfoUri = "/{0}/v2.0/user/%subscriberid%/calls/%callid%/ClientSessionInfo?%info%";

        /// <summary>
        /// Pickup af et opkald på en anden enhed.
        /// Se https://xchange.broadsoft.com/node/195639
        /// </summary>
        /// <param name="userID">
        /// The userID.
        /// </param>
        public void RetrieveCallOnOtherDevice(string userID)
        {
            // The retrieve always targets the Primary location. Its enum name, "Primary", from
            // ToString, is what goes into the parameters.
            ClickToDialLocationEnum defaultLocation = BroadWorksSchema.ClickToDialLocationEnum.Primary;
            
            // Like every request here, the object mirrors an HTTP call with a verb, a URI, a
            // schema version, parameters and a body. A retrieve has no body, so the shared empty
            // element fills payload.
            RetrieveRequest retrieveRequest = new RetrieveRequest();
            retrieveRequest.method = "GET";
            retrieveRequest.uri = string.Format(retrieveCallUri, _actionUrl);
            retrieveRequest.version = "20.0";
            // The third RetrieveParams argument is null, so no location address accompanies the
            // Primary location.
            retrieveRequest.@params = new Parameters.RetrieveParams(userID, defaultLocation.ToString(), null);
            retrieveRequest.payload = _emptyElement;
            BroadWorksSchema.Request request = new BroadWorksSchema.Request();
            XmlDocument retrieveCallDoc = new XmlDocument();
            // Binding "cti" to the CTI schema namespace gives the serialized request that fixed
            // prefix. The same two lines are repeated in every operation below.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");


            // The last argument names the concrete parameters type carried in @params. The XML
            // text is loaded back into a document so its root element can become the outer
            // Request's payload.
            retrieveCallDoc.LoadXml(SerializeManager.SerializeObject(retrieveRequest, typeof(RetrieveRequest), _encoding, true, ns, typeof(Parameters.RetrieveParams)));
            request.payload = retrieveCallDoc.DocumentElement;
            // Starts unsignalled. Only the response handler sets it, in its finally block, so the
            // wait below ends as soon as any reply has been processed, successful or not.
            var finished = new ManualResetEvent(false);

            CallStartInfo csi = new CallStartInfo();
            // The lambda passes the captured local as the handler's out argument, so the handler's
            // write lands in that local. The handler assigns it inside its try block, before its
            // finally block sets the event.
            _requestManager.ProcessCtiRequest(request,
                (BroadWorksSchema.Response resp, BroadWorksSchema.Request req) =>
                RetrieveCallOnOtherDeviceResponseHandler(resp, userID, finished, out csi));
            // Wait for BW response for maximum of 30 seconds
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Retrive call user {0}, to {1}, did not return Response within 30 seconds. Ignoring any future Response.", userID, defaultLocation), _connectConfig.TenantId);
            }
        }

        /// <summary>
        /// Handles the retrieve reply. Status 200 and 201 both count as success, and the body is
        /// read as CallStartInfo. Any other status is logged, adding the server's error code and
        /// summary when the body parses as ErrorInfo.
        /// </summary>
        private void RetrieveCallOnOtherDeviceResponseHandler(Response response, string userID, ManualResetEvent finished, out CallStartInfo csi)
        {
            // An out parameter must be assigned on every path, including when deserialization
            // throws and the catch block runs, so it is cleared first.
            csi = null;
            try
            {
                if (response.statusCode == 200 || response.statusCode == 201)//OK || Created
                {
                    // Expects a success reply to carry a payload. If response.payload is null,
                    // reading OuterXml throws, and the catch below logs that.
                    CallStartInfo callstartInfo = (CallStartInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(CallStartInfo), _encoding);
                    csi = callstartInfo;
                }
                else
                {
                    // Error handling for non-200 code
                    ErrorInfo error = null;
                    // Error replies may arrive without a body. ErrorInfo is parsed only when one
                    // exists, and otherwise the shorter log message below is used.
                    if (response.payload != null)
                        error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                    // The detailed message carries both the HTTP-level status and reason and the
                    // error code and summary from the body.
                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error retrieving call user: {0}. ErrorCode: {1}. Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}",
                            userID, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error retrieving for user: {0}. ErrorCode: {1}. Reason: {2}",
                            userID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from deserialization are logged with the user id here instead of
                // propagating into the request handler's callback.
                BwLog.LogExceptionMiddleLevel("Error processing cti retrieve user calls Response for user: " + userID, ex, _connectConfig.TenantId);
            }
            finally
            {
                // Runs on every path, including exceptions, so a caller whose reply did arrive is
                // released at once instead of waiting out the 30 seconds.
                finished.Set();
            }
        }

        #endregion RetrieveCallOnOtherDevice

        #region GetCalls
        /// <summary>
        /// Gets a list of calls a user is associated with.
        /// </summary>
        /// <param name="userId">The userID.</param>
        public Mod.Presence.BroadWorksPresence.CallData GetCalls(string userId)
        {
            // A GET on the call-list template whose only parameter is the subscriber id, with the
            // shared empty body.
            RetrieveCallIdInfoListRequest retrieveCallIdInfoListRequest = new RetrieveCallIdInfoListRequest();
            retrieveCallIdInfoListRequest.method = "GET";
            retrieveCallIdInfoListRequest.uri = string.Format(retrieveCallIdInfoListUri, _actionUrl);
            retrieveCallIdInfoListRequest.version = "20.0";
            // SubscriberIDParams carries just the user id, which matches the single token in the
            // listing template.
            retrieveCallIdInfoListRequest.@params = new Parameters.SubscriberIDParams(userId);
            retrieveCallIdInfoListRequest.payload = _emptyElement;

            BroadWorksSchema.Request request = new BroadWorksSchema.Request();
            XmlDocument retrieveCallIdInfoListDoc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            // As in every operation, serialize with the "cti" prefix and the concrete parameters
            // type, reload, then take the root element as the outer payload.
            retrieveCallIdInfoListDoc.LoadXml(SerializeManager.SerializeObject(retrieveCallIdInfoListRequest, typeof(RetrieveCallIdInfoListRequest), _encoding, true, ns, typeof(Parameters.SubscriberIDParams)));
            request.payload = retrieveCallIdInfoListDoc.DocumentElement;

            var finished = new ManualResetEvent(false);
            // Stays null on timeout, on an error status, when the handler throws, or when the
            // reply has no call array, so callers must be ready for null.
            Mod.Presence.BroadWorksPresence.CallData callData = null;
            // Unlike the other handlers' results, this one is an object built inside the handler
            // and handed back through the captured out argument.
            _requestManager.ProcessCtiRequest(request,
                (BroadWorksSchema.Response resp, BroadWorksSchema.Request req) =>
                RetrieveCallIdInfoListResponseHandler(resp, userId, finished, out callData));


            // Wait for BW response for maximum of 30 seconds
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Retrive call list for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), _connectConfig.TenantId);
            }

            return callData;
        }

        /// <summary>
        /// Converts a Calls reply into CallData. Each call adds a CallEntry holding only its call
        /// id, and calls flagged as in a conference also have their ids collected. Example: calls
        /// A, B, C where only B has inConference set give CallEntries [A, B, C] and
        /// Conference.CallIdList [B].
        /// </summary>
        private void RetrieveCallIdInfoListResponseHandler(Response response, string userID, ManualResetEvent finished, out Mod.Presence.BroadWorksPresence.CallData callData)
        {
            // Cleared first so the out value is defined even when the catch path runs.
            callData = null;
            try
            {
                if (response.statusCode == 200 || response.statusCode == 201)//OK || Created
                {
                    // A 201 is treated like a 200 here; both bodies are read as Calls.
                    Calls res = (Calls)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(Calls), _encoding);

                    // Without a call array the result stays null rather than becoming an empty
                    // CallData.
                    if (res != null && res.call != null)
                    {
                        List<Mod.Presence.BroadWorksPresence.CallEntry> entries = new List<Mod.Presence.BroadWorksPresence.CallEntry>();
                        List<string> conferenceCallIds = new List<string>();
                        callData = new Mod.Presence.BroadWorksPresence.CallData();
                        // Entries keep the order of the reply's call array, one entry per element.
                        for (int i = 0; i < res.call.Length; i++)
                        {
                            Mod.Presence.BroadWorksPresence.CallEntry newCallEntry = new Mod.Presence.BroadWorksPresence.CallEntry();
                            newCallEntry.CallId = res.call[i].callId;
                            entries.Add(newCallEntry);

                            // inConference counts only when its Specified flag is also set, the
                            // XmlSerializer convention for optional value types; a missing element
                            // reads as not in a conference.
                            if (res.call[i].inConferenceSpecified && res.call[i].inConference)
                                conferenceCallIds.Add(res.call[i].callId);
                        }

                        // An empty call array still yields a CallData, but CallEntries is then
                        // left unassigned instead of set to an empty array.
                        if (entries.Count > 0)
                            callData.CallEntries = entries.ToArray();

                        // Conference is created only when at least one call is in a conference, so
                        // a null Conference means none is.
                        if (conferenceCallIds.Count > 0)
                        {
                            callData.Conference = new Mod.Presence.BroadWorksPresence.ConferenceData();
                            callData.Conference.CallIdList = conferenceCallIds.ToArray();
                        }
                    }
                }
                else
                {
                    // Error handling for non-200 code
                    ErrorInfo error = null;
                    if (response.payload != null)
                        error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error retrieving call list for user: {0}. ErrorCode: {1}. Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}",
                            userID, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error retrieving call list for user: {0}. ErrorCode: {1}. Reason: {2}",
                            userID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel("Error processing cti retrieve user calls Response for user: " + userID, ex);
            }
            finally
            {
                finished.Set();
            }
        }

        #endregion

        #region GetCallDetails
        /// <summary>
        /// Gets details for a call
        /// </summary>
        /// <param name="userId">The user id</param>
        /// <param name="callId">The call id</param>
        public Mod.Presence.BroadWorksPresence.CallEntry GetCallDetails(string userId, string callId)
        {
            // A GET on the single-call template; the body is the shared empty element, as with the
            // other queries.
            RetrieveCallDetailsRequest retrieveCallDetailsRequest = new RetrieveCallDetailsRequest();
            retrieveCallDetailsRequest.method = "GET";
            retrieveCallDetailsRequest.uri = string.Format(retrieveCallDetailsUri, _actionUrl);
            retrieveCallDetailsRequest.version = "20.0";
            // SubscriberIDCallIdParams carries user id and call id; the same type also serves
            // Talk, Hold and the recording operations.
            retrieveCallDetailsRequest.@params = new Parameters.SubscriberIDCallIdParams(userId, callId);
            retrieveCallDetailsRequest.payload = _emptyElement;

            BroadWorksSchema.Request request = new BroadWorksSchema.Request();
            XmlDocument retrieveCallDetailsDoc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            retrieveCallDetailsDoc.LoadXml(SerializeManager.SerializeObject(retrieveCallDetailsRequest, typeof(RetrieveCallDetailsRequest), _encoding, true, ns, typeof(Parameters.SubscriberIDCallIdParams)));
            request.payload = retrieveCallDetailsDoc.DocumentElement;
            var finished = new ManualResetEvent(false);
            // Null unless a 200 or 201 reply deserializes into a Call and the handler finishes
            // within 30 seconds.
            Mod.Presence.BroadWorksPresence.CallEntry callentry = null;
            _requestManager.ProcessCtiRequest(request,
                (BroadWorksSchema.Response resp, BroadWorksSchema.Request req) =>
                RetrieveCallDetailsResponseHandler(resp, userId, callId, finished, out callentry));


            // Wait for BW response for maximum of 30 seconds
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Retrive call details for user {0} call {1}, did not return Response within 30 seconds. Ignoring any future Response.", userId, callId), _connectConfig.TenantId);
            }

            // The caller receives either a fully built CallEntry or null; no partial entry is
            // returned.
            return callentry;
        }

        /// <summary>
        /// Maps a Call reply into a CallEntry. Schema enum values are passed by their names to the
        /// static Get... helpers, and optional elements get fixed defaults: a missing address gives
        /// a null phone and country code 0, a present privacy element gives hideAddress true, and
        /// an unspecified call type passes null.
        /// </summary>
        private void RetrieveCallDetailsResponseHandler(Response response, string userID, string callID, ManualResetEvent finished, out Mod.Presence.BroadWorksPresence.CallEntry callentry)
        {
            callentry = null;
            try
            {
                if (response.statusCode == 200 || response.statusCode == 201)//OK || Created
                {
                    Call call = (Call)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(Call), _encoding);
                    
                    // A null Call leaves callentry null, so the caller sees the same result as for
                    // an error reply.
                    if (call != null)
                    {
                        // Redirections
                        Mod.Presence.BroadWorksPresence.RedirectionData[] classRedirections = null;
                        // A null and an empty redirections array both leave classRedirections
                        // null; the array is only allocated when there is at least one
                        // redirection.
                        if (call.redirections != null && call.redirections.Length > 0)
                        {
                            classRedirections = new Mod.Presence.BroadWorksPresence.RedirectionData[call.redirections.Length];
                            for (int i = 0; i < call.redirections.Length; i++)
                            {
                                Mod.Presence.BroadWorksPresence.PartyInformationData pidata = null;
                                // A redirection without a party still produces a RedirectionData
                                // entry, carrying null party data.
                                if (call.redirections[i].party != null)
                                {
                                    string name = call.redirections[i].party.name;
                                    string phone = call.redirections[i].party.address != null ? call.redirections[i].party.address.Value : null;
                                    // Country code is 0 both when the address is missing and when
                                    // it is present without a specified country code.
                                    int countrycode = call.redirections[i].party.address != null
                                        ? (call.redirections[i].party.address.countryCodeSpecified ? call.redirections[i].party.address.countryCode : 0)
                                        : 0;
                                    string userid = call.redirections[i].party.userId;
                                    // Only the presence of the privacy element counts; its content
                                    // is not inspected.
                                    bool hideAddress = call.redirections[i].party.privacy != null;
                                    pidata = new Mod.Presence.BroadWorksPresence.PartyInformationData(name, phone, countrycode, userid, hideAddress,
                                        Mod.Presence.BroadWorksPresence.PartyInformationData.GetCallType(call.redirections[i].party.callTypeSpecified ? call.redirections[i].party.callType.ToString() : null));
                                }

                                // The counter defaults to 1 when not specified, and the reason
                                // enum is converted through its name by GetRedirectReason.
                                classRedirections[i] = new Mod.Presence.BroadWorksPresence.RedirectionData(pidata,
                                    Mod.Presence.BroadWorksPresence.RedirectionData.GetRedirectReason(call.redirections[i].reason.ToString()),
                                    call.redirections[i].counterSpecified ? call.redirections[i].counter : 1);
                            }
                        }

                        // remoteParty
                        Mod.Presence.BroadWorksPresence.PartyInformationData remotePartyData = null;
                        // The remote party is mapped by the same rules as a redirection party:
                        // null name or phone pass through, country code falls back to 0, and
                        // privacy presence sets hideAddress.
                        if (call.remoteParty != null)
                        {
                            string name = call.remoteParty.name;
                            string phone = call.remoteParty.address != null ? call.remoteParty.address.Value : null;
                            int countrycode = call.remoteParty.address != null
                                ? (call.remoteParty.address.countryCodeSpecified ? call.remoteParty.address.countryCode : 0)
                                : 0;
                            string userid = call.remoteParty.userId;
                            bool hideAddress = call.remoteParty.privacy != null;
                            remotePartyData = new Mod.Presence.BroadWorksPresence.PartyInformationData(name, phone, countrycode, userid, hideAddress,
                                Mod.Presence.BroadWorksPresence.PartyInformationData.GetCallType(call.remoteParty.callTypeSpecified ? call.remoteParty.callType.ToString() : null));
                        }

                        // Redirect
                        Mod.Presence.BroadWorksPresence.RedirectData classRedirect = null;
                        // The redirect target keeps only its address value, country code, reason
                        // and redirect time; a missing address gives a null value and country code
                        // 0.
                        if (call.redirect != null)
                        {
                            classRedirect = new Mod.Presence.BroadWorksPresence.RedirectData(
                                call.redirect.address != null ? call.redirect.address.Value : null,
                                call.redirect.address != null ? (call.redirect.address.countryCodeSpecified ? call.redirect.address.countryCode : 0) : 0,
                                Mod.Presence.BroadWorksPresence.RedirectionData.GetRedirectReason(call.redirect.reason.ToString()),
                                call.redirect.redirectTime);
                        }
                        
                        // allowAnswer and diversionInhibited are presence flags: a non-null
                        // element becomes true. A missing releaseCause or unspecified recall type
                        // passes null to its helper. The four timestamps are passed as
                        // deserialized.
                        callentry = new Mod.Presence.BroadWorksPresence.CallEntry(
                            call.callId,
                            Mod.Presence.BroadWorksPresence.CallEntry.GetPersonality(call.personality.ToString()),
                            Mod.Presence.BroadWorksPresence.CallEntry.GetCallState(call.state.ToString()),
                            Mod.Presence.BroadWorksPresence.CallEntry.GetReleaseCause(call.releaseCause != null ? call.releaseCause.internalReleaseCause.ToString() : null),
                            remotePartyData,
                            classRedirections,
                            classRedirect,
                            call.allowAnswer != null,
                            call.diversionInhibited != null,
                            Mod.Presence.BroadWorksPresence.CallEntry.GetRecallType(call.recallTypeSpecified ? call.recallType.ToString() : null),
                            call.startTime,
                            call.answerTime,
                            call.releaseTime,
                            call.detachedTime);

                    }
                }
                else
                {
                    // Error handling for non-200 code
                    ErrorInfo error = null;
                    if (response.payload != null)
                        error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error retrieving call details for user: {0} call: {1}. ErrorCode: {2}. Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}",
                            userID, callID, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error retrieving call details for user: {0} call: {1}. ErrorCode: {2}. Reason: {3}",
                            userID, callID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel("Error processing cti retrieve call details Response for user: " + userID + " call: " + callID, ex);
            }
            finally
            {
                finished.Set();
            }
        }
        #endregion

        #region DTMF

        /// <summary>
        /// Transmits Dtmf to a call on user.
        /// </summary>
        /// <param name="userID">The userID.</param>
        /// <param name="callId">The call id.</param>
        /// <param name="dtmf">The dtmf.</param>
        public bool TransmitDtmf(string userId, string callId, string dtmf)
        {
            // A PUT on the DTMF template. The digits go into TransmitDTMFParams unchanged; they do
            // not pass through GetFormattetPhoneNumber.
            TransmitDTMFRequest transmitDTMFRequest = new TransmitDTMFRequest();
            transmitDTMFRequest.method = "PUT";
            transmitDTMFRequest.uri = string.Format(transmitDTMFUri, _actionUrl);
            transmitDTMFRequest.version = "20.0";
            // The dtmf string, like user id and call id, is handed to the parameters object, which
            // supplies the PlayDTMF query value.
            transmitDTMFRequest.@params = new Parameters.TransmitDTMFParams(userId, callId, dtmf);
            transmitDTMFRequest.payload = _emptyElement;

            BroadWorksSchema.Request request = new BroadWorksSchema.Request();
            XmlDocument transmitDTMFDoc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            transmitDTMFDoc.LoadXml(SerializeManager.SerializeObject(transmitDTMFRequest, typeof(TransmitDTMFRequest), _encoding, true, ns, typeof(Parameters.TransmitDTMFParams)));
            request.payload = transmitDTMFDoc.DocumentElement;
            var finished = new ManualResetEvent(false);
            // False until a 200 reply is handled; a timeout or any other status leaves it false.
            bool success = false;
            _requestManager.ProcessCtiRequest(request,
                (BroadWorksSchema.Response resp, BroadWorksSchema.Request req) =>
                TransmitDTMFResponseHandler(resp, userId, callId, dtmf, finished, out success));

            // Wait for BW response for maximum of 30 seconds
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Transmit DTMF ({0}) to call ({1}) for user {2}, did not return Response within 30 seconds. Ignoring any future Response.", dtmf, callId, userId), _connectConfig.TenantId);
            }

            // Returns false both when the server refused and when no reply came within 30 seconds;
            // the log tells the two apart.
            return success;
        }

        /// <summary>
        /// Only status 200 counts as success here; a 201 goes to the error branch and is logged. A
        /// success reply's body is never read.
        /// </summary>
        private void TransmitDTMFResponseHandler(Response response, string userID, string callID, string dtmf, ManualResetEvent finished, out bool success)
        {
            success = false;
            try
            {
                // The command-style handlers (DTMF, talk, hold, release, transfers, pickup,
                // session info, recording) all accept exactly 200.
                if (response.statusCode == 200)//OK
                {
                    success = true;
                    //Transmit OK, so nothing to do
                }
                else
                {
                    // Error handling for non-200 code
                    ErrorInfo error = null;
                    if (response.payload != null)
                        error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error transmiting DTMF ({0}) to call ({1}) for user: {2}. StatusCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}",
                            dtmf, callID, userID, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error transmiting DTMF ({0}) to call ({1}) for user: {2}. StatusCode: {3}. Reason: {4}",
                            dtmf, callID, userID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel("Error processing cti transmit dtmf Response for user: " + userID, ex, _connectConfig.TenantId);
            }
            finally
            {
                finished.Set();
            }
        }

        #endregion DTMF

        #region Dial

        /// <summary>
        /// Initializes a new call for a user.
        /// </summary>
        /// <param name="userId">The user id.</param>
        public string Dial(string userId, string callPhoneNumber)
        {
            // Normalised before the request is built, so the parameters, the timeout log and the
            // handler's log all show the tel:/sip: form, e.g. "+4512345678" becomes
            // "tel:%2b4512345678".
            callPhoneNumber = GetFormattetPhoneNumber(callPhoneNumber);

            DialRequest dialRequest = new DialRequest();
            dialRequest.method = "POST";
            dialRequest.uri = string.Format(dialUri, _actionUrl);
            dialRequest.version = "20.0";
            // The last three DialParams arguments are null; only the user id and the formatted
            // number are supplied.
            dialRequest.@params = new Parameters.DialParams(userId, callPhoneNumber, null, null, null);
            dialRequest.payload = _emptyElement;

            BroadWorksSchema.Request request = new BroadWorksSchema.Request();
            XmlDocument dialDoc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            dialDoc.LoadXml(SerializeManager.SerializeObject(dialRequest, typeof(DialRequest), _encoding, true, ns, typeof(Parameters.DialParams)));
            request.payload = dialDoc.DocumentElement;
            var finished = new ManualResetEvent(false);
            // Holds the new call's id on success; null after a timeout, an error status or a reply
            // without CallStartInfo.
            string callID = null;
            _requestManager.ProcessCtiRequest(request,
                (BroadWorksSchema.Response resp, BroadWorksSchema.Request req) =>
                DialResponseHandler(resp, userId, callPhoneNumber, finished, out callID));


            // Wait for BW response for maximum of 30 seconds
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Dial for user {0} to phonenumber {1}, did not return Response within 30 seconds. Ignoring any future Response.", userId, callPhoneNumber), _connectConfig.TenantId);
            }

            return callID;
        }

        /// <summary>
        /// Accepts 200 or 201 and reads the body as CallStartInfo. Its callId is the new call's
        /// identifier. Every other status is logged with the formatted number that was dialed.
        /// </summary>
        private void DialResponseHandler(Response response, string userID, string callPhoneNumber, ManualResetEvent finished, out string callID)
        {
            callID = null;
            try
            {
                // Both OK and Created are treated as a successful dial.
                if (response.statusCode == 200 || response.statusCode == 201)//OK || Created
                {
                    CallStartInfo callstartInfo = (CallStartInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(CallStartInfo), _encoding);
                    // A body that deserializes to null leaves callID null even though the status
                    // was a success.
                    if (callstartInfo != null)
                        callID = callstartInfo.callId;
                }
                else
                {
                    // Error handling for non-200 code
                    ErrorInfo error = null;
                    if (response.payload != null)
                        error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error Dialing phonenumber({0}) for user: {1}. ErrorCode: {2}. Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}",
                            callPhoneNumber, userID, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error Dialing phonenumber({0}) for user: {1}. ErrorCode: {2}. Reason: {3}",
                            callPhoneNumber, userID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel("Error processing cti dial Response for user: " + userID, ex);
            }
            finally
            {
                finished.Set();
            }
        }

        #endregion Dial

        #region Talk

        /// <summary>
        /// Sets a call on a user to active state.
        /// </summary>
        /// <param name="userID">The userID.</param>
        /// <param name="callId">The call id.</param>
        public bool Talk(string userId, string callId)
        {
            // A PUT on the talk template; besides Hold, it is the other call-state command sent
            // with SubscriberIDCallIdParams and an empty body.
            TalkRequest talkRequest = new TalkRequest();
            talkRequest.method = "PUT";
            talkRequest.uri = string.Format(talkUri, _actionUrl);
            talkRequest.version = "20.0";
            talkRequest.@params = new Parameters.SubscriberIDCallIdParams(userId, callId);
            talkRequest.payload = _emptyElement;

            BroadWorksSchema.Request request = new BroadWorksSchema.Request();
            XmlDocument talkDoc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            talkDoc.LoadXml(SerializeManager.SerializeObject(talkRequest, typeof(TalkRequest), _encoding, true, ns, typeof(Parameters.SubscriberIDCallIdParams)));
            request.payload = talkDoc.DocumentElement;
            var finished = new ManualResetEvent(false);
            // False until a 200 reply is handled; any other status, an exception or a timeout
            // leaves it false.
            bool success = false;
            _requestManager.ProcessCtiRequest(request,
                (BroadWorksSchema.Response resp, BroadWorksSchema.Request req) =>
                TalkResponseHandler(resp, userId, callId, finished, out success));


            // Wait for BW response for maximum of 30 seconds
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Activation (Talk) of call ({0}) for user {1}, did not return Response within 30 seconds. Ignoring any future Response.", callId, userId), _connectConfig.TenantId);
            }

            return success;
        }

        /// <summary>
        /// Accepts only status 200; other statuses are logged with the call and user ids, and the
        /// body is parsed for error details when present.
        /// </summary>
        private void TalkResponseHandler(Response response, string userID, string callID, ManualResetEvent finished, out bool success)
        {
            success = false;
            try
            {
                // The reply body is not needed on success; the status code alone decides the
                // result.
                if (response.statusCode == 200)//OK
                {
                    success = true;
                    //Talk OK, so nothing to do
                }
                else
                {
                    // Error handling for non-200 code
                    ErrorInfo error = null;
                    if (response.payload != null)
                        error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error Activating (Talk) call ({0}) for user: {1}. ErrorCode: {2}. Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}",
                            callID, userID, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error Activating (Talk) call ({0}) for user: {1}. ErrorCode: {2}. Reason: {3}",
                            callID, userID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel("Error processing cti talk Response for user: " + userID, ex, _connectConfig.TenantId);
            }
            finally
            {
                finished.Set();
            }
        }

        #endregion Talk

        #region Hold

        /// <summary>
        /// Sets a call on a user to hold state.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="callId">The call id.</param>
        public bool Hold(string userId, string callId)
        {
            // A PUT on the hold template, built the same way as Talk except for the URI.
            HoldRequest holdRequest = new HoldRequest();
            holdRequest.method = "PUT";
            holdRequest.uri = string.Format(holdUri, _actionUrl);
            holdRequest.version = "20.0";
            holdRequest.@params = new Parameters.SubscriberIDCallIdParams(userId, callId);
            holdRequest.payload = _emptyElement;

            BroadWorksSchema.Request request = new BroadWorksSchema.Request();
            XmlDocument holdDoc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            holdDoc.LoadXml(SerializeManager.SerializeObject(holdRequest, typeof(HoldRequest), _encoding, true, ns, typeof(Parameters.SubscriberIDCallIdParams)));
            request.payload = holdDoc.DocumentElement;
            var finished = new ManualResetEvent(false);
            bool success = false;
            _requestManager.ProcessCtiRequest(request,
                (BroadWorksSchema.Response resp, BroadWorksSchema.Request req) =>
                HoldResponseHandler(resp, userId, callId, finished, out success));

            // Wait for BW response for maximum of 30 seconds
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Holding of call ({0}) for user {1}, did not return Response within 30 seconds. Ignoring any future Response.", callId, userId), _connectConfig.TenantId);
            }

            return success;
        }

        /// <summary>
        /// Same rules as the talk handler: 200 means success and anything else is logged, with
        /// ErrorInfo details when a body exists.
        /// </summary>
        private void HoldResponseHandler(Response response, string userID, string callID, ManualResetEvent finished, out bool success)
        {
            success = false;
            try
            {
                if (response.statusCode == 200)//OK
                {
                    success = true;
                    //Hold OK, so nothing to do
                }
                else
                {
                    // Error handling for non-200 code
                    ErrorInfo error = null;
                    if (response.payload != null)
                        error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error Holding call ({0}) for user: {1}. ErrorCode: {2}. Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}",
                            callID, userID, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error Holding call ({0}) for user: {1}. ErrorCode: {2}. Reason: {3}",
                            callID, userID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel("Error processing cti hold Response for user: " + userID, ex, _connectConfig.TenantId);
            }
            finally
            {
                finished.Set();
            }
        }

        #endregion Hold

        #region Release

        /// <summary>
        /// Releases a call.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="callId">The call id.</param>
        /// <param name="immediatelyDecline">if set to <c>true</c> [immediately decline].</param>
        public bool Release(string userId, string callId, bool immediatelyDecline)
        {
            // The verb is written as "Delete", in that case; the value is passed on as given.
            ReleaseRequest releaseRequest = new ReleaseRequest();
            releaseRequest.method = "Delete";
            releaseRequest.uri = string.Format(releaseUri, _actionUrl);
            releaseRequest.version = "20.0";
            // ReleaseParams carries immediatelyDecline along with the user and call ids; it
            // supplies the decline token in the release template's query string.
            releaseRequest.@params = new Parameters.ReleaseParams(userId, callId, immediatelyDecline);
            releaseRequest.payload = _emptyElement;

            BroadWorksSchema.Request request = new BroadWorksSchema.Request();
            XmlDocument releaseDoc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            releaseDoc.LoadXml(SerializeManager.SerializeObject(releaseRequest, typeof(ReleaseRequest), _encoding, true, ns, typeof(Parameters.ReleaseParams)));
            request.payload = releaseDoc.DocumentElement;
            var finished = new ManualResetEvent(false);
            // True only after a 200 reply within 30 seconds.
            bool success = false;
            _requestManager.ProcessCtiRequest(request,
                (BroadWorksSchema.Response resp, BroadWorksSchema.Request req) =>
                ReleaseResponseHandler(resp, userId, callId, finished, out success));


            // Wait for BW response for maximum of 30 seconds
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Releasing of call ({0}) for user {1}, did not return Response within 30 seconds. Ignoring any future Response.", callId, userId), _connectConfig.TenantId);
            }

            return success;
        }

        /// <summary>
        /// Release succeeds only on status 200; other statuses are logged with any ErrorInfo
        /// details.
        /// </summary>
        private void ReleaseResponseHandler(Response response, string userID, string callID, ManualResetEvent finished, out bool success)
        {
            success = false;
            try
            {
                if (response.statusCode == 200)//OK
                {
                    success = true;
                    //Release OK, so nothing to do
                }
                else
                {
                    // Error handling for non-200 code
                    ErrorInfo error = null;
                    if (response.payload != null)
                        error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error Releasing call ({0}) for user: {1}. ErrorCode: {2}. Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}",
                            callID, userID, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error Releasing call ({0}) for user: {1}. ErrorCode: {2}. Reason: {3}",
                            callID, userID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel("Error processing cti release Response for user: " + userID, ex);
            }
            finally
            {
                finished.Set();
            }
        }

        #endregion Release

        #region Transfers

        /// <summary>
        /// Performs a blind transfer.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="callId">The call id.</param>
        /// <param name="destinationPhoneNumber">The destination call.</param>
        public bool BlindTranfer(string userId, string callId, string destinationPhoneNumber)
        {
            // The destination is normalised first, e.g. "1234@host" becomes "sip:1234@host", so
            // the parameters and the log messages use the same form.
            destinationPhoneNumber = GetFormattetPhoneNumber(destinationPhoneNumber);

            BlindTransferRequest blindTransferRequest = new BlindTransferRequest();
            blindTransferRequest.method = "PUT";
            blindTransferRequest.uri = string.Format(blindTransferUri, _actionUrl);
            blindTransferRequest.version = "20.0";
            // BlindTransferParams takes the user, the call being transferred and the formatted
            // destination.
            blindTransferRequest.@params = new Parameters.BlindTransferParams(userId, callId, destinationPhoneNumber);
            blindTransferRequest.payload = _emptyElement;

            BroadWorksSchema.Request request = new BroadWorksSchema.Request();
            XmlDocument blindTransferDoc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            blindTransferDoc.LoadXml(SerializeManager.SerializeObject(blindTransferRequest, typeof(BlindTransferRequest), _encoding, true, ns, typeof(Parameters.BlindTransferParams)));
            request.payload = blindTransferDoc.DocumentElement;
            var finished = new ManualResetEvent(false);
            bool success = false;
            _requestManager.ProcessCtiRequest(request,
                (BroadWorksSchema.Response resp, BroadWorksSchema.Request req) =>
                BlindTransferResponseHandler(resp, userId, callId, destinationPhoneNumber, finished, out success));


            // Wait for BW response for maximum of 30 seconds
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Blind transfer of call ({0}) for user {1} to {2}, did not return Response within 30 seconds. Ignoring any future Response.", callId, userId, destinationPhoneNumber), _connectConfig.TenantId);
            }

            return success;
        }

        /// <summary>
        /// Success only on status 200. The failure log includes the formatted destination, so the
        /// exact value sent is visible.
        /// </summary>
        private void BlindTransferResponseHandler(Response response, string userID, string callID, string destinationPhoneNumber, ManualResetEvent finished, out bool success)
        {
            success = false;
            try
            {
                if (response.statusCode == 200)//OK
                {
                    success = true;
                    //Transfer OK, so nothing to do
                }
                else
                {
                    // Error handling for non-200 code
                    ErrorInfo error = null;
                    if (response.payload != null)
                        error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error Blind Transfering call ({0}) for user: {1} to {2}. ErrorCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}",
                            callID, userID, destinationPhoneNumber, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error Blind Transfering call ({0}) for user: {1} to {2}. ErrorCode: {3}. Reason: {4}",
                            callID, userID, destinationPhoneNumber, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel("Error processing cti blind transfer Response for user: " + userID, ex, _connectConfig.TenantId);
            }
            finally
            {
                finished.Set();
            }
        }


        /// <summary>
        /// Performs a transfer directly to voicemail.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="callId">The call id.</param>
        /// <param name="alternateVoiceMailAddress">Alternate voice mail address than default.</param>
        public bool TransferToVoiceMail(string userId, string callId, string alternateVoiceMailAddress)
        {
            // An empty or null alternate address stays as given; only a non-empty address is
            // normalised into tel: or sip: form.
            alternateVoiceMailAddress = GetFormattetPhoneNumber(alternateVoiceMailAddress);

            TransferToVoiceMail transferToVoiceMailRequest = new TransferToVoiceMail();
            transferToVoiceMailRequest.method = "PUT";
            transferToVoiceMailRequest.uri = string.Format(transferToVoiceMailUri, _actionUrl);
            transferToVoiceMailRequest.version = "20.0";
            // Reuses BlindTransferParams, so the alternate address fills the same address token a
            // blind transfer uses.
            transferToVoiceMailRequest.@params = new Parameters.BlindTransferParams(userId, callId, alternateVoiceMailAddress);
            transferToVoiceMailRequest.payload = _emptyElement;

            BroadWorksSchema.Request request = new BroadWorksSchema.Request();
            XmlDocument transferToVoiceMailDoc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            transferToVoiceMailDoc.LoadXml(SerializeManager.SerializeObject(transferToVoiceMailRequest, typeof(TransferToVoiceMail), _encoding, true, ns, typeof(Parameters.BlindTransferParams)));
            request.payload = transferToVoiceMailDoc.DocumentElement;
            var finished = new ManualResetEvent(false);
            bool success = false;
            _requestManager.ProcessCtiRequest(request,
                (BroadWorksSchema.Response resp, BroadWorksSchema.Request req) =>
                TransferToVoiceMailResponseHandler(resp, userId, callId, alternateVoiceMailAddress, finished, out success));


            // Wait for BW response for maximum of 30 seconds
            if (!finished.WaitOne(30000))
            {
                // The message adds "to alternate address: ..." only when an alternate address was
                // supplied; otherwise that position is an empty string.
                BwLog.LogWarningMiddleLevel(string.Format("Transfer to voicemail of call ({0}) for user {1}{2}, did not return Response within 30 seconds. Ignoring any future Response.",
                    callId, userId, string.IsNullOrEmpty(alternateVoiceMailAddress) ? "" : "to alternate address: " + alternateVoiceMailAddress), _connectConfig.TenantId);
            }

            return success;
        }

        /// <summary>
        /// Success only on status 200. The failure messages add the alternate address only when it
        /// is non-empty, the same rule as the timeout log.
        /// </summary>
        private void TransferToVoiceMailResponseHandler(Response response, string userID, string callID, string alternateVoiceMailAddress, ManualResetEvent finished, out bool success)
        {
            success = false;
            try
            {
                if (response.statusCode == 200)//OK
                {
                    success = true;
                    //Transfer OK, so nothing to do
                }
                else
                {
                    // Error handling for non-200 code
                    ErrorInfo error = null;
                    if (response.payload != null)
                        error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error Transfering call ({0}) to voicemail for user: {1}{2}. StatusCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}",
                            callID, userID, string.IsNullOrEmpty(alternateVoiceMailAddress) ? "" : "to alternate address: " + alternateVoiceMailAddress, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error Transfering call ({0}) to voicemail for user: {1}{2}. StatusCode: {3}. Reason: {4}",
                            callID, userID, string.IsNullOrEmpty(alternateVoiceMailAddress) ? "" : "to alternate address: " + alternateVoiceMailAddress, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel("Error processing cti transfer to voicemail Response for user: " + userID, ex, _connectConfig.TenantId);
            }
            finally
            {
                finished.Set();
            }
        }
        
        /// <summary>
        /// Performs a consult transfer.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="callId">The call id.</param>
        /// <param name="transferCallId">The transfer call id.</param>
        public bool ConsultTransfer(string userId, string callId, string transferCallId)
        {
            // No number normalisation here: both arguments are call ids of existing calls.
            ConsultativeTransferRequest consultativeTransferRequest = new ConsultativeTransferRequest();
            consultativeTransferRequest.method = "PUT";
            consultativeTransferRequest.uri = string.Format(consultTransferUri, _actionUrl);
            consultativeTransferRequest.version = "20.0";
            // ConsultTransferParams carries the user id and both call ids, matching the two
            // call-id tokens in the consult template.
            consultativeTransferRequest.@params = new Parameters.ConsultTransferParams(userId, callId, transferCallId);
            consultativeTransferRequest.payload = _emptyElement;

            BroadWorksSchema.Request request = new BroadWorksSchema.Request();
            XmlDocument consultativeTransferDoc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            consultativeTransferDoc.LoadXml(SerializeManager.SerializeObject(consultativeTransferRequest, typeof(ConsultativeTransferRequest), _encoding, true, ns, typeof(Parameters.ConsultTransferParams)));
            request.payload = consultativeTransferDoc.DocumentElement;
            var finished = new ManualResetEvent(false);
            bool success = false;
            _requestManager.ProcessCtiRequest(request,
                (BroadWorksSchema.Response resp, BroadWorksSchema.Request req) =>
                ConsultTransferResponseHandler(resp, userId, callId, transferCallId, finished, out success));


            // Wait for BW response for maximum of 30 seconds
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Consult transfer of call ({0}) to ({1}) for user {2}, did not return Response within 30 seconds. Ignoring any future Response.", callId, transferCallId, userId), _connectConfig.TenantId);
            }

            return success;
        }

        /// <summary>
        /// Success only on status 200. The log names both calls so a failed join can be traced to
        /// the pair involved.
        /// </summary>
        private void ConsultTransferResponseHandler(Response response, string userID, string callID, string transferCallID, ManualResetEvent finished, out bool success)
        {
            success = false;
            try
            {
                if (response.statusCode == 200)//OK
                {
                    success = true;
                    //Transfer OK, so nothing to do
                }
                else
                {
                    // Error handling for non-200 code
                    ErrorInfo error = null;
                    if (response.payload != null)
                        error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error Consult transfering call ({0}) to ({1}) for user: {2}. StatusCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}",
                            callID, transferCallID, userID, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error Consult transfering call ({0}) to ({1}) for user: {2}. StatusCode: {3}. Reason: {4}",
                            callID, transferCallID, userID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel("Error processing cti consult transfer Response for user: " + userID, ex, _connectConfig.TenantId);
            }
            finally
            {
                finished.Set();
            }
        }

        /// <summary>
        /// Transfers a call to another number using mute transfer method.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="callId">The call id.</param>
        /// <param name="destinationPhoneNumber">The destination call.</param>
        public bool MuteTranfer(string userId, string callId, string destinationPhoneNumber)
        {
            // The destination is normalised before use, in the same way as for a blind transfer.
            destinationPhoneNumber = GetFormattetPhoneNumber(destinationPhoneNumber);

            MuteTransferRequest muteTransferRequest = new MuteTransferRequest();
            muteTransferRequest.method = "PUT";
            muteTransferRequest.uri = string.Format(muteTransferUri, _actionUrl);
            muteTransferRequest.version = "20.0";
            // Mute transfers use BlindTransferParams as well; only the request type and URI
            // template differ from a blind transfer.
            muteTransferRequest.@params = new Parameters.BlindTransferParams(userId, callId, destinationPhoneNumber);
            muteTransferRequest.payload = _emptyElement;

            BroadWorksSchema.Request request = new BroadWorksSchema.Request();
            XmlDocument muteTransferDoc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            muteTransferDoc.LoadXml(SerializeManager.SerializeObject(muteTransferRequest, typeof(MuteTransferRequest), _encoding, true, ns, typeof(Parameters.BlindTransferParams)));
            request.payload = muteTransferDoc.DocumentElement;
            var finished = new ManualResetEvent(false);
            // Unlike the boolean handlers, this result comes from the handler's return value,
            // which the lambda assigns to the captured local.
            Data.TransferCallResponse callData = null;
            // The lambda's assignment replaces the null default with whatever object the handler
            // returns, including error results.
            _requestManager.ProcessCtiRequest(request,
                (BroadWorksSchema.Response resp, BroadWorksSchema.Request req) =>
                callData = MuteTransferResponseHandler(resp, userId, callId, destinationPhoneNumber, finished));


            // Wait for BW response for maximum of 30 seconds
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Mute transfer of call ({0}) for user {1} to {2}, did not return Response within 30 seconds. Ignoring any future Response.", callId, userId, destinationPhoneNumber), _connectConfig.TenantId);
            }

            // True only when a result exists, has a non-empty CallId and carries no Error.
            // Example: a 200 reply with call id "x" gives true; any error reply gives an object
            // with Error set, hence false; a timeout leaves null, hence false.
            return callData != null && !string.IsNullOrEmpty(callData.CallId) && callData.Error == null;
        }

        /// <summary>
        /// Transfers a call to another number using mute transfer method.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="callId">The call id.</param>
        /// <param name="destinationPhoneNumber">The destination call.</param>
        public Data.TransferCallResponse MuteTranfer2(string userId, string callId, string destinationPhoneNumber)
        {
            // Sends the same request as MuteTranfer but returns the TransferCallResponse itself,
            // so callers can read CallId, ExternalTrackingId or Error; the result is null when
            // nothing was assigned within 30 seconds.
            destinationPhoneNumber = GetFormattetPhoneNumber(destinationPhoneNumber);

            MuteTransferRequest muteTransferRequest = new MuteTransferRequest();
            muteTransferRequest.method = "PUT";
            muteTransferRequest.uri = string.Format(muteTransferUri, _actionUrl);
            muteTransferRequest.version = "20.0";
            muteTransferRequest.@params = new Parameters.BlindTransferParams(userId, callId, destinationPhoneNumber);
            muteTransferRequest.payload = _emptyElement;

            BroadWorksSchema.Request request = new BroadWorksSchema.Request();
            XmlDocument muteTransferDoc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            muteTransferDoc.LoadXml(SerializeManager.SerializeObject(muteTransferRequest, typeof(MuteTransferRequest), _encoding, true, ns, typeof(Parameters.BlindTransferParams)));
            request.payload = muteTransferDoc.DocumentElement;
            var finished = new ManualResetEvent(false);
            // Starts null; the lambda below replaces it with the handler's result object when a
            // reply is handled.
            Data.TransferCallResponse callData = null;
            _requestManager.ProcessCtiRequest(request,
                (BroadWorksSchema.Response resp, BroadWorksSchema.Request req) =>
                callData = MuteTransferResponseHandler(resp, userId, callId, destinationPhoneNumber, finished));


            // Wait for BW response for maximum of 30 seconds
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Mute transfer of call ({0}) for user {1} to {2}, did not return Response within 30 seconds. Ignoring any future Response.", callId, userId, destinationPhoneNumber), _connectConfig.TenantId);
            }

            // Null after a timeout; otherwise a success object or an object whose Error describes
            // the failure.
            return callData;
        }

        /// <summary>
        /// Always returns an object. On success it has CallId and ExternalTrackingId from
        /// CallStartInfo; on any failure Error is built through Error.GetErrorInfo, passing the
        /// ErrorInfo when available and null otherwise.
        /// </summary>
        private TransferCallResponse MuteTransferResponseHandler(Response response, string userID, string callID, string destinationPhoneNumber, ManualResetEvent finished)
        {
            try
            {
                // Only 200 is a success status here; 201 and every other status go straight to the
                // error path below.
                if (response.statusCode == 200)//OK
                {
                    CallStartInfo callStartInfo = (CallStartInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(CallStartInfo), _encoding);
                    // A 200 whose body deserializes to null does not return here and falls through
                    // to the error path.
                    if (callStartInfo != null)
                        return new TransferCallResponse() { CallId = callStartInfo.callId, ExternalTrackingId = callStartInfo.externalTrackingId };
                }

                // Error handling for failed transfer
                ErrorInfo error = null;
                // The body, when present, is read as ErrorInfo so its code and summary reach both
                // the log and the returned Error.
                if (response.payload != null)
                    error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                if (error != null)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error Mute Transfering call ({0}) for user: {1} to {2}. ErrorCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}",
                        callID, userID, destinationPhoneNumber, response.statusCode, response.reason, error.errorCode, error.summary), _connectConfig.TenantId);
                }
                else
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error Mute Transfering call ({0}) for user: {1} to {2}. ErrorCode: {3}. Reason: {4}",
                        callID, userID, destinationPhoneNumber, response.statusCode, response.reason), _connectConfig.TenantId);
                }

                // error may be null at this point, when the reply had no body; that null is passed
                // to Error.GetErrorInfo.
                return new TransferCallResponse() { Error = Error.GetErrorInfo(error) };
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel("Error processing cti mute transfer Response for user: " + userID, ex, _connectConfig.TenantId);
                // When processing throws, the caller still receives an object whose Error comes
                // from GetErrorInfo(null), so MuteTranfer reports false.
                return new TransferCallResponse() { Error = Error.GetErrorInfo(null) };
            }
            finally
            {
                // Sets the event on every path, including the returns above, so the waiting caller
                // is released.
                finished.Set();
            }
        }

        #endregion Transfers

        #region DirectedCallPickup

        /// <summary>
        /// Performs a directed call pickup.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="addressOfRinging">The address of ringing user or line.</param>
        public bool DirectedCallPickup(string userId, string addressOfRinging)
        {
            // A POST on the pickup template; the shared empty element is the body, as for the
            // other operations.
            DirectedCallPickupRequest directedCallPickupRequest = new DirectedCallPickupRequest();
            directedCallPickupRequest.method = "POST";
            directedCallPickupRequest.uri = string.Format(directedCallPickupUri, _actionUrl);
            directedCallPickupRequest.version = "20.0";
            // addressOfRinging is passed as given, without the tel:/sip: normalisation that dial
            // and transfers apply.
            directedCallPickupRequest.@params = new Parameters.DirectedCallPickupParams(userId, addressOfRinging);
            directedCallPickupRequest.payload = _emptyElement;

            BroadWorksSchema.Request request = new BroadWorksSchema.Request();
            XmlDocument directedCallPickupDoc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            directedCallPickupDoc.LoadXml(SerializeManager.SerializeObject(directedCallPickupRequest, typeof(DirectedCallPickupRequest), _encoding, true, ns, typeof(Parameters.DirectedCallPickupParams)));
            request.payload = directedCallPickupDoc.DocumentElement;
            var finished = new ManualResetEvent(false);
            bool success = false;
            _requestManager.ProcessCtiRequest(request,
                (BroadWorksSchema.Response resp, BroadWorksSchema.Request req) =>
                DirectedCallPickupResponseHandler(resp, userId, addressOfRinging, finished, out success));


            // Wait for BW response for maximum of 30 seconds
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Directed Call Pickup for user {0} from address: {1}, did not return Response within 30 seconds. Ignoring any future Response.", userId, addressOfRinging), _connectConfig.TenantId);
            }

            return success;
        }

        /// <summary>
        /// Success only on status 200. The failure log names both the picking user and the ringing
        /// address.
        /// </summary>
        private void DirectedCallPickupResponseHandler(Response response, string userID, string addressOfRinging, ManualResetEvent finished, out bool success)
        {
            success = false;
            try
            {
                if (response.statusCode == 200)//OK
                {
                    success = true;
                    //Pickup OK, so nothing to do
                }
                else
                {
                    // Error handling for non-200 code
                    ErrorInfo error = null;
                    if (response.payload != null)
                        error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error executing directed call pickup for user: {0} from address: {1}. StatusCode: {2}. Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}",
                            userID, addressOfRinging, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error executing directed call pickup for user: {0} from address: {1}. StatusCode: {2}. Reason: {3}",
                            userID, addressOfRinging, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel("Error processing cti directed call pickup Response for user: " + userID, ex, _connectConfig.TenantId);
            }
            finally
            {
                finished.Set();
            }
        }

        #endregion DirectedCallPickup

        #region SetClientSessionInfo(callId)

        /// <summary>
        /// Sets client session info on a call for a user.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="callId">The call id.</param>
        public bool SetClientSessionInfo(string userId, string callId, string clientSessionInfo)
        {
            // A PUT on the client-session-info template; the info text goes into the parameters,
            // not into the request body.
            SetClientSessionInfoRequest clientSessionInfoRequest = new SetClientSessionInfoRequest();
            clientSessionInfoRequest.method = "PUT";
            clientSessionInfoRequest.uri = string.Format(clientSessionInfoUri, _actionUrl);
            clientSessionInfoRequest.version = "20.0";
            // ClientSessionInfoParams carries user id, call id and the info text, which fills the
            // query token of the template.
            clientSessionInfoRequest.@params = new Parameters.ClientSessionInfoParams(userId, callId, clientSessionInfo);
            clientSessionInfoRequest.payload = _emptyElement;

            BroadWorksSchema.Request request = new BroadWorksSchema.Request();
            XmlDocument clientSessionInfoDoc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            clientSessionInfoDoc.LoadXml(SerializeManager.SerializeObject(clientSessionInfoRequest, typeof(SetClientSessionInfoRequest), _encoding, true, ns, typeof(Parameters.ClientSessionInfoParams)));
            request.payload = clientSessionInfoDoc.DocumentElement;
            var finished = new ManualResetEvent(false);
            bool success = false;
            _requestManager.ProcessCtiRequest(request,
                (BroadWorksSchema.Response resp, BroadWorksSchema.Request req) =>
                SetClientSessionInfoResponseHandler(resp, userId, callId, clientSessionInfo, finished, out success));

            // Wait for BW response for maximum of 30 seconds
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Setting ClientSessionInfo on call ({0}) for user {1} to {2}, did not return Response within 30 seconds. Ignoring any future Response.", callId, userId, clientSessionInfo), _connectConfig.TenantId);
            }

            return success;
        }

        /// <summary>
        /// Success only on status 200. The failure log includes the info text that was being set.
        /// </summary>
        private void SetClientSessionInfoResponseHandler(Response response, string userID, string callID, string clientSessionInfo, ManualResetEvent finished, out bool success)
        {
            success = false;
            try
            {
                if (response.statusCode == 200)//OK
                {
                    success = true;
                    //ClientSessionInfo OK, so nothing to do
                }
                else
                {
                    // Error handling for non-200 code
                    ErrorInfo error = null;
                    if (response.payload != null)
                        error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error setting ClientSessionInfo for call ({0}) for user: {1} to {2}. ErrorCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}",
                            callID, userID, clientSessionInfo, response.statusCode.ToString(), response.reason, error.errorCode.ToString(), error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error setting ClientSessionInfo for call ({0}) for user: {1} to {2}. ErrorCode: {3}. Reason: {4}",
                            callID, userID, clientSessionInfo, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel("Error processing cti SetClientSessionInfo Response for user: " + userID, ex, _connectConfig.TenantId);
            }
            finally
            {
                finished.Set();
            }
        }

        #endregion SetClientSessionInfo(callId)

        #region Recording

        /// <summary>
        /// Start recording the specified call.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="callId">The call id.</param>
        public bool StartCallRecording(string userId, string callId)
        {
            // The four recording operations build identical requests apart from request type and
            // URI template, and share one response handler.
            RecordRequest recordRequest = new RecordRequest();
            recordRequest.method = "PUT";
            // The URI is built from the constant template with string.Format.
            recordRequest.uri = string.Format(callRecordUrlTemplate, _actionUrl);
            recordRequest.version = "20.0";
            recordRequest.@params = new Parameters.SubscriberIDCallIdParams(userId, callId);
            recordRequest.payload = _emptyElement;

            BroadWorksSchema.Request request = new BroadWorksSchema.Request();
            XmlDocument recordDoc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            recordDoc.LoadXml(SerializeManager.SerializeObject(recordRequest, typeof(RecordRequest), _encoding, true, ns, typeof(Parameters.SubscriberIDCallIdParams)));
            request.payload = recordDoc.DocumentElement;
            var finished = new ManualResetEvent(false);
            bool success = false;
            // "starting" is used only in the handler's log messages; the pause, resume and stop
            // methods pass their own verbs.
            _requestManager.ProcessCtiRequest(request,
                (BroadWorksSchema.Response resp, BroadWorksSchema.Request req) =>
                CallRecordingResponseHandler(resp, userId, callId, "starting", finished, out success));

            // Wait for BW response for maximum of 30 seconds
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Starting Call recording on call ({0}) for user {1}, did not return Response within 30 seconds. Ignoring any future Response.", callId, userId), _connectConfig.TenantId);
            }

            return success;
        }

        /// <summary>
        /// Shared by start, pause, resume and stop. type only fills log text, so all four apply the
        /// same rule: success only on status 200, any other status is logged.
        /// </summary>
        private void CallRecordingResponseHandler(Response response, string userID, string callID, string type, ManualResetEvent finished, out bool success)
        {
            success = false;
            try
            {
                // Success needs exactly 200; the reply body is not read.
                if (response.statusCode == 200)//OK
                {
                    success = true;
                    //Recording OK, so nothing to do
                }
                else
                {
                    // Error handling for non-200 code
                    ErrorInfo error = null;
                    if (response.payload != null)
                        error = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);

                    // Unlike most handlers, status and error code go into the message without an
                    // explicit ToString; string.Format produces the same text.
                    if (error != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error {0} call recoreding for user: {1} on call {2}. ErrorCode: {3}. Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}",
                            type, userID, callID, response.statusCode, response.reason, error.errorCode, error.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error {0} call recoreding for user: {1} on call {2}. ErrorCode: {3}. Reason: {4}",
                            type, userID, callID, response.statusCode, response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionMiddleLevel(string.Format("Error processing cti {0} call recording Response for user: {1} on call {2}", type, userID, callID), ex, _connectConfig.TenantId);
            }
            finally
            {
                finished.Set();
            }
        }

        /// <summary>
        /// Pauses recording of the specified call.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="callId">The call id.</param>
        public bool PauseCallRecording(string userId, string callId)
        {
            // Pause uses its own request type and template but the same parameters and handler as
            // start, logging with the verb "pausing".
            PauseRecordingRequest pauseRecordingRequest = new PauseRecordingRequest();
            pauseRecordingRequest.method = "PUT";
            pauseRecordingRequest.uri = string.Format(callPauseRecordUrlTemplate, _actionUrl);
            pauseRecordingRequest.version = "20.0";
            pauseRecordingRequest.@params = new Parameters.SubscriberIDCallIdParams(userId, callId);
            pauseRecordingRequest.payload = _emptyElement;

            BroadWorksSchema.Request request = new BroadWorksSchema.Request();
            XmlDocument recordDoc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            recordDoc.LoadXml(SerializeManager.SerializeObject(pauseRecordingRequest, typeof(PauseRecordingRequest), _encoding, true, ns, typeof(Parameters.SubscriberIDCallIdParams)));
            request.payload = recordDoc.DocumentElement;
            var finished = new ManualResetEvent(false);
            bool success = false;
            _requestManager.ProcessCtiRequest(request,
                (BroadWorksSchema.Response resp, BroadWorksSchema.Request req) =>
                CallRecordingResponseHandler(resp, userId, callId, "pausing", finished, out success));

            // Wait for BW response for maximum of 30 seconds
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Pausing Call recording on call ({0}) for user {1}, did not return Response within 30 seconds. Ignoring any future Response.", callId, userId), _connectConfig.TenantId);
            }

            return success;
        }

        /// <summary>
        /// Resumes recording of the specified call.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="callId">The call id.</param>
        public bool ResumeCallRecording(string userId, string callId)
        {
            // Resume mirrors pause: same parameters and handler, its own request type and
            // template, verb "resuming".
            ResumeRecordingRequest resumePauseRecordRequest = new ResumeRecordingRequest();
            resumePauseRecordRequest.method = "PUT";
            resumePauseRecordRequest.uri = string.Format(resumePauseRecordUrlTemplate, _actionUrl);
            resumePauseRecordRequest.version = "20.0";
            resumePauseRecordRequest.@params = new Parameters.SubscriberIDCallIdParams(userId, callId);
            resumePauseRecordRequest.payload = _emptyElement;

            BroadWorksSchema.Request request = new BroadWorksSchema.Request();
            XmlDocument recordDoc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            recordDoc.LoadXml(SerializeManager.SerializeObject(resumePauseRecordRequest, typeof(ResumeRecordingRequest), _encoding, true, ns, typeof(Parameters.SubscriberIDCallIdParams)));
            request.payload = recordDoc.DocumentElement;
            var finished = new ManualResetEvent(false);
            bool success = false;
            _requestManager.ProcessCtiRequest(request,
                (BroadWorksSchema.Response resp, BroadWorksSchema.Request req) =>
                CallRecordingResponseHandler(resp, userId, callId, "resuming", finished, out success));

            // Wait for BW response for maximum of 30 seconds
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Resuming Call recording on call ({0}) for user {1}, did not return Response within 30 seconds. Ignoring any future Response.", callId, userId), _connectConfig.TenantId);
            }

            return success;
        }

        /// <summary>
        /// Stops recording of the specified call.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="callId">The call id.</param>
        public bool StopCallRecording(string userId, string callId)
        {
            // Stop mirrors the other recording calls, with its own request type and template and
            // the verb "stopping" in logs.
            StopRecordingRequest stopPauseRecordRequest = new StopRecordingRequest();
            stopPauseRecordRequest.method = "PUT";
            stopPauseRecordRequest.uri = string.Format(stopPauseRecordUrlTemplate, _actionUrl);
            stopPauseRecordRequest.version = "20.0";
            stopPauseRecordRequest.@params = new Parameters.SubscriberIDCallIdParams(userId, callId);
            stopPauseRecordRequest.payload = _emptyElement;

            BroadWorksSchema.Request request = new BroadWorksSchema.Request();
            XmlDocument recordDoc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            recordDoc.LoadXml(SerializeManager.SerializeObject(stopPauseRecordRequest, typeof(StopRecordingRequest), _encoding, true, ns, typeof(Parameters.SubscriberIDCallIdParams)));
            request.payload = recordDoc.DocumentElement;
            var finished = new ManualResetEvent(false);
            bool success = false;
            _requestManager.ProcessCtiRequest(request,
                (BroadWorksSchema.Response resp, BroadWorksSchema.Request req) =>
                CallRecordingResponseHandler(resp, userId, callId, "stopping", finished, out success));

            // Wait for BW response for maximum of 30 seconds
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Stopping Call recording on call ({0}) for user {1}, did not return Response within 30 seconds. Ignoring any future Response.", callId, userId), _connectConfig.TenantId);
            }

            return success;
        }

        #endregion Recording

    }
}
