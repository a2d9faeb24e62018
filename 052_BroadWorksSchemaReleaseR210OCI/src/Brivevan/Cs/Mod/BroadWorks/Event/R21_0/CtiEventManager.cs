/*
 * Builds and reads the release 21.0 CTI event-channel messages. CtiChannelMessageFac turns channel
 * add, update and delete calls into Request objects whose payload is a nested XML element, and
 * produces the keepalive reply and event acknowledgement strings. CtiEventManager passes this
 * factory and a CtiProtocolManager to its generic base manager. It stamps each outgoing request
 * with credentials, an id and the session, and reads channel and error details back out of
 * response payloads. At construction it runs each build and parse path once on sample messages and
 * logs any failure instead of throwing it.
 */
#region

using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;

#endregion

namespace Brivevan.Cs.Mod.BroadWorks.Event.R21_0
{
	/// <summary>
	/// Builds the outgoing channel requests and the replies to keepalives and events, using the
	/// shared Encoding and SerializeManager from its base class.
	/// </summary>
	internal class CtiChannelMessageFac : BaseBwctiChannelMessageFac<BroadWorksSchema.Release.R21_0.Request, BroadWorksSchema.Release.R21_0.BaseEvent>
	{
		private const string Xsiversion = "21.0";
		/// <summary>
		/// Formatted with BaseXsiEventUrl, so a base of "events" gives "/events/v2.0/channel"; add,
		/// update and delete all POST to this same uri.
		/// </summary>
		private const string EventChannelUri = "/{0}/v2.0/channel";

		public CtiChannelMessageFac(BroadWorksConnectConfig connectConfig)
			: base(connectConfig)
		{
		}

		/// <summary>
		/// The returned request carries only version and payload; requestId, sessionId and
		/// credentials are filled in later by SetRequestProperties in the manager below.
		/// </summary>
		public override BroadWorksSchema.Release.R21_0.Request AddChannelRequest(string channelSetId, int weight, int priority, int expiresInSec)
		{
			var channelRequest = new BroadWorksSchema.Release.R21_0.AddChannelRequest
			{
				version = Xsiversion,
				method = "POST",
				uri = string.Format(EventChannelUri, ConnectConfig.BaseXsiEventUrl),
				@params = new object()
			};
			// With XmlSerializer, an optional value-type member is written only when its matching
			// Specified flag is true, so without these flags expires, priority and weight would be
			// left out.
			var channel = new BroadWorksSchema.Release.R21_0.Channel
			               	{
			               		channelSetId = channelSetId,
			               		expires = expiresInSec,
			               		expiresSpecified = true,
			               		priority = priority,
			               		prioritySpecified = true,
			               		weight = weight,
			               		weightSpecified = true
			               	};
			// Two-stage build: the Channel is serialized and its root element becomes the
			// AddChannelRequest payload, then that wrapper is serialized and its root becomes the
			// Request payload.
			var doc = new XmlDocument();
			var namespaces = new XmlSerializerNamespaces();
			namespaces.Add("xsi", "http://schema.broadsoft.com/xsi");
			doc.LoadXml(SerializeManager.SerializeObject(channel,
				typeof (BroadWorksSchema.Release.R21_0.Channel), Encoding, true, namespaces));
			channelRequest.payload = doc.DocumentElement;
			var request = new BroadWorksSchema.Release.R21_0.Request {version = Xsiversion};
			// The same namespace set is reused, so the outer serialization declares both the xsi
			// and cti prefixes.
			namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
			// The argument is serialized before LoadXml replaces doc's contents, so the payload
			// element taken above is written into the outer request first.
			doc.LoadXml(SerializeManager.SerializeObject(channelRequest,
				typeof (BroadWorksSchema.Release.R21_0.AddChannelRequest), Encoding, true, namespaces));
			request.payload = doc.DocumentElement;
			return request;
		}

		/// <summary>
		/// Same two-stage build as AddChannelRequest, except that the inner Channel also carries
		/// the channelId of the channel being refreshed.
		/// </summary>
		public override BroadWorksSchema.Release.R21_0.Request UpdateChannelRequest(string channelId,
			int expiresInSec, string channelSetId, int weight, int priority)
		{
			BroadWorksSchema.Release.R21_0.UpdateChannelRequest channelRequest = new BroadWorksSchema.Release.R21_0.UpdateChannelRequest()
				{
					version = Xsiversion,
					method = "POST",
					uri = string.Format(EventChannelUri, ConnectConfig.BaseXsiEventUrl),
					@params = new object()
				};
			channelRequest.version = Xsiversion;
			BroadWorksSchema.Release.R21_0.Channel channel = new BroadWorksSchema.Release.R21_0.Channel
			{
				channelId = channelId,
				expires = expiresInSec,
				expiresSpecified = true,
				channelSetId = channelSetId,
				priority = priority,
				prioritySpecified = true,
				weight = weight,
				weightSpecified = true
			};
			var doc = new XmlDocument();
			var namespaces = new XmlSerializerNamespaces();
			namespaces.Add("xsi", "http://schema.broadsoft.com/xsi");
			doc.LoadXml(SerializeManager.SerializeObject(channel, typeof(BroadWorksSchema.Release.R21_0.Channel),
				Encoding, true, namespaces));
			channelRequest.payload = doc.DocumentElement;
			var request = new BroadWorksSchema.Release.R21_0.Request {version = Xsiversion};
			namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
			doc.LoadXml(SerializeManager.SerializeObject(channelRequest, typeof(BroadWorksSchema.Release.R21_0.UpdateChannelRequest),
				Encoding, true, namespaces));
			request.payload = doc.DocumentElement;
			return request;
		}

		public override BroadWorksSchema.Release.R21_0.Request DeleteChannelRequest(string channelId)
		{
			BroadWorksSchema.Release.R21_0.DeleteChannelRequest channelRequest = new BroadWorksSchema.Release.R21_0.DeleteChannelRequest
			{
				version = Xsiversion,
				method = "POST",
				uri = string.Format(EventChannelUri, ConnectConfig.BaseXsiEventUrl),
				@params = new ChannelIdParams(channelId)
			};
			channelRequest.version = Xsiversion;
			var request = new BroadWorksSchema.Release.R21_0.Request {version = Xsiversion};
			XmlDocument doc = new XmlDocument();
			var namespaces = new XmlSerializerNamespaces();
			namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
			// Because @params is typed as object, ChannelIdParams is passed as an extra type so
			// the serializer can write its runtime type.
			doc.LoadXml(SerializeManager.SerializeObject(channelRequest, typeof(BroadWorksSchema.Release.R21_0.DeleteChannelRequest),
				Encoding, true, namespaces, new[] { typeof(ChannelIdParams) }));
			request.payload = doc.DocumentElement;
			return request;
		}

		/// <summary>
		/// Returns a finished XML string rather than a Request; the fourth argument is false here
		/// and for the event responses, but true for every inner payload.
		/// </summary>
		public override string KeepAliveResponse(string requestId)
		{
			var response = new BroadWorksSchema.Release.R21_0.keepaliveResponse();
			response.requestId = requestId;
			var namespaces = new XmlSerializerNamespaces();
			namespaces.Add("xsp", "http://schema.broadsoft.com/XspXMLInterface");
			return SerializeManager.SerializeObject(response,
				typeof(BroadWorksSchema.Release.R21_0.keepaliveResponse), Encoding, false, namespaces);
		}

		/// <summary>
		/// Only a SubscriptionEvent is acknowledged: its eventID is echoed with status 200 "OK".
		/// For any other event type, or a null event, the method returns null.
		/// </summary>
		public override string EventResponseSuccess(string requestId, BroadWorksSchema.Release.R21_0.BaseEvent baseEvent)
		{
			var se = baseEvent as BroadWorksSchema.Release.R21_0.SubscriptionEvent;
			if (se != null)
			{
				BroadWorksSchema.Release.R21_0.EventResponse1 eventResponse = new BroadWorksSchema.Release.R21_0.EventResponse1 { requestId = requestId, version = Xsiversion };
				BroadWorksSchema.Release.R21_0.EventResponse e = new BroadWorksSchema.Release.R21_0.EventResponse { eventID = se.eventID, statusCode = 200, reason = "OK" };
				XmlDocument doc = new XmlDocument();
				var namespaces = new XmlSerializerNamespaces();
				namespaces.Add("xsi", "http://schema.broadsoft.com/xsi");
				doc.LoadXml(SerializeManager.SerializeObject(e,
					typeof(BroadWorksSchema.Release.R21_0.EventResponse), Encoding, true, namespaces));
				eventResponse.payload = doc.DocumentElement;
				var responseNamespaces = new XmlSerializerNamespaces();
				responseNamespaces.Add("xsp", "http://schema.broadsoft.com/XspXMLInterface");
				return SerializeManager.SerializeObject(eventResponse,
					typeof(BroadWorksSchema.Release.R21_0.EventResponse1), Encoding, false, responseNamespaces);
			}
			return null;
		}

		/// <summary>
		/// Reports a failed event with an empty eventID and status 500, since no event id is
		/// available to echo.
		/// </summary>
		public override string EventResponseFailure(string requestId)
		{
			BroadWorksSchema.Release.R21_0.EventResponse1 eventResponse = new BroadWorksSchema.Release.R21_0.EventResponse1 { requestId = requestId, version = Xsiversion };
			BroadWorksSchema.Release.R21_0.EventResponse e = new BroadWorksSchema.Release.R21_0.EventResponse
			{
				eventID = "",
				statusCode = 500,
				reason = "Internal Server Error"
			};
			var doc = new XmlDocument();
			var namespaces = new XmlSerializerNamespaces();
			namespaces.Add("xsi", "http://schema.broadsoft.com/xsi");
			doc.LoadXml(SerializeManager.SerializeObject(e,
				typeof(BroadWorksSchema.Release.R21_0.EventResponse), Encoding, true, namespaces));
			eventResponse.payload = doc.DocumentElement;
			var responseNamespaces = new XmlSerializerNamespaces();
			responseNamespaces.Add("xsp", "http://schema.broadsoft.com/XspXMLInterface");
			return SerializeManager.SerializeObject(eventResponse,
				typeof(BroadWorksSchema.Release.R21_0.EventResponse1), Encoding, false, responseNamespaces);
		}
	}

	/// <summary>
	/// Version 21.0 binding of the generic event manager: it supplies the request stamping and
	/// response parsing that the base class leaves open.
	/// </summary>
	public class CtiEventManager : BaseBwctiEventManager<BroadWorksSchema.Release.R21_0.BaseEvent, BroadWorksSchema.Release.R21_0.EventPackage, BroadWorksSchema.Release.R21_0.Request, BroadWorksSchema.Release.R21_0.Response>
	{
		/// <summary>
		/// Created once in the constructor with a reference back to this manager, and exposed
		/// through SubscriptionInterface.
		/// </summary>
		private readonly BaseBwctiEventSubscriber<BroadWorksSchema.Release.R21_0.EventPackage, BroadWorksSchema.Release.R21_0.Request, BroadWorksSchema.Release.R21_0.Response> _subscriptionInterface;
		/// <summary>
		/// Kept so that log calls, including the one in PrepareSerialization's catch block, can
		/// report the tenant id.
		/// </summary>
		private readonly BroadWorksConnectConfig _connectConfig;

		public override BaseEventSubscriber<BroadWorksSchema.Release.R21_0.EventPackage> SubscriptionInterface
		{
			get
			{
				return _subscriptionInterface;
			}
		}

		public CtiEventManager(BroadWorksConnectConfig connectConfig)
			: base(connectConfig, new CtiProtocolManager(), new CtiChannelMessageFac(connectConfig))
		{
			// _connectConfig must be assigned before PrepareSerialization runs, because its catch
			// block reads TenantId; if the order were swapped, a failure there would throw again
			// on a null field.
			_subscriptionInterface = new CtiEventSubscriber(connectConfig, this);
			_connectConfig = connectConfig;
			PrepareSerialization();
		}

		/// <summary>
		/// Calls every message builder once and parses sample keepalive, channel response and
		/// subscription event messages; all results are discarded.
		/// </summary>
		private void PrepareSerialization()
		{
			// Any exception is caught and logged as a warning, so a failure here never stops the
			// manager from being constructed.
			try
			{
				// UTF8 without BOM:
				Encoding encoding =  new UTF8Encoding(false);

				ChannelRequestManager.KeepAliveResponse("a");
				SerializeManager.DeserializeObject("<?xml version=\"1.0\" encoding=\"UTF-8\"?><xsp:keepalive xmlns:xsp=\"http://schema.broadsoft.com/XspXMLInterface\" version=\"20.0\"><requestId>0</requestId><period>30</period></xsp:keepalive>",
					typeof(BroadWorksSchema.Release.R21_0.keepalive), encoding);
				ChannelRequestManager.AddChannelRequest(ChannelSetId, 1, 2, DefaultExpiration);
				var response = (BroadWorksSchema.Release.R21_0.Response)SerializeManager.DeserializeObject("<?xml version=\"1.0\" encoding=\"UTF-8\"?><xsp:response xmlns:xsp=\"http://schema.broadsoft.com/XspXMLInterface\" version=\"20.0\"><requestId>1</requestId><sessionId>0</sessionId><statusCode>200</statusCode><reason>OK</reason><xsp:payload><Channel xmlns=\"http://schema.broadsoft.com/xsi\"><channelId>1e928ee9-fa71-4389-9323-a3666576f8cf</channelId><expires>3600</expires></Channel></xsp:payload></xsp:response>",
					typeof(BroadWorksSchema.Release.R21_0.Response), encoding);
				// The channel is read in two steps: first the outer response, then the OuterXml of
				// its payload as a Channel. ProcessChannelResponse reads real replies the same
				// way.
				string s = response.payload.OuterXml;
				SerializeManager.DeserializeObject(s, typeof(BroadWorksSchema.Release.R21_0.Channel), Encoding);
				ChannelRequestManager.DeleteChannelRequest(ChannelSetId);
				ChannelRequestManager.UpdateChannelRequest("1", DefaultExpiration, ChannelSetId, 1, 2);
				// Also two steps: the outer event is parsed first, then its payload is parsed as
				// BaseEvent. The xsi type attribute in the sample selects SubscriptionEvent, which
				// is the only event type that EventResponseSuccess acknowledges.
				var evnt = (BroadWorksSchema.Release.R21_0.BaseEvent)SerializeManager.DeserializeObject(((BroadWorksSchema.Release.R21_0.Event)SerializeManager.DeserializeObject("<?xml version=\"1.0\" encoding=\"UTF-8\"?><xsp:event xmlns:xsp=\"http://schema.broadsoft.com/XspXMLInterface\" version=\"20.0\"><requestId>1:2</requestId><xsp:payload><xsi:Event xsi1:type=\"xsi:SubscriptionEvent\" xmlns:xsi=\"http://schema.broadsoft.com/xsi\" xmlns:xsi1=\"http://www.w3.org/2001/XMLSchema-instance\"><xsi:eventID>438e61cf-cfbd-4cbc-8fb2-564c2daa8967</xsi:eventID><xsi:sequenceNumber>1</xsi:sequenceNumber><xsi:userId>pbxadmin@pbx.example@pbx.example</xsi:userId><xsi:externalApplicationId>CtiAppBWpbxuser03@pbx.example</xsi:externalApplicationId><xsi:subscriptionId>5fe2358b-cf9d-436c-b1c5-4838f9a53388</xsi:subscriptionId><xsi:channelId>1e928ee9-fa71-4389-9323-a3666576f8cf</xsi:channelId><xsi:targetId>pbxuser03@pbx.example</xsi:targetId><xsi:eventData xsi1:type=\"xsi:CallSubscriptionEvent\" /></xsi:Event></xsp:payload></xsp:event>",
					typeof(BroadWorksSchema.Release.R21_0.Event), encoding)).payload.OuterXml, typeof(BroadWorksSchema.Release.R21_0.BaseEvent), Encoding);
				ChannelRequestManager.EventResponseSuccess("reqid", evnt);
				ChannelRequestManager.EventResponseFailure("reqid");
			}
			catch (Exception e)
			{
				BwLog.LogWarningLowLevel("Could not prepare serialization. Ex: " + e.Message, _connectConfig.TenantId);
			}
		}


		/// <summary>
		/// Auth is held as Base64 text and decoded to raw bytes. ItemElementName picks the
		/// credentials element for the Item choice, and the new request id is returned so the
		/// caller can match the response to this request.
		/// </summary>
		protected override string SetRequestProperties(ref BroadWorksSchema.Release.R21_0.Request request)
		{
			request.ItemElementName = BroadWorksSchema.Release.R21_0.ItemChoiceType.credentials;
			request.Item = Convert.FromBase64String(Auth);
			request.requestId = NewRequestId.ToString();
			request.sessionId = SessionId;
			// Hard-coded, but equal to the factory's Xsiversion.
			request.version = "21.0";
			return request.requestId;
		}

		/// <summary>
		/// On status 200 the payload is parsed as a Channel, and its expires and channelId are
		/// returned. Any other status gives 0, an empty id and false.
		/// </summary>
		protected override bool ProcessChannelResponse(BroadWorksSchema.Release.R21_0.Response response, BroadWorksSchema.Release.R21_0.Request request, out int expire, out string channelId)
		{
			if (response.statusCode == 200)
			{
				var channel = (BroadWorksSchema.Release.R21_0.Channel)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R21_0.Channel), Encoding);
				expire = channel.expires;
				channelId = channel.channelId;
				return true;
			}
			expire = 0;
			channelId = "";
			return false;
		}

		/// <summary>
		/// Tries to parse the payload as an ErrorInfo. If that throws for any reason, including a
		/// null payload, it falls back to the status line.
		/// </summary>
		protected override ErrorInfo GetErrorInfo(BroadWorksSchema.Release.R21_0.Response response)
		{
			try
			{
				var info = (BroadWorksSchema.Release.R21_0.ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R21_0.ErrorInfo), Encoding);
				return new ErrorInfo(info.summary, info.summaryEnglish, info.errorCode);
			}
			catch
			{
				// A status of 404 with reason "Not Found" gives "ErrorCode: 404, ErrorReason:Not
				// Found" for both texts, with error code 0.
				string reason = string.Format("ErrorCode: {0}, ErrorReason:{1}", response.statusCode, response.reason);
				return new ErrorInfo(reason, reason, 0);
			}
		}


		/// <summary>
		/// Only logs the result. On status 200 the deleted channel's id is read from the payload;
		/// any other status logs that the channel is removed and the socket closed.
		/// </summary>
		internal override void ProcessDeleteChannelResponse(BroadWorksSchema.Release.R21_0.Response response, BroadWorksSchema.Release.R21_0.Request request)
		{
			if (response.statusCode == 200)
			{
				var channel = (BroadWorksSchema.Release.R21_0.Channel)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R21_0.Channel), Encoding);
				BwLog.LogOkMiddleLevel("Successfully deleted cti channel: " + channel.channelId, _connectConfig.TenantId);
			}
			else
			{
				BwLog.LogOkMiddleLevel("Error deleting cti channel correctly, but channel is removed from system and socket is closed", _connectConfig.TenantId);
			}
		}

	}
}
