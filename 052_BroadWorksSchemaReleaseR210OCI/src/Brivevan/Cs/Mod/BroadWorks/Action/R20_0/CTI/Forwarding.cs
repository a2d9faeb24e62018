/*
 * Reads, enables and cancels a subscriber's always, busy and no-answer call forwarding by sending
 * CTI requests through a request handler, and passes not-reachable and selective forwarding
 * straight to a separate HTTP-based forwarding object. Each CTI method builds a schema request
 * holding the user id, a method name, a URI and version 20.0. It serializes an inner payload into
 * that request, wraps the serialized request in a generic Request, and hands it to the handler
 * together with a callback. The caller then blocks on an event for up to 30 seconds. Meanwhile a
 * private response handler turns the reply into a result and signals the event.
 */
#region

using System;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using BroadWorksSchema.Allgemein;
using BroadWorksSchema.Release.R20_0;
using BroadWorksSchema.Release.R20_0.HTTP;
using Brivevan.Cs.Mod.BroadWorks;
using Brivevan.Cs.Mod.BroadWorks.Action.R20_0.CTI;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Event;
using Brivevan.Cs.Mod.BroadWorks.Request;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using Brivevan.Cs.Lib.Util;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Action.R20_0.HTTP;
using Brivevan.Cs.Mod.BroadWorks.Action.R20_0.CTI.Parameters;
using Address = BroadWorksSchema.Release.R20_0.Address;
using EmptyPayload = BroadWorksSchema.Release.R20_0.EmptyPayload;
using ErrorInfo = BroadWorksSchema.Release.R20_0.ErrorInfo;
using CallForwardingAlways = Brivevan.Cs.Mod.Presence.BroadWorksPresence.CallForwardingAlways;
using CallForwardingBusy = Brivevan.Cs.Mod.Presence.BroadWorksPresence.CallForwardingBusy;
using CallForwardingNoAnswer = Brivevan.Cs.Mod.Presence.BroadWorksPresence.CallForwardingNoAnswer;
using CallForwardingNotReachable = Brivevan.Cs.Mod.Presence.BroadWorksPresence.CallForwardingNotReachable;
using CallForwardingSelective = Brivevan.Cs.Mod.Presence.BroadWorksPresence.CallForwardingSelective;
using CallForwardingSelectiveCriteria = Brivevan.Cs.Mod.Presence.BroadWorksPresence.CallForwardingSelectiveCriteria;
#endregion

namespace Brivevan.Cs.Mod.BroadWorks.Action.R20_0.CTI
{
    /// <summary>
    /// The only constructor shown is internal. Each public CTI method is synchronous: it returns
    /// only after its response callback has signalled, or after 30 seconds have passed without a
    /// signal.
    /// </summary>
    public class Forwarding : IBwForwarding3
    {
        /// <summary>
        /// The one encoding used for every serialize and deserialize call here: outgoing payloads,
        /// wrapped requests, reply bodies and error bodies.
        /// </summary>
        private readonly Encoding _encoding;

        /// <summary>
        /// Sends each built Request and later invokes the supplied callback with the Response.
        /// Every always, busy and no-answer operation goes through this handler.
        /// </summary>
        private readonly IBwctiRequestHandler<Request, Response> _requestManager;
        /// <summary>
        /// A forwarding object built from the same config. The not-reachable and selective methods
        /// return its results unchanged.
        /// </summary>
        private readonly Brivevan.Cs.Mod.BroadWorks.Action.R20_0.HTTP.Forwarding _httpCallForwarding;

        /// <summary>
        /// Base XSI action path read from the config once. It is substituted for {0} in the three
        /// URI templates below.
        /// </summary>
        private readonly string _actionUrl;

        /// <summary>
        /// Kept so that warnings and most exception logs can be tagged with the tenant id, which is
        /// read from the config at each log call.
        /// </summary>
        private readonly BroadWorksConnectConfig _connectConfig;

        /// <summary>
        /// {0} becomes _actionUrl, and %subscriberid% is left in the string literally, because the
        /// user id is sent separately in SubscriberIDParams. For example, with an action URL of
        /// xsi-actions the template becomes
        /// /xsi-actions/v2.0/user/%subscriberid%/services/CallForwardingAlways.
        /// </summary>
        private readonly string callForwardingAlwaysUri = "/{0}/v2.0/user/%subscriberid%/services/CallForwardingAlways";
        private readonly string callForwardingBusyUri = "/{0}/v2.0/user/%subscriberid%/services/CallForwardingBusy";
        private readonly string callForwardingNoAnswerUri = "/{0}/v2.0/user/%subscriberid%/services/CallForwardingNoAnswer";
        

        /// <summary>
        /// The action URL and the encoding are copied out of the config here, so every later URI
        /// and serialization uses these values. The HTTP helper gets its own instance built from
        /// the same config.
        /// </summary>
        internal Forwarding(IBwctiRequestHandler<Request, Response> requestManager, BroadWorksConnectConfig connectConfig)
        {
            _actionUrl = connectConfig.BaseXsiActionUrl;
            _encoding = connectConfig.Encoding;
            _requestManager = requestManager;

            _httpCallForwarding = new Brivevan.Cs.Mod.BroadWorks.Action.R20_0.HTTP.Forwarding(connectConfig);

            _connectConfig = connectConfig;
        }

        #region IBwCallForwarding Members

        /// <summary>
        /// Reads the always-forwarding state with a GET whose body is an empty payload. It returns
        /// a presence object built from the reply on status 200. It returns null on any other
        /// status, when handling the reply throws, or when no response arrives within 30 seconds.
        /// </summary>
        public CallForwardingAlways GetCallForwardingAlways(string userId)
        {
            GetCallForwardingAlwaysRequest cfaRequest = new GetCallForwardingAlwaysRequest();

            // The user id is sent in the params element, not in the URI.
            cfaRequest.@params = new SubscriberIDParams(userId);
            cfaRequest.method = "GET";
            cfaRequest.uri = string.Format(callForwardingAlwaysUri, _actionUrl);
            cfaRequest.version = "20.0";

            EmptyPayload emptyPayload = new EmptyPayload();

            // One XmlDocument is reused. First it turns the inner payload into an element, then it
            // holds the wrapped request.
            XmlDocument xDoc = new XmlDocument();
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            // Only the xsi prefix is registered for the inner payload. The cti prefix is added
            // further down, so it applies only to the outer serialization.
            namespaces.Add("xsi", "http://schema.broadsoft.com/xsi");

            // The inner payload has to exist as an XmlElement before the request object is
            // serialized, because the request carries it as its payload member.
            xDoc.LoadXml(SerializeManager.SerializeObject(emptyPayload, typeof (EmptyPayload), _encoding, true, namespaces));

            cfaRequest.payload = xDoc.DocumentElement;

            Request request = new Request();

            namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
            // The extra type list tells the serializer about the SubscriberIDParams instance held
            // in @params. The argument is serialized, inner payload included, before LoadXml
            // replaces the document's contents.
            xDoc.LoadXml(SerializeManager.SerializeObject(cfaRequest, typeof (GetCallForwardingAlwaysRequest), _encoding,
                                                          true, namespaces, new Type[] {typeof (Parameters.SubscriberIDParams)}));
            // The generic Request carries the whole serialized CTI request as its payload element.
            request.payload = xDoc.DocumentElement;

            // Set only by the response handler's finally block, so it is signalled after success,
            // after an error status and after an exception alike.
            ManualResetEvent finished = new ManualResetEvent(false);
            // Captured by the callback. The handler writes into it through its out parameter, and
            // this method returns whatever value the variable holds when the wait ends.
            CallForwardingAlways cfa = null;

            // If ProcessCtiRequest runs the callback before it returns, the event is already set
            // and the wait below returns at once. The req argument is ignored.
            _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
                                                     {GetCallForwardingAlwaysResponseHandler(resp, userId, finished, out cfa);}
                                              );

            // Waits at most 30000 ms. If the wait times out, cfa is returned as it stands,
            // normally null. A response that arrives later still runs the handler, but its result
            // no longer reaches this caller.
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Set CallForwardingAlways for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), _connectConfig.TenantId);
            }

            return cfa;
        }

        /// <summary>
        /// Turns a CTI reply into the presence-level always object. Only status 200 counts as
        /// success. Any other status logs a warning, which includes errorCode and summary when a
        /// body is present and parses as ErrorInfo. Exceptions are caught and logged and leave cfa
        /// null. This includes a 200 reply whose payload is null, because reading OuterXml then
        /// throws.
        /// </summary>
        private void GetCallForwardingAlwaysResponseHandler(Response response, string userID, ManualResetEvent finished, out CallForwardingAlways cfa)
        {
            // Assigned first, so an exception further down leaves the caller's captured variable
            // null rather than holding a partly built value.
            cfa = null;

            try
            {
                if (response.statusCode == 200)
                {
                    BroadWorksSchema.Release.R20_0.CallForwardingAlways cfaResponse =
                        (BroadWorksSchema.Release.R20_0.CallForwardingAlways)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R20_0.CallForwardingAlways), _encoding, null, null);

                    // Optional fields that are absent map to defaults. An unspecified active or
                    // ringSplash becomes false, and a missing number becomes an empty string. For
                    // example, a reply with active true, no number and no ringSplash yields (true,
                    // "", None, false). The forwarding level is None in every case.
                    cfa = new CallForwardingAlways(cfaResponse.activeSpecified ? cfaResponse.active : false,
                                                   cfaResponse.forwardToPhoneNumber != null
                                                       ? cfaResponse.forwardToPhoneNumber.Value
                                                       : "", BroadWorksPresenceData.ForwardingLevel.None,
                                                   cfaResponse.ringSplashSpecified ? cfaResponse.ringSplash : false);
                }
                else
                {
                    // Stays null when the error reply has no body, which selects the shorter
                    // warning below.
                    ErrorInfo info = null;
                    if (response.payload != null)
                    {
                        // If the body does not deserialize as ErrorInfo and the call throws,
                        // control goes to the catch block. The exception log is then written
                        // instead of either warning.
                        info =
                            (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding, null, null);
                    }

                    if (info != null)
                    {
                        BwLog.LogWarningMiddleLevel(
                            string.Format(
                                "Error getting CallForwardingAlways for user {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}",
                                userID, response.statusCode.ToString(), response.reason, info.errorCode.ToString(), info.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error getting CallForwardingAlways for user {0}. ErrorCode: {1}, Reason: {2}", userID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }                
            }
            catch (Exception e)
            {
                BwLog.LogExceptionMiddleLevel(
                    "Error processing get forwarding Response for user: " + userID, e, null);
            }
            finally
            {
                // Released in finally, so the waiting caller is freed whatever happened above.
                // Without this, a parse failure would keep the caller blocked for the full 30
                // seconds.
                finished.Set();

            }
        }

        #endregion


        #region IBwForwarding2 Members

        /// <summary>
        /// Turns always-forwarding on to forwardNumber with a PUT that sends active, the number and
        /// ringSplash, each marked as specified. It returns true only for a 200 reply received
        /// within 30 seconds. Otherwise it returns false.
        /// </summary>
        public bool SetCallForwardingAlways(string userId, string forwardNumber, bool ringSplash)
        {
            // The same modify request type is used by CancelCallForwardingAlways. Only the body's
            // contents differ between set and cancel.
            ModifyCallForwardingAlwaysRequest cfaRequest = new ModifyCallForwardingAlwaysRequest();
            cfaRequest.@params = new SubscriberIDParams(userId);
            cfaRequest.method = "PUT";
            cfaRequest.uri = string.Format(callForwardingAlwaysUri, _actionUrl);
            cfaRequest.version = "20.0";

            // This schema object is both the PUT body and, passed to the handler, the source of
            // the number and ringSplash shown in failure logs.
            BroadWorksSchema.Release.R20_0.CallForwardingAlways cfa = new BroadWorksSchema.Release.R20_0.CallForwardingAlways();
            cfa.active = true;
            // Each Specified flag is set together with its value. Under the serializer's Specified
            // convention, a false flag marks the field as not supplied.
            cfa.activeSpecified = true;

            cfa.forwardToPhoneNumber = new Address();
            // forwardNumber is not checked here. Whatever the caller passes, null or empty
            // included, is placed in the address.
            cfa.forwardToPhoneNumber.Value = forwardNumber;

            cfa.ringSplash = ringSplash;
            cfa.ringSplashSpecified = true;

            XmlDocument xDoc = new XmlDocument();
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("xsi", "http://schema.broadsoft.com/xsi");

            // The body uses only the xsi prefix, just like the empty payload of the GET methods.
            xDoc.LoadXml(SerializeManager.SerializeObject(cfa, typeof(BroadWorksSchema.Release.R20_0.CallForwardingAlways), _encoding, true, namespaces));

            cfaRequest.payload = xDoc.DocumentElement;

            Request request = new Request();

            // The cti prefix is added only now, so it is declared on the outer request but not on
            // the body serialized above.
            namespaces.Add("cti", "http://schema.broadsoft.com/Cti");            
            xDoc.LoadXml(SerializeManager.SerializeObject(cfaRequest, typeof(ModifyCallForwardingAlwaysRequest), _encoding, true, namespaces, new Type[] { typeof(Parameters.SubscriberIDParams) }));
            request.payload = xDoc.DocumentElement;

            ManualResetEvent finished = new ManualResetEvent(false);
            // Stays false on timeout, on any status other than 200, and when the handler throws.
            bool success = false;
            // The same handler serves set and cancel. It tells them apart by the active flag in
            // cfa.
            _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
                                                     { CallForwardingAlwaysResponseHandler(resp, userId, cfa, finished, out success);}
                                              );

            // A timeout is only logged. The method still returns, with success false unless the
            // handler wrote true just before the wait ended.
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Set CallForwardingAlways for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), _connectConfig.TenantId);
            }

            return success;
        }

        /// <summary>
        /// Turns always-forwarding off by PUTting active false with no number. ringSplashSpecified
        /// stays false, so the flag is not supplied. It returns true only for a 200 reply within 30
        /// seconds.
        /// </summary>
        public bool CancelCallForwardingAlways(string userId)
        {
            ModifyCallForwardingAlwaysRequest cfaRequest = new ModifyCallForwardingAlwaysRequest();
            cfaRequest.@params = new SubscriberIDParams(userId);
            cfaRequest.method = "PUT";
            cfaRequest.uri = string.Format(callForwardingAlwaysUri, _actionUrl);
            cfaRequest.version = "20.0";

            BroadWorksSchema.Release.R20_0.CallForwardingAlways cfa = new BroadWorksSchema.Release.R20_0.CallForwardingAlways();
            cfa.active = false;
            // active is marked as specified so that the false value is actually sent, rather than
            // treated as absent.
            cfa.activeSpecified = true;
            // A cancel carries no forwarding number. The handler's canceling branch never reads
            // it.
            cfa.forwardToPhoneNumber = null;

            XmlDocument xDoc = new XmlDocument();
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("xsi", "http://schema.broadsoft.com/xsi");

            xDoc.LoadXml(SerializeManager.SerializeObject(cfa, typeof(BroadWorksSchema.Release.R20_0.CallForwardingAlways), _encoding, true, namespaces));

            cfaRequest.payload = xDoc.DocumentElement;

            Request request = new Request();

            namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
            xDoc.LoadXml(SerializeManager.SerializeObject(cfaRequest, typeof(ModifyCallForwardingAlwaysRequest), _encoding, true, namespaces, new Type[] { typeof(Parameters.SubscriberIDParams) }));
            request.payload = xDoc.DocumentElement;

            ManualResetEvent finished = new ManualResetEvent(false);
            bool success = false;
            // Because cfa has active false, any failure is logged through the canceling messages
            // in the handler.
            _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
                                                     { CallForwardingAlwaysResponseHandler(resp, userId, cfa, finished, out success);}
                                              );

            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Cancel CallForwardingAlways for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), _connectConfig.TenantId);
            }
            
            return success;
        }

        /// <summary>
        /// Shared handler for setting and cancelling always-forwarding. On status 200 it reads
        /// nothing from the reply body. On any other status, the request that was sent decides the
        /// message: active true gives the setting message with number and ringSplash, anything else
        /// gives the canceling message.
        /// </summary>
        private void CallForwardingAlwaysResponseHandler(Response response, string userID, BroadWorksSchema.Release.R20_0.CallForwardingAlways cfa, ManualResetEvent finished, out bool success)
        {
            // Cleared first, so an exception in the handler reports failure to the waiting caller.
            success = false;

            try
            {
                // Must be exactly 200. Any other code, including other 2xx codes, counts as
                // failure.
                if (response.statusCode == 200)
                {
                    success = true;
                }
                else
                {
                    ErrorInfo info = null;
                    if (response.payload != null)
                    {
                        // Read only when a body is present. A body that does not parse as
                        // ErrorInfo and throws is handled by the catch block below.
                        info = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding, null, null);
                    }


                    // The decision rests on the request object, not on the response.
                    // activeSpecified is set by both callers, so active alone picks the branch.
                    if (cfa.activeSpecified && cfa.active)
                    {
                        if (info != null)
                        {
                            // ringSplash is set by SetCallForwardingAlways, so this log prints
                            // the requested value.
                            BwLog.LogWarningMiddleLevel(string.Format("Error setting CallForwardingAlways for user {0} to number {1} (ringSplash: {2}). ErrorCode: {3}, Reason: {4}, ErrorCode: {5}, ErrorMessage: {6}",
                                       userID, cfa.forwardToPhoneNumber?.Value, cfa.ringSplashSpecified ? cfa.ringSplash.ToString() : false.ToString(),
                                       response.statusCode.ToString(), response.reason,
                                       info.errorCode.ToString(), info.summary), _connectConfig.TenantId);
                        }
                        else
                        {
                            BwLog.LogWarningMiddleLevel(string.Format("Error setting CallForwardingAlways for user {0} to number {1} (ringSplash: {2}). ErrorCode: {3}, Reason: {4}",
                                       userID, cfa.forwardToPhoneNumber?.Value, cfa.ringSplashSpecified ? cfa.ringSplash.ToString() : false.ToString(),
                                       response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                        }
                    }
                    else
                    {
                        // Reached for cancel requests. Neither message here reads the number,
                        // which is null for a cancel.
                        if (info != null)
                        {
                            BwLog.LogWarningMiddleLevel(string.Format("Error canceling CallForwardingAlways for user {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}",
                                       userID,
                                       response.statusCode.ToString(), response.reason,
                                       info.errorCode.ToString(), info.summary), _connectConfig.TenantId);
                        }
                        else
                        {
                            BwLog.LogWarningMiddleLevel(string.Format("Error canceling CallForwardingAlways for user {0}. ErrorCode: {1}, Reason: {2}", userID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                        }
                    }
                }
                
            }
            catch (Exception e)
            {
                // The exception is logged with the tenant id, and success stays false.
                BwLog.LogExceptionMiddleLevel(
                    "Error processing cti forwarding Response for user: " + userID, e, _connectConfig.TenantId);
            }
            finally
            {
                // Released in finally, so set and cancel callers never wait longer than the
                // response, even when parsing or logging throws.
                finished.Set();
            }
        }


        /// <summary>
        /// Same GET pattern as the always case, sent to the busy URI. It returns null on a non-200
        /// status, when handling the reply throws, or after a 30-second timeout.
        /// </summary>
        public CallForwardingBusy GetCallForwardingBusy(string userId)
        {
            GetCallForwardingBusyRequest cfbRequest = new GetCallForwardingBusyRequest();
            cfbRequest.@params = new SubscriberIDParams(userId);

            cfbRequest.method = "GET";
            cfbRequest.uri = string.Format(callForwardingBusyUri, _actionUrl);
            cfbRequest.version = "20.0";

            // A GET still needs a payload element, so an empty payload is serialized as the body.
            EmptyPayload emptyPayload = new EmptyPayload();

            XmlDocument xDoc = new XmlDocument();
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("xsi", "http://schema.broadsoft.com/xsi");

            xDoc.LoadXml(SerializeManager.SerializeObject(emptyPayload, typeof(EmptyPayload), _encoding, true, namespaces));
            cfbRequest.payload = xDoc.DocumentElement;

            Request request = new Request();

            namespaces.Add("cti", "http://schema.broadsoft.com/Cti");

            // The body element is serialized inside the request before LoadXml replaces the
            // document's contents.
            xDoc.LoadXml(SerializeManager.SerializeObject(cfbRequest, typeof(GetCallForwardingBusyRequest), _encoding, true, namespaces, new Type[] {typeof (Parameters.SubscriberIDParams)}));
            request.payload = xDoc.DocumentElement;

            ManualResetEvent finished = new ManualResetEvent(false);
            // Written by the callback through the captured variable. It is still null if no
            // response arrives in time.
            CallForwardingBusy cfb = null;

            _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
                                                      {GetCallForwardingBusyResponseHandler(resp, userId, finished, out cfb);}
                                              );

            // The event is signalled only from the handler's finally block, so a false result here
            // means the callback had not finished within 30000 ms.
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Set CallForwardingBusy for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), _connectConfig.TenantId);
            }

            return cfb;
        }

        /// <summary>
        /// Maps the reply to a busy object with two fields only: active, which is false when
        /// unspecified, and the number, which is empty when missing. Failures are logged and leave
        /// cfb null.
        /// </summary>
        private void GetCallForwardingBusyResponseHandler(Response response, string userID, ManualResetEvent finished, out CallForwardingBusy cfb)
        {
            cfb = null;

            try
            {
                if (response.statusCode == 200)
                {
                    BroadWorksSchema.Release.R20_0.CallForwardingBusy cfbResponse =
                        (BroadWorksSchema.Release.R20_0.CallForwardingBusy)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R20_0.CallForwardingBusy), _encoding, null, null);

                    // For example, a reply with active specified as true and number 1000 yields
                    // (true, "1000"). A reply carrying neither field yields (false, "").
                    cfb = new CallForwardingBusy(cfbResponse.activeSpecified ? cfbResponse.active : false,
                                                  cfbResponse.forwardToPhoneNumber != null ? cfbResponse.forwardToPhoneNumber.Value : "");
                }
                else
                {
                    ErrorInfo info = null;
                    if (response.payload != null)
                    {
                        info =
                            (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding, null, null);
                    }

                    // The detailed warning is used only when a body was present and parsed as
                    // ErrorInfo.
                    if (info != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error getting CallForwardingBusy for user {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}",
                                   userID, response.statusCode.ToString(), response.reason,
                                   info.errorCode.ToString(), info.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error getting CallForwardingBusy for user {0}. ErrorCode: {1}, Reason: {2}", userID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }                
            }
            catch (Exception e)
            {
                BwLog.LogExceptionMiddleLevel(
                    "Error processing get CallForwardingBusy Response for user: " + userID, e, _connectConfig.TenantId);
            }
            finally
            {
                // Released in finally, so the caller is freed after success, after failure and
                // after exceptions alike.
                finished.Set();

            }
        }

        /// <summary>
        /// Turns busy forwarding on to forwardNumber with a PUT. Unlike the always case, there is
        /// no ringSplash field to send. It returns true only for a 200 reply within 30 seconds.
        /// </summary>
        public bool SetCallForwardingBusy(string userId, string forwardNumber)
        {
            ModifyCallForwardingBusyRequest cfbRequest = new ModifyCallForwardingBusyRequest();
            cfbRequest.@params = new SubscriberIDParams(userId);
            cfbRequest.method = "PUT";
            cfbRequest.uri = string.Format(callForwardingBusyUri, _actionUrl);
            cfbRequest.version = "20.0";

            BroadWorksSchema.Release.R20_0.CallForwardingBusy cfb = new BroadWorksSchema.Release.R20_0.CallForwardingBusy();
            cfb.active = true;
            // Marked as specified together with its value, so active true is part of the body.
            cfb.activeSpecified = true;

            cfb.forwardToPhoneNumber = new Address();
            // forwardNumber is not validated here and is placed in the address exactly as given.
            cfb.forwardToPhoneNumber.Value = forwardNumber;

            XmlDocument xDoc = new XmlDocument();
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("xsi", "http://schema.broadsoft.com/xsi");

            // The body is serialized with only the xsi prefix. The cti prefix is added afterwards
            // for the outer request.
            xDoc.LoadXml(SerializeManager.SerializeObject(cfb, typeof(BroadWorksSchema.Release.R20_0.CallForwardingBusy), _encoding, true, namespaces));

            cfbRequest.payload = xDoc.DocumentElement;

            Request request = new Request();

            namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
            xDoc.LoadXml(SerializeManager.SerializeObject(cfbRequest, typeof(ModifyCallForwardingBusyRequest), _encoding, true, namespaces, new Type[] { typeof(Parameters.SubscriberIDParams) }));
            request.payload = xDoc.DocumentElement;

            ManualResetEvent finished = new ManualResetEvent(false);
            // Stays false on timeout, on any status other than 200, and on a handler exception.
            bool success = false;

            // The same busy handler is used by CancelCallForwardingBusy. It receives cfb so it can
            // tell set from cancel.
            _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
                                                       {CallForwardingBusyResponseHandler(resp, userId, cfb, finished, out success);}
                                              );

            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Set CallForwardingBusy for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), _connectConfig.TenantId);
            }

            return success;
        }

        /// <summary>
        /// Handler shared by set and cancel of busy forwarding. Status 200 alone means success, and
        /// the reply body is then ignored. Otherwise the warning wording comes from the request's
        /// active flag, and errorCode and summary are added when ErrorInfo parses.
        /// </summary>
        private void CallForwardingBusyResponseHandler(Response response, string userID, BroadWorksSchema.Release.R20_0.CallForwardingBusy cfb, ManualResetEvent finished, out bool success)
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
                    ErrorInfo info = null;
                    if (response.payload != null)
                    {
                        info =
                            (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding, null, null);
                    }


                    // An active-true request, as built by SetCallForwardingBusy, selects the
                    // setting message, which includes the requested number.
                    if (cfb.activeSpecified && cfb.active)
                    {
                        if (info != null)
                        {
                            BwLog.LogWarningMiddleLevel(string.Format("Error setting CallForwardingBusy for user {0} to number {1}. ErrorCode: {2}, Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}",
                                       userID, cfb.forwardToPhoneNumber?.Value,
                                       response.statusCode.ToString(), response.reason,
                                       info.errorCode.ToString(), info.summary), _connectConfig.TenantId);
                        }
                        else
                        {
                            BwLog.LogWarningMiddleLevel(string.Format("Error setting CallForwardingBusy for user {0} to number {1}. ErrorCode: {2}, Reason: {3}",
                                       userID, cfb.forwardToPhoneNumber?.Value,
                                       response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                        }
                    }
                    else
                    {
                        // The cancel branch. These messages never read the number, which is null
                        // for a cancel.
                        if (info != null)
                        {
                            BwLog.LogWarningMiddleLevel(string.Format("Error canceling CallForwardingBusy for user {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}",
                                       userID,
                                       response.statusCode.ToString(), response.reason,
                                       info.errorCode.ToString(), info.summary), _connectConfig.TenantId);
                        }
                        else
                        {
                            BwLog.LogWarningMiddleLevel(string.Format("Error canceling CallForwardingBusy for user {0}. ErrorCode: {1}, Reason: {2}", userID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                        }
                    }
                }                
            }
            catch (Exception e)
            {
                BwLog.LogExceptionMiddleLevel(
                    "Error processing cti CallForwardingBusy Response for user: " + userID, e, _connectConfig.TenantId);
            }
            finally
            {
                // Released in finally, so the blocked caller is freed even when deserialization or
                // logging throws.
                finished.Set();
            }
        }


        /// <summary>
        /// Turns busy forwarding off by PUTting active false with no number. It returns true only
        /// for a 200 reply within 30 seconds.
        /// </summary>
        public bool CancelCallForwardingBusy(string userId)
        {
            ModifyCallForwardingBusyRequest cfbRequest = new ModifyCallForwardingBusyRequest();
            cfbRequest.@params = new SubscriberIDParams(userId);
            cfbRequest.method = "PUT";
            cfbRequest.uri = string.Format(callForwardingBusyUri, _actionUrl);
            cfbRequest.version = "20.0";

            BroadWorksSchema.Release.R20_0.CallForwardingBusy cfb = new BroadWorksSchema.Release.R20_0.CallForwardingBusy();
            cfb.active = false;
            // The flag is marked as specified so the false value is sent and not treated as
            // absent.
            cfb.activeSpecified = true;
            // No number is sent with a cancel. The handler's cancel branch does not read it.
            cfb.forwardToPhoneNumber = null;

            XmlDocument xDoc = new XmlDocument();
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("xsi", "http://schema.broadsoft.com/xsi");

            xDoc.LoadXml(SerializeManager.SerializeObject(cfb, typeof(BroadWorksSchema.Release.R20_0.CallForwardingBusy), _encoding, true, namespaces));

            cfbRequest.payload = xDoc.DocumentElement;

            Request request = new Request();

            namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
            xDoc.LoadXml(SerializeManager.SerializeObject(cfbRequest, typeof(ModifyCallForwardingBusyRequest), _encoding, true, namespaces, new Type[] { typeof(Parameters.SubscriberIDParams) }));
            request.payload = xDoc.DocumentElement;

            ManualResetEvent finished = new ManualResetEvent(false);
            bool success = false;

            // Passing cfb with active false routes any failure to the canceling messages.
            _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
                                                       {CallForwardingBusyResponseHandler(resp, userId, cfb, finished, out success);}
                                              );

            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Cancel CallForwardingBusy for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), _connectConfig.TenantId);
            }

            return success;
        }



        /// <summary>
        /// Same GET pattern sent to the no-answer URI. It returns null on a non-200 status, when
        /// handling the reply throws, or after a 30-second timeout.
        /// </summary>
        public CallForwardingNoAnswer GetCallForwardingNoAnswer(string userId)
        {
            GetCallForwardingNoAnswerRequest cfnaRequest = new GetCallForwardingNoAnswerRequest();
            cfnaRequest.@params = new SubscriberIDParams( userId);
            cfnaRequest.method = "GET";
            cfnaRequest.uri = string.Format(callForwardingNoAnswerUri, _actionUrl);
            cfnaRequest.version = "20.0";

            // The GET body is an empty payload, serialized with only the xsi prefix.
            EmptyPayload emptyPayload = new EmptyPayload();

            XmlDocument xDoc = new XmlDocument();
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("xsi", "http://schema.broadsoft.com/xsi");

            xDoc.LoadXml(SerializeManager.SerializeObject(emptyPayload, typeof(EmptyPayload), _encoding, true, namespaces));

            cfnaRequest.payload = xDoc.DocumentElement;

            Request request = new Request();

            namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
            // The inner body is serialized as part of this request before LoadXml replaces the
            // document.
            xDoc.LoadXml(SerializeManager.SerializeObject(cfnaRequest, typeof(GetCallForwardingNoAnswerRequest), _encoding, true, namespaces, new Type[] { typeof(Parameters.SubscriberIDParams) }));
            request.payload = xDoc.DocumentElement;

            ManualResetEvent finished = new ManualResetEvent(false);
            // Written by the callback through the captured variable. It is null when the wait
            // times out before the handler has run.
            CallForwardingNoAnswer cfna = null;

            _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
                                                     { GetCallForwardingNoAnswerResponseHandler(resp, userId, finished, out cfna); }
                                              );

            // On timeout, the method returns without a result. A later response still runs the
            // handler, but its value does not reach this caller.
            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Get CallForwardingNoAnswer for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), _connectConfig.TenantId);
            }

            return cfna;
        }

        /// <summary>
        /// Maps a no-answer reply to the presence object. Failures are logged and leave cfna null,
        /// including a 200 reply without a payload, where reading OuterXml throws.
        /// </summary>
        private void GetCallForwardingNoAnswerResponseHandler(Response response, string userID, ManualResetEvent finished, out CallForwardingNoAnswer cfna)
        {
            cfna = null;

            try
            {
                if (response.statusCode == 200)
                {
                    BroadWorksSchema.Release.R20_0.CallForwardingNoAnswer cfnaResponse =
                        (BroadWorksSchema.Release.R20_0.CallForwardingNoAnswer)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R20_0.CallForwardingNoAnswer), _encoding, null, null);

                    // numberOfRings becomes 0 when unspecified, so an explicit 0 cannot be told
                    // apart from a missing value. For example, active true, number 2000 and no
                    // ring count give (true, "2000", 0).
                    cfna = new CallForwardingNoAnswer(cfnaResponse.activeSpecified ? cfnaResponse.active : false,
                                                      cfnaResponse.forwardToPhoneNumber != null ? cfnaResponse.forwardToPhoneNumber.Value : "", 
                                                      cfnaResponse.numberOfRingsSpecified ? cfnaResponse.numberOfRings : 0);
                }
                else
                {
                    ErrorInfo info = null;
                    if (response.payload != null)
                    {
                        // Read only when a body is present. A deserialization failure goes to the
                        // catch block instead of the warnings below.
                        info =
                            (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding, null, null);
                    }

                    if (info != null)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error getting CallForwardingNoAnswer for user {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}",
                                   userID, response.statusCode.ToString(), response.reason,
                                   info.errorCode.ToString(), info.summary), _connectConfig.TenantId);
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error getting CallForwardingNoAnswer for user {0}. ErrorCode: {1}, Reason: {2}", userID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                    }
                }
            }
            catch (Exception e)
            {
                BwLog.LogExceptionMiddleLevel(
                    "Error processing get CallForwardingNoAnswer Response for user: " + userID, e, _connectConfig.TenantId); 
            }
            finally
            {
                // Released in finally, so the caller never waits the full 30 seconds once the
                // callback has run.
                finished.Set();

            }
        }

        /// <summary>
        /// Turns no-answer forwarding on with a number and a ring count. It returns true only for a
        /// 200 reply within 30 seconds.
        /// </summary>
        public bool SetCallForwardingNoAnswer(string userId, string forwardNumber, int numberOfRingsBeforeForward)
        {
            ModifyCallForwardingNoAnswerRequest cfnaRequest = new ModifyCallForwardingNoAnswerRequest();
            cfnaRequest.@params = new SubscriberIDParams( userId);
            cfnaRequest.method = "PUT";
            cfnaRequest.uri = string.Format(callForwardingNoAnswerUri, _actionUrl);
            cfnaRequest.version = "20.0";

            BroadWorksSchema.Release.R20_0.CallForwardingNoAnswer cfna = new BroadWorksSchema.Release.R20_0.CallForwardingNoAnswer();
            cfna.active = true;
            cfna.activeSpecified = true;

            cfna.forwardToPhoneNumber = new Address();
            // forwardNumber is placed in the address as given, without validation.
            cfna.forwardToPhoneNumber.Value = forwardNumber;

            // Marked as specified so the ring count is always part of the PUT body, even when it
            // is 0. numberOfRingsBeforeForward is not range-checked here.
            cfna.numberOfRingsSpecified = true;
            cfna.numberOfRings = numberOfRingsBeforeForward;
            
            XmlDocument xDoc = new XmlDocument();
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("xsi", "http://schema.broadsoft.com/xsi");

            xDoc.LoadXml(SerializeManager.SerializeObject(cfna, typeof(BroadWorksSchema.Release.R20_0.CallForwardingNoAnswer), _encoding, true, namespaces));

            cfnaRequest.payload = xDoc.DocumentElement;

            Request request = new Request();

            namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
            // The cti prefix has just been added, so it appears on the outer request only.
            xDoc.LoadXml(SerializeManager.SerializeObject(cfnaRequest, typeof(ModifyCallForwardingNoAnswerRequest), _encoding, true, namespaces, new Type[] { typeof(Parameters.SubscriberIDParams) }));
            request.payload = xDoc.DocumentElement;

            ManualResetEvent finished = new ManualResetEvent(false);
            bool success = false;

            // Passing cfna lets the handler choose between the setting and canceling messages.
            _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
                                                       {CallForwardingNoAnswerResponseHandler(resp, userId, cfna, finished, out success);}
                                              );

            if (!finished.WaitOne(30000))
            {
                // A timeout leaves success false unless the handler completed in the meantime.
                BwLog.LogWarningMiddleLevel(string.Format("Set CallForwardingNoAnswer for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), _connectConfig.TenantId);
            }

            return success;
        }

        /// <summary>
        /// Handler shared by set and cancel of no-answer forwarding. Only status 200 sets success.
        /// Otherwise the request's active flag chooses a setting or canceling warning, with
        /// errorCode and summary when ErrorInfo parses. The ring count is never logged.
        /// </summary>
        private void CallForwardingNoAnswerResponseHandler(Response response, string userID, BroadWorksSchema.Release.R20_0.CallForwardingNoAnswer cfna, ManualResetEvent finished, out bool success)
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
                    ErrorInfo info = null;
                    if (response.payload != null)
                    {
                        info =
                            (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding, null, null);
                    }

                    // Both callers set activeSpecified, so the request's active value alone
                    // decides which message is used.
                    if (cfna.activeSpecified && cfna.active)
                    {
                        if (info != null)
                        {
                            BwLog.LogWarningMiddleLevel(string.Format("Error setting CallForwardingNoAnswer for user {0} to number {1}. ErrorCode: {2}, Reason: {3}, ErrorCode: {4}, ErrorMessage: {5}",
                                       userID, cfna.forwardToPhoneNumber?.Value,
                                       response.statusCode.ToString(), response.reason,
                                       info.errorCode.ToString(), info.summary), _connectConfig.TenantId);
                        }
                        else
                        {
                            BwLog.LogWarningMiddleLevel(string.Format("Error setting CallForwardingNoAnswer for user {0} to number {1}. ErrorCode: {2}, Reason: {3}",
                                       userID, cfna.forwardToPhoneNumber?.Value,
                                       response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                        }
                    }
                    else
                    {
                        if (info != null)
                        {
                            BwLog.LogWarningMiddleLevel(string.Format("Error canceling CallForwardingNoAnswer for user {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}",
                                       userID,
                                       response.statusCode.ToString(), response.reason,
                                       info.errorCode.ToString(), info.summary), _connectConfig.TenantId);
                        }
                        else
                        {
                            BwLog.LogWarningMiddleLevel(string.Format("Error canceling CallForwardingNoAnswer for user {0}. ErrorCode: {1}, Reason: {2}", userID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
                        }
                    }
                }                
            }
            catch (Exception e)
            {
                // The exception is logged with the tenant id, and success stays false.
                BwLog.LogExceptionMiddleLevel(
                    "Error processing cti CallForwardingNoAnswer Response for user: " + userID, e, _connectConfig.TenantId);
            }
            finally
            {
                // Released in finally, so the waiting set or cancel caller is freed on every path.
                finished.Set();
            }
        }

        /// <summary>
        /// Turns no-answer forwarding off by PUTting active false with no number.
        /// numberOfRingsSpecified stays false, so no ring count is supplied. It returns true only
        /// for a 200 reply within 30 seconds.
        /// </summary>
        public bool CancelCallForwardingNoAnswer(string userId)
        {
            ModifyCallForwardingNoAnswerRequest cfnaRequest = new ModifyCallForwardingNoAnswerRequest();
            cfnaRequest.@params = new SubscriberIDParams(userId);
            cfnaRequest.method = "PUT";
            cfnaRequest.uri = string.Format(callForwardingNoAnswerUri, _actionUrl);
            cfnaRequest.version = "20.0";

            BroadWorksSchema.Release.R20_0.CallForwardingNoAnswer cfna = new BroadWorksSchema.Release.R20_0.CallForwardingNoAnswer();
            cfna.active = false;
            // Marked as specified so the false value is sent and not treated as absent.
            cfna.activeSpecified = true;
            // A cancel carries no number. The handler's cancel branch never reads it.
            cfna.forwardToPhoneNumber = null;

            XmlDocument xDoc = new XmlDocument();
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("xsi", "http://schema.broadsoft.com/xsi");

            xDoc.LoadXml(SerializeManager.SerializeObject(cfna, typeof(BroadWorksSchema.Release.R20_0.CallForwardingNoAnswer), _encoding, true, namespaces));

            cfnaRequest.payload = xDoc.DocumentElement;

            Request request = new Request();

            namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
            xDoc.LoadXml(SerializeManager.SerializeObject(cfnaRequest, typeof(ModifyCallForwardingNoAnswerRequest), _encoding, true, namespaces, new Type[] {typeof (Parameters.SubscriberIDParams)}));
            request.payload = xDoc.DocumentElement;

            ManualResetEvent finished = new ManualResetEvent(false);
            bool success = false;

            // cfna has active false, so any failure is reported with the canceling messages.
            _requestManager.ProcessCtiRequest(request, delegate(Response resp, Request req)
                                                       {CallForwardingNoAnswerResponseHandler(resp, userId, cfna, finished, out success);}
                                              );

            if (!finished.WaitOne(30000))
            {
                BwLog.LogWarningMiddleLevel(string.Format("Cancel CallForwardingNoAnswer for user {0}, did not return Response within 30 seconds. Ignoring any future Response.", userId), _connectConfig.TenantId);
            }

            return success;
        }



        #endregion

        #region IBwCallForwardingNotReachable Members

        /// <summary>
        /// Not-reachable forwarding does not go over CTI here. This get, and the set and cancel
        /// below, return the HTTP helper's results unchanged, including its values for failure.
        /// </summary>
        public CallForwardingNotReachable GetCallForwardingNotReachable(string userId)
        {
            return _httpCallForwarding.GetCallForwardingNotReachable(userId);
        }

        /// <summary>
        /// No check is made on forwardNumber before it is passed on.
        /// </summary>
        public bool SetCallForwardingNotReachable(string userId, string forwardNumber)
        {
            return _httpCallForwarding.SetCallForwardingNotReachable(userId, forwardNumber);
        }

        /// <summary>
        /// Uses the same HTTP helper, so a cancel shares its timeout and error behaviour with the
        /// set above.
        /// </summary>
        public bool CancelCallForwardingNotReachable(string userId)
        {
            return _httpCallForwarding.CancelCallForwardingNotReachable(userId);
        }

        #endregion

        #region IBwCallForwardingSelective Members

        /// <summary>
        /// Selective forwarding is read entirely through the HTTP helper, and its result is
        /// returned as is.
        /// </summary>
        public CallForwardingSelective GetCallForwardingSelective(string userId)
        {
            return _httpCallForwarding.GetCallForwardingSelective(userId);
        }

        /// <summary>
        /// The default number and the active flag for the whole service go straight to the HTTP
        /// helper, whose boolean result is returned.
        /// </summary>
        public bool SetCallForwardingSelectiveService(string userId, string defaultNumber, bool active)
        {
            return _httpCallForwarding.SetCallForwardingSelectiveService(userId, defaultNumber, active);
        }

        /// <summary>
        /// Sets a named criterion together with the default number and active flag, all passed on
        /// to the HTTP helper without any checks here.
        /// </summary>
        public bool SetCallForwardingSelectiveCriteria(string userId, string defaultNumber, bool active, string criteriaName)
        {
            return _httpCallForwarding.SetCallForwardingSelectiveCriteria(userId, defaultNumber, active, criteriaName);
        }

        /// <summary>
        /// Reads one named criterion through the HTTP helper. What it returns for an unknown name
        /// is decided there.
        /// </summary>
        public CallForwardingSelectiveCriteria GetCallForwardingSelectiveCriteria(string userId, string criteriaName)
        {
            return _httpCallForwarding.GetCallForwardingSelectiveCriteria(userId, criteriaName);
        }

        #endregion
    }
}
