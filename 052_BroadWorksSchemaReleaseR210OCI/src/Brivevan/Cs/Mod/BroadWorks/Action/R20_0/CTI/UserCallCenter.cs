/*
 * Changes a call center agent's ACD state or per-call-center availability by sending a CTI
 * request, and reads the agent state through the HTTP client instead. Each setter builds a
 * CallCenter body and serializes it as the payload of a SetAgentStateRequest. That request is
 * serialized again into the payload of a Request and passed to the request handler. The caller's
 * thread then blocks until SetAgentStateResponseHandler signals completion or 30 seconds pass, and
 * the method returns whatever success flag the handler has written by then.
 */
using System;
using System.Text;
using Util = Brivevan.Cs.Mod.BroadWorks.Xsi.Action.Common.CallCenter.Util;
using System.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;
using BroadWorksSchema.Release.R20_0;
using ErrorInfo = BroadWorksSchema.Release.R20_0.ErrorInfo;
using Brivevan.Cs.Mod.BroadWorks.Event;
using System.Threading;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using Brivevan.Cs.Mod.BroadWorks.Com.Parameters;
using System.Xml.Serialization;
using Brivevan.Cs.Mod.BroadWorks.Action.R20_0.HTTP;
using HttpUserCallCenter = Brivevan.Cs.Mod.BroadWorks.Action.R20_0.HTTP.UserCallCenter;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R20_0.CTI
{
	/// <summary>
	/// Reads go through the HTTP UserCallCenter built from the same configuration; writes go
	/// through the injected CTI request handler.
	/// </summary>
	public class UserCallCenter : IBwCallCenterAgent
	{
		private readonly Encoding _encoding;
		private readonly IBwctiRequestHandler<Request, Response> _requestManager;

		private readonly HttpUserCallCenter _httpUserCallCenter;

		private readonly string _actionUrl;

		private readonly BroadWorksConnectConfig _connectConfig;

		/// <summary>
		/// The base action URL fills {0}, while %subscriberid% is left in place; with a base of "x"
		/// the result is "/x/v2.0/user/%subscriberid%/services/callcenter".
		/// </summary>
		private readonly string setAgentStateUri = "/{0}/v2.0/user/%subscriberid%/services/callcenter";

		internal UserCallCenter(IBwctiRequestHandler<Request,Response> requestManager, BroadWorksConnectConfig connectConfig)
		{
			_actionUrl = connectConfig.BaseXsiActionUrl;
			_encoding = connectConfig.Encoding;
			_requestManager = requestManager;
			_httpUserCallCenter = new HttpUserCallCenter(connectConfig);
			_connectConfig = connectConfig;
		}

		/// <summary>
		/// Delegates entirely to the HTTP client, so no CTI request or wait is involved.
		/// </summary>
		public CallCenterAgent GetCallCenterAgentState(string userId)
		{
			return _httpUserCallCenter.GetCallCenterAgentState(userId);
		}

		public bool SetCallCenterAgentState(string userId, AgentState state)
		{
			SetAgentStateRequest request = new SetAgentStateRequest();
			request.@params = new SubscriberIDParams(userId);
			request.method = "PUT";
			request.uri = string.Format(setAgentStateUri, _actionUrl);
			request.version = "20.0";

			// The outgoing DNIS and unavailable code are set to null so the body carries only the
			// ACD state.
			CallCenter cc = new CallCenter {agentACDState = Util.GetAgentState(state), agentACDStateSpecified = true, outgoingCallDNIS = null, agentUnavailableCode = null};

			XmlDocument doc = new XmlDocument();
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add("xsi", "http://schema.broadsoft.com/xsi");

			// At this point only the xsi prefix is registered, so the inner CallCenter body is
			// serialized without the cti prefix.
			doc.LoadXml(SerializeManager.SerializeObject(cc, typeof(CallCenter), _encoding, true, ns));
			request.payload = doc.DocumentElement;

			Request req = new Request();
			// The cti prefix is added after the inner body has been serialized, so only the outer
			// request uses it.
			ns.Add("cti", "http://schema.broadsoft.com/Cti");

			doc.LoadXml(SerializeManager.SerializeObject(request, typeof(SetAgentStateRequest), _encoding, true, ns, typeof(SubscriberIDParams)));
			req.payload = doc.DocumentElement;

			// The callback may run on another thread; the event lets this thread wait for it, and
			// the handler writes the captured result.
			ManualResetEvent finished = new ManualResetEvent(false);
			bool result = false;
			_requestManager.ProcessCtiRequest(req,
			                          delegate(Response resp, Request sentRequest)
			                          	{
			                          		SetAgentStateResponseHandler(resp, userId, cc, finished, out result);
			                          	});

			// On timeout only a warning is logged and false is returned, unless the handler has
			// already written true.
			if (!finished.WaitOne(30 * 1000))
			{
				BwLog.LogWarningMiddleLevel(string.Format("Set agent state ({0}) for user {1}, did not return Response within 30 seconds. Ignoring any future Response.", ((cc.agentACDStateSpecified) ? cc.agentACDState.ToString() : "N/A"), userId), _connectConfig.TenantId);
			}

			return result;
		}

		public bool SetCallCenterAgentAvailability(string userId, string callCenterId, bool available)
		{
			SetAgentStateRequest request = new SetAgentStateRequest();
			request.@params = new SubscriberIDParams(userId);
			request.method = "PUT";
			request.uri = string.Format(setAgentStateUri, _actionUrl);
			request.version = "20.0";

			CallCenter cc = new CallCenter();
			// With the state marked unspecified, the body carries only the call center list with
			// one entry, so the ACD state is not changed.
			cc.agentACDStateSpecified = false;

			CallCenterDetails ccDetails = new CallCenterDetails();
			ccDetails.available = available;
			ccDetails.availableSpecified = true;
			ccDetails.serviceUserId = callCenterId;

			cc.callCenterList = new CallCenterDetails[] { ccDetails };

			XmlDocument doc = new XmlDocument();
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add("xsi", "http://schema.broadsoft.com/xsi");

			doc.LoadXml(SerializeManager.SerializeObject(cc, typeof(CallCenter), _encoding, true, ns));
			request.payload = doc.DocumentElement;

			Request req = new Request();
			ns.Add("cti", "http://schema.broadsoft.com/Cti");

			doc.LoadXml(SerializeManager.SerializeObject(request, typeof(SetAgentStateRequest), _encoding, true, ns, typeof(SubscriberIDParams)));
			req.payload = doc.DocumentElement;

			ManualResetEvent finished = new ManualResetEvent(false);
			bool result = false;
			_requestManager.ProcessCtiRequest(req, delegate(Response resp, Request sentRequest) { SetAgentStateResponseHandler(resp, userId, cc, finished, out result); });

			if (!finished.WaitOne(30 * 1000))
			{
				// The log text shows "Login" when available is true and "Logout" when it is false.
				BwLog.LogWarningMiddleLevel(String.Format("Set Call Center Agent Availability for user: {0}, {1} on callcenter {2}, did not return Response within 30 seconds. Ignoring any future Response.", userId, (available ? "Login" : "Logout"), callCenterId), _connectConfig.TenantId);
			}

			return result;
		}

		/// <summary>
		/// Shared by both setters as the CTI callback; the success flag is written through the out
		/// parameter into the caller's captured result.
		/// </summary>
		private void SetAgentStateResponseHandler(Response response, string userID, CallCenter cc, ManualResetEvent finished, out bool success)
		{
			success = false;

			try
			{
				// Only status 200 counts as success; any other code is logged, and the error
				// details are included only when a payload exists and deserializes.
				if (response.statusCode != 200)
				{
					ErrorInfo info = null;

					if (response.payload != null)
					{
						info = (ErrorInfo) SerializeManager.DeserializeObject(response.payload.OuterXml, typeof (ErrorInfo), _encoding);
					}

					if (info != null)
					{
						BwLog.LogWarningMiddleLevel(String.Format("Error setting agent state/availability for user {0}. ErrorCode: {1}, Reason: {2}, ErrorCode: {3}, ErrorMessage: {4}", userID, response.statusCode.ToString(), response.reason, info.errorCode.ToString(), info.summary), _connectConfig.TenantId);
					}
					else
					{
						BwLog.LogWarningMiddleLevel(String.Format("Error setting agent state/availability for user {0}. ErrorCode: {1}, Reason: {2}", userID, response.statusCode.ToString(), response.reason), _connectConfig.TenantId);
					}
				}
				else
				{
					success = true;
				}
			}
			catch (Exception e)
			{
				// A failure while deserializing or logging is caught here, so success stays false
				// and the exception does not reach the request handler.
				BwLog.LogExceptionMiddleLevel("Error processing cti set agent state/availability Response for user: " + userID, e, null);
			}
			finally
			{
				// Signalled in finally so the waiting setter wakes even when processing throws.
				finished.Set();
			}
		}
	}
}
