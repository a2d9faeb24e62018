/*
 * Manages a CTI event channel for the R17 sp4 XSP schema. It stamps outgoing requests with
 * credentials, a fresh request id, the session id and version 17.0. It turns replies into channel
 * data or error details for the base manager it extends. The constructor wires in a protocol
 * manager, a channel message factory and a subscriber built from the same connection config, then
 * runs one round of sample parsing. Replies are parsed in two steps: first the XSP envelope, then
 * the XML of its payload element using the inherited Encoding.
 */
using System;
using System.Text;
using BroadWorksSchema.Release.R17_sp4;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;
using ErrorInfo = Brivevan.Cs.Mod.BroadWorks.Com.ErrorInfo;
using Response = BroadWorksSchema.Release.R17_sp4.Response;

namespace Brivevan.Cs.Mod.BroadWorks.Event.v3_1
{
    public class CtiEventManager : BaseBwctiEventManager<BaseEvent, EventPackage, Request, Response>
    {
        /// <summary>
        /// Event subscriber created in the constructor with a reference back to this manager, and
        /// exposed to the base class through SubscriptionInterface.
        /// </summary>
        private readonly BaseBwctiEventSubscriber<EventPackage, Request, Response>
            _subscriptionInterface;

        public override BaseEventSubscriber<EventPackage> SubscriptionInterface => _subscriptionInterface;

        #region Public Interface

        /// <summary>
        /// Setup main variables
        /// </summary>
        public CtiEventManager(BroadWorksConnectConfig connectConfig) :
            base(connectConfig, new CtiProtocolManager(), new CtiChannelMessageFac(connectConfig))
        {
            _subscriptionInterface = new CtiEventSubscriber(connectConfig, this);
            // Runs after the subscriber is assigned, so everything the manager holds is in place
            // before the sample calls reach ChannelRequestManager and SerializeManager.
            PrepareSerialization();
        }

        /// <summary>
        /// Pushes fixed sample keepalive, channel response and event XML through the same
        /// deserialize and channel request calls used at run time, and discards every result. Any
        /// exception is caught and logged, so construction does not fail at this step.
        /// </summary>
        void PrepareSerialization()
        {
            try
            {
                // UTF-8 without a byte order mark, used only for the outer sample envelopes.
                Encoding textEnc = new UTF8Encoding(false);
                ChannelRequestManager.KeepAliveResponse("a");

                SerializeManager.DeserializeObject(
                    "<?xml version=\"1.0\" encoding=\"UTF-8\"?><xsp:keepalive xmlns:xsp=\"http://schema.broadsoft.com/XspXMLInterface\" version=\"17.0\"><requestId>0</requestId><period>30</period></xsp:keepalive>",
                    typeof (keepalive), textEnc, null, null);

                var respstr =
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?><xsp:response xmlns:xsp=\"http://schema.broadsoft.com/XspXMLInterface\" version=\"17.0\"><requestId>1</requestId><sessionId>0</sessionId><statusCode>200</statusCode><reason>OK</reason><xsp:payload><Channel xmlns=\"http://schema.broadsoft.com/xsi\"><channelId>1e928ee9-fa71-4389-9323-a3666576f8cf</channelId><expires>3600</expires></Channel></xsp:payload></xsp:response>";

                // Registers a sample channel request under ChannelSetId, parses the sample channel
                // reply, then deletes and updates that same entry.
                ChannelRequestManager.AddChannelRequest(ChannelSetId, 1, 2, DefaultExpiration);
                SerializeManager.DeserializeObject(
                    ((Response) SerializeManager.DeserializeObject(respstr, typeof (Response), textEnc, null, null))
                    .payload.OuterXml, typeof (Channel),
                    Encoding, null, null);
                ChannelRequestManager.DeleteChannelRequest(ChannelSetId);
                ChannelRequestManager.UpdateChannelRequest("1", DefaultExpiration, ChannelSetId, 1, 2);

                // Nested parse: the inner call reads the XSP event envelope, and the outer call
                // reads its payload XML as a BaseEvent with the inherited Encoding.
                var sampleEvent =
                    (BaseEvent)
                    SerializeManager.DeserializeObject(
                        ((BroadWorksSchema.Release.R17_sp4.Event)
                            SerializeManager.DeserializeObject(
                                "<?xml version=\"1.0\" encoding=\"UTF-8\"?><xsp:event xmlns:xsp=\"http://schema.broadsoft.com/XspXMLInterface\" version=\"17.0\"><requestId>1:2</requestId><xsp:payload><xsi:Event xsi1:type=\"xsi:SubscriptionEvent\" xmlns:xsi=\"http://schema.broadsoft.com/xsi\" xmlns:xsi1=\"http://www.w3.org/2001/XMLSchema-instance\"><xsi:eventID>438e61cf-cfbd-4cbc-8fb2-564c2daa8967</xsi:eventID><xsi:sequenceNumber>1</xsi:sequenceNumber><xsi:userId>sampleadmin@tenant.example@tenant.example</xsi:userId><xsi:externalApplicationId>SampleBWsampleuser03@tenant.example</xsi:externalApplicationId><xsi:subscriptionId>5fe2358b-cf9d-436c-b1c5-4838f9a53388</xsi:subscriptionId><xsi:channelId>1e928ee9-fa71-4389-9323-a3666576f8cf</xsi:channelId><xsi:targetId>sampleuser03@tenant.example</xsi:targetId><xsi:eventData xsi1:type=\"xsi:CallSubscriptionEvent\" /></xsi:Event></xsp:payload></xsp:event>",
                                typeof (BroadWorksSchema.Release.R17_sp4.Event), textEnc, null, null)).payload.OuterXml, typeof (BaseEvent),
                        Encoding,
                        null, null);

                ChannelRequestManager.EventResponseSuccess("reqid", sampleEvent);
                ChannelRequestManager.EventResponseFailure("reqid");
                
            }

            catch (Exception ex)
            {
                // Only the exception message is logged, and construction carries on.
                BwLog.LogWarningLowLevel("Could not prepare serialization. Ex: " + ex.Message);
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Fills the request in place through ref and returns the id it was stamped with. Each call
        /// takes a new value from NewRequestId.
        /// </summary>
        protected override string SetRequestProperties(ref Request request)
        {
            request.credentials = Auth;
            request.requestId = NewRequestId.ToString();
            request.sessionId = SessionId;
            request.version = "17.0";
            return request.requestId;
        }

        protected override bool ProcessChannelResponse(Response response, Request request, out int expire,
            out string channelId)
        {
            // Only status 200 counts as success, and then the payload must parse as a Channel. For
            // example, a payload with expires 3600 sets expire to 3600 and returns true. Any other
            // status sets expire to 0 and channelId to an empty string and returns false.
            if (response.statusCode == 200)
            {
                var channel =
                    (Channel) SerializeManager.DeserializeObject(response.payload.OuterXml, typeof (Channel), Encoding,
                        null, null);
                expire = channel.expires;
                channelId = channel.channelId;
                return true;
            }
            expire = 0;
            channelId = "";
            return false;
        }

        protected override ErrorInfo GetErrorInfo(Response response)
        {
            try
            {
                // Reads the payload as a schema ErrorInfo and copies its summary, English summary
                // and error code.
                var err = (BroadWorksSchema.Release.R17_sp4.ErrorInfo)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(BroadWorksSchema.Release.R17_sp4.ErrorInfo), Encoding, null, null);
                return new ErrorInfo(err.summary, err.summaryEnglish, err.errorCode);
            }
            catch
            {
                // Runs on any failure, including a missing payload. Status 503 with reason "Busy"
                // gives "ErrorCode: 503, ErrorReason:Busy" for both texts, with code 0.
                string errorString = $"ErrorCode: {response.statusCode}, ErrorReason:{response.reason}";
                return new ErrorInfo(errorString, errorString, 0);
            }
        }

        internal override void ProcessDeleteChannelResponse(Response response, Request request)
        {
            // A non-200 reply is only logged and never raised, and its payload is not read.
            if (response.statusCode == 200)
            {
                var channel =
                    (Channel)SerializeManager.DeserializeObject(response.payload.OuterXml, typeof(Channel), Encoding,null, null);

                BwLog.LogOkMiddleLevel("Successfully deleted cti channel: " + channel.channelId);
            }
            else
            {
                BwLog.LogOkMiddleLevel("Error deleting cti channel correctly, but channel is removed from system and socket is closed");
            }
        }

        #endregion
    }
}
