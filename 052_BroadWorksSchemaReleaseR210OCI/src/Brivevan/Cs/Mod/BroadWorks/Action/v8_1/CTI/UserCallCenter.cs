/*
 * Reads a user's call center agent state through an HTTP helper and changes it through CTI
 * requests. Either the ACD state or the availability for one call center is written. Both setters
 * follow the same path: a CallCenter payload is serialized to XML, placed inside a
 * SetAgentStateRequest with the subscriber parameters, and serialized again into a Request's
 * payload. That Request goes to the request manager with a callback, and the caller blocks on a
 * ManualResetEvent for up to 30 seconds. SetAgentStateResponseHandler runs in the callback; it
 * sets the result and always signals the event.
 */
using System;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Event;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

using BroadWorksSchema.Release.R17_sp4;
using ErrorInfo = BroadWorksSchema.Release.R17_sp4.ErrorInfo;

namespace Brivevan.Cs.Mod.BroadWorks.Action.v8_1.CTI
{
    public class UserCallCenter: IBwCallCenterAgent
    {
        #region Private variables

        private readonly Encoding _encoding;
        private readonly IBwctiRequestHandler<Request, Response> _requestManager;
        /// <summary>
        /// Reads go through this HTTP helper, while writes go through _requestManager as CTI
        /// requests.
        /// </summary>
        private readonly HTTP.UserCallCenter _httpUserCallCenter;

        private readonly string _actionUrl;

        #endregion


        #region Event and Action Uris in exact order they are defined.
        /// <summary>
        /// Only {0} is filled here, with _actionUrl; %subscriberid% stays in the URI as written.
        /// For example, an action URL of "xsi-actions" gives
        /// "/xsi-actions/v2.0/user/%subscriberid%/services/callcenter".
        /// </summary>
        private string setAgentStateUri = "/{0}/v2.0/user/%subscriberid%/services/callcenter";


        #endregion


        #region Constructors and Destructors

        /// <summary>
        /// Both this object and the HTTP helper it creates take their settings from the same
        /// connectConfig.
        /// </summary>
        internal UserCallCenter(IBwctiRequestHandler<Request, Response> requestManager, BroadWorksConnectConfig connectConfig)
        {
            _actionUrl = connectConfig.BaseXsiActionUrl;
            _encoding = connectConfig.Encoding;
            _requestManager = requestManager;
            _httpUserCallCenter = new HTTP.UserCallCenter(connectConfig);
        }

        #endregion
        
        #region IBwUserCallCenter Members

        /// <summary>
        /// Gets a user't call center agent status.
        /// </summary>
        /// <param name="userId">The user to get from</param>
        /// <returns>The call center agent status info</returns>
        public CallCenterAgent GetCallCenterAgentState(string userId)
        {
            // Answered entirely by the HTTP helper, with no CTI round trip and no 30 second wait.
            return _httpUserCallCenter.GetCallCenterAgentState(userId);
        }

        /// <summary>
        /// Sets a user to an agent state
        /// </summary>
        /// <param name="userId">The user to set</param>
        /// <param name="state">The new state</param>
        /// <returns>true on succes else false</returns>
        public bool SetCallCenterAgentState(string userId, AgentState state)
        {
            SetAgentStateRequest request = new SetAgentStateRequest();
            request.@params = new Parameters.SubscriberIDParams(userId);
            request.method = "PUT";
            request.uri = string.Format(setAgentStateUri, _actionUrl);
            request.version = "17.sp4";

            CallCenter callCenter = new CallCenter();
            // The AgentState is mapped to the schema value by Util.GetAgentState. The matching
            // Specified flag must be true, or XmlSerializer leaves agentACDState out of the XML.
            callCenter.agentACDState = Util.GetAgentState(state);
            callCenter.agentACDStateSpecified = true;
            callCenter.outgoingCallDNIS = null; // Not supported in this context.
            callCenter.agentUnavailableCode = null; // Not supported in this context.

            XmlDocument doc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");

            // The inner payload is serialized with only the xsi prefix, and its root element
            // becomes the request payload.
            doc.LoadXml(SerializeManager.SerializeObject(callCenter, typeof(CallCenter), _encoding, true, ns));
            request.payload = doc.DocumentElement;

            Request req = new Request();
            // The cti prefix is added to the same namespace set before the outer request is
            // serialized. SubscriberIDParams is passed as an extra type so the serializer can
            // handle the concrete type assigned to @params.
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(SerializeManager.SerializeObject(request, typeof(SetAgentStateRequest), _encoding, true, ns, typeof(Parameters.SubscriberIDParams)));
            req.payload = doc.DocumentElement;

            // The anonymous delegate captures both the event and result, so the handler's out
            // parameter writes straight into this method's local.
            ManualResetEvent finished = new ManualResetEvent(false);
            bool result = false;

            // The callback may run on another thread, and the wait below is what turns this into a
            // blocking call.
            _requestManager.ProcessCtiRequest(req, delegate(Response resp, Request r)
                {
                    SetAgentStateResponseHandler(resp, userId, callCenter, finished, out result);
                }
            );

            // The wait lasts 30000 ms. On timeout the method returns result as it stands, which is
            // normally still false.
            if (!finished.WaitOne(30000))
            {
                // Timed out!
                BwLog.LogWarningMiddleLevel(
                    string.Format(
                        "Set agent state ({0}) for user {1}, did not return Response within 30 seconds. Ignoring any future Response.",
                        callCenter.agentACDStateSpecified ? callCenter.agentACDState.ToString() : "N/A", userId));
            }

            return result;
        }
        #region Call Center Agent Services

        /// <summary>
        /// Sets the availibility for a specific call center
        /// </summary>
        /// <param name="userId">The user to set</param>
        /// <param name="callCenterId">The call center to set availibility on</param>
        /// <param name="available">true if user is available</param>
        /// <returns>true on success else false</returns>
        public bool SetCallCenterAgentAvailability(string userId, string callCenterId, bool available)
        {
            SetAgentStateRequest request = new SetAgentStateRequest();
            request.@params = new Parameters.SubscriberIDParams(userId);
            request.method = "PUT";
            request.uri = string.Format(setAgentStateUri, _actionUrl);
            request.version = "17.sp4";

            CallCenter callCenter = new CallCenter();
            // With agentACDStateSpecified false, no ACD state is sent; only the availability entry
            // in callCenterList is sent.
            callCenter.agentACDStateSpecified = false;
            CallCenterDetails callCenterDetails=new CallCenterDetails();
            callCenterDetails.available = available;
            callCenterDetails.availableSpecified = true;
            callCenterDetails.serviceUserId = callCenterId;
            // A one-element list carries the availability flag for the single call center
            // identified by callCenterId.
            callCenter.callCenterList=new CallCenterDetails[]{callCenterDetails};

            XmlDocument doc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");

            doc.LoadXml(SerializeManager.SerializeObject(callCenter, typeof(CallCenter), _encoding, true, ns));
            request.payload = doc.DocumentElement;

            Request req = new Request();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            doc.LoadXml(SerializeManager.SerializeObject(request, typeof(SetAgentStateRequest), _encoding, true, ns, typeof(Parameters.SubscriberIDParams)));
            req.payload = doc.DocumentElement;

            ManualResetEvent finished = new ManualResetEvent(false);
            bool result = false;

            _requestManager.ProcessCtiRequest(req,
                delegate(Response resp, Request r)
                {
                    // This shares its response handler with SetCallCenterAgentState, so success
                    // means the same thing: a 200 status.
                    SetAgentStateResponseHandler(resp, userId, callCenter, finished, out result);
                }
            );

            // The timeout message reports available as "Login" and unavailable as "Logout".
            if (!finished.WaitOne(30000))
            {
                // Timed out!
                BwLog.LogWarningMiddleLevel(
                    string.Format(
                        "Set Call Center Agent Availability for user: {0}, {1} on callcenter {2}, did not return Response within 30 seconds. Ignoring any future Response.",
                        userId,
                        available ? "Login" : "Logout",
                        callCenterId));
            }

            return result;
        }

        /// <summary>
        /// Sets success to true only for status 200. Any other status is logged, with the ErrorInfo
        /// details when the payload has them.
        /// </summary>
        private void SetAgentStateResponseHandler(Response response, string userID, CallCenter cc, ManualResetEvent finished, out bool success)
        {
            // An out parameter must be assigned on every path, so it starts as false before
            // anything can throw.
            success = false;

            try
            {
                if (response.statusCode == 200)
                {
                    success = true;
                }
                else
                {
                    // Try to see if we got any extra error Data.
                    ErrorInfo ei = null;

                    if (response.payload != null)
                    {
                        // A non-200 payload is read as ErrorInfo. If that deserialization throws,
                        // the catch below logs it and success stays false.
                        ei = (ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(ErrorInfo), _encoding);
                    }

                    if (ei != null)
                    {
                        BwLog.LogWarningMiddleLevel(
                            string.Format(
                                "Error setting agent state/availability for user {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}", 
                                userID, 
                                response.statusCode.ToString(), 
                                response.reason, 
                                ei.errorCode.ToString(), 
                                ei.summary));
                    }
                    else
                    {
                        BwLog.LogWarningMiddleLevel(
                            string.Format(
                                "Error setting agent state/availability for user {0}. ErrorCode: {1}, Reason: {2}", 
                                userID, 
                                response.statusCode.ToString(), 
                                response.reason));
                    }
                }
            }
            catch (Exception e)
            {
                BwLog.LogExceptionMiddleLevel("Error processing cti set agent state/availability Response for user: " + userID, e);
            }
            finally
            {
                // The event is set in finally so that a failure while deserializing or logging
                // cannot leave the caller waiting the full 30 seconds.
                finished.Set();
            }
        }
        #endregion
        #endregion

    }
}
