/*
 * Runs the release 20.0 CTI event channel on top of the base event manager and supplies the parts
 * that depend on this schema release. The constructor gives the base a CtiProtocolManager and a
 * CtiChannelMessageFac, creates a CtiEventSubscriber that points back at this manager, and then
 * calls PrepareSerialization, which passes every message type through the factory and the
 * deserializer once. The base calls the remaining overrides. SetRequestProperties stamps
 * credentials and ids on each outgoing Request, and the response handlers turn Response payloads
 * into channel data, error details or log entries.
 */
using System;
using System.Text;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Lib.Net.Sockets;
using Xsp = BroadWorksSchema.Release.R20_0;
using XspCti = BroadWorksSchema.Release.R20_0;
using XspEvent = BroadWorksSchema.Release.R20_0;
using BroadWorksSchema.Release.R20_0;
using ErrorInfo = Brivevan.Cs.Mod.BroadWorks.Com.ErrorInfo;

namespace Brivevan.Cs.Mod.BroadWorks.Event.R20_0
{
    public class CtiEventManager : BaseBwctiEventManager<XspEvent.BaseEvent, XspEvent.EventPackage, Xsp.Request, Xsp.Response>
    {
        private readonly BaseBwctiEventSubscriber<XspEvent.EventPackage, Xsp.Request, Xsp.Response> _subscriptionInterface;
        private readonly BroadWorksConnectConfig _connectConfig;
        public override BaseEventSubscriber<XspEvent.EventPackage> SubscriptionInterface { get { return _subscriptionInterface; } }

        public CtiEventManager(BroadWorksConnectConfig connectConfig)
            : base(connectConfig, new CtiProtocolManager(), new CtiChannelMessageFac(connectConfig))
        {
            _subscriptionInterface = new CtiEventSubscriber(connectConfig, this);
            // _connectConfig must be set before PrepareSerialization, because its catch block logs
            // with _connectConfig.TenantId; if it were still null, that log call would throw from
            // inside the catch and escape the constructor.
            _connectConfig = connectConfig;
            PrepareSerialization();
        }

        private void PrepareSerialization()
        {
            // Each step builds or parses a fixed sample so that every message type goes through
            // SerializeManager once at construction. The return values are discarded, and any
            // exception is only logged as a warning, so construction still completes.
            try
            {
                var encoding = new UTF8Encoding(false);
                ChannelRequestManager.KeepAliveResponse("a");

                SerializeManager.DeserializeObject("<?xml version=\"1.0\" encoding=\"UTF-8\"?><xsp:keepalive xmlns:xsp=\"http://schema.broadsoft.com/XspXMLInterface\" version=\"20.0\"><requestId>0</requestId><period>30</period></xsp:keepalive>", typeof (keepalive), encoding);
                ChannelRequestManager.AddChannelRequest(ChannelSetId, 1, 2, DefaultExpiration);
                // Parses a sample 200 Response and then its payload as a Channel, the same
                // two-step path that ProcessChannelResponse uses.
                SerializeManager.DeserializeObject(((Response) SerializeManager.DeserializeObject("<?xml version=\"1.0\" encoding=\"UTF-8\"?><xsp:response xmlns:xsp=\"http://schema.broadsoft.com/XspXMLInterface\" version=\"20.0\"><requestId>1</requestId><sessionId>0</sessionId><statusCode>200</statusCode><reason>OK</reason><xsp:payload><Channel xmlns=\"http://schema.broadsoft.com/xsi\"><channelId>1e928ee9-fa71-4389-9323-a3666576f8cf</channelId><expires>3600</expires></Channel></xsp:payload></xsp:response>", typeof (Response), encoding)).payload.OuterXml, typeof (Channel), Encoding);
                ChannelRequestManager.DeleteChannelRequest(ChannelSetId);
                ChannelRequestManager.UpdateChannelRequest("1", DefaultExpiration, ChannelSetId, 1, 2);

                // The sample event's xsi:type selects SubscriptionEvent, so passing it to
                // EventResponseSuccess below takes the branch that builds a reply instead of
                // returning null.
                var evt = (XspEvent.BaseEvent) SerializeManager.DeserializeObject(((XspEvent.Event) SerializeManager.DeserializeObject("<?xml version=\"1.0\" encoding=\"UTF-8\"?><xsp:event xmlns:xsp=\"http://schema.broadsoft.com/XspXMLInterface\" version=\"20.0\"><requestId>1:2</requestId><xsp:payload><xsi:Event xsi1:type=\"xsi:SubscriptionEvent\" xmlns:xsi=\"http://schema.broadsoft.com/xsi\" xmlns:xsi1=\"http://www.w3.org/2001/XMLSchema-instance\"><xsi:eventID>438e61cf-cfbd-4cbc-8fb2-564c2daa8967</xsi:eventID><xsi:sequenceNumber>1</xsi:sequenceNumber><xsi:userId>admin@pbx.example@pbx.example</xsi:userId><xsi:externalApplicationId>ClientAppuser03@pbx.example</xsi:externalApplicationId><xsi:subscriptionId>5fe2358b-cf9d-436c-b1c5-4838f9a53388</xsi:subscriptionId><xsi:channelId>1e928ee9-fa71-4389-9323-a3666576f8cf</xsi:channelId><xsi:targetId>user03@pbx.example</xsi:targetId><xsi:eventData xsi1:type=\"xsi:CallSubscriptionEvent\" /></xsi:Event></xsp:payload></xsp:event>", typeof (XspEvent.Event), encoding)).payload.OuterXml, typeof (XspEvent.BaseEvent), Encoding);
                ChannelRequestManager.EventResponseSuccess("reqid", evt);
                ChannelRequestManager.EventResponseFailure("reqid");
            }
            catch (Exception ex)
            {
                BwLog.LogWarningLowLevel("Could not prepare serialization. Ex: " + ex.Message, _connectConfig.TenantId);
            }
        }

        /// <summary>
        /// Fills the credentials choice with bytes decoded from the Base64 Auth value, a fresh
        /// request id and the session id. An Auth value that is not valid Base64 makes
        /// Convert.FromBase64String throw a FormatException. The returned id lets the caller match
        /// the later Response to this request.
        /// </summary>
        protected override string SetRequestProperties(ref Xsp.Request request)
        {
            request.ItemElementName = BroadWorksSchema.Release.R20_0.ItemChoiceType.credentials;
            request.Item = Convert.FromBase64String(Auth);
            request.requestId = NewRequestId.ToString();
            request.sessionId = SessionId;
            request.version = "20.0";
            return request.requestId;
        }

        protected override bool ProcessChannelResponse(Xsp.Response response, Xsp.Request request, out int expire, out string channelId)
        {
            // Only status 200 counts as success, and its payload is read as a Channel that
            // supplies the expiry in seconds and the channel id. Any other status sets expire to 0
            // and channelId to an empty string, then returns false.
            if (response.statusCode == 200)
            {
                var ch = (Channel) SerializeManager.DeserializeObject(response.payload.OuterXml, typeof (Channel), Encoding);
                expire = ch.expires;
                channelId = ch.channelId;
                return true;
            }
            expire = 0;
            channelId = "";
            return false;
        }

        protected override ErrorInfo GetErrorInfo(Xsp.Response response)
        {
            // The payload is first read as a structured ErrorInfo. If that throws, for example
            // because the payload is null or holds a different element, the catch builds the
            // message from the status line instead: status 404 with reason "Not Found" gives
            // "ErrorCode: 404, ErrorReason:Not Found" with error code 0.
            try
            {
                var ei = (Xsp.ErrorInfo) SerializeManager.DeserializeObject(response.payload.OuterXml, typeof (Xsp.ErrorInfo), Encoding);
                return new ErrorInfo(ei.summary, ei.summaryEnglish, ei.errorCode);
            }
            catch
            {
                var error = string.Format("ErrorCode: {0}, ErrorReason:{1}", response.statusCode, response.reason);
                return new ErrorInfo(error, error, 0);
            }
        }

        internal override void ProcessDeleteChannelResponse(Xsp.Response response, Xsp.Request request)
        {
            // A non-200 status is logged rather than thrown; on 200 the payload is read as a
            // Channel only to log its id.
            if (response.statusCode == 200)
            {
                var ch = (Channel) SerializeManager.DeserializeObject(response.payload.OuterXml, typeof (Channel), Encoding);
                BwLog.LogOkMiddleLevel("Successfully deleted cti channel: " + ch.channelId, _connectConfig.TenantId);
                return;
            }
            BwLog.LogOkMiddleLevel("Error deleting cti channel correctly, but channel is removed from system and socket is closed", _connectConfig.TenantId);
        }
    }
}
