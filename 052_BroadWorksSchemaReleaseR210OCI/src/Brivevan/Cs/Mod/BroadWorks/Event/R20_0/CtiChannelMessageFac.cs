/*
 * Builds the XML messages a client sends on a CTI event channel: add, update and delete channel
 * requests wrapped in an outer Request envelope, plus the keepalive reply and the event
 * acknowledgement replies. Add and update are built in two stages. First the Channel object is
 * serialized and parsed into an XmlDocument, and its root element becomes the payload of the Cti
 * request. Then that request is serialized again and becomes the payload of the outer Request.
 * Delete carries its data in @params instead of a payload, and the replies are returned as
 * finished strings rather than Request objects.
 */
using System.Xml;
using System.Xml.Serialization;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Xsp = BroadWorksSchema.Release.R20_0;
using XspCti = BroadWorksSchema.Release.R20_0;
using XspEvent = BroadWorksSchema.Release.R20_0;
using BroadWorksSchema.Release.R20_0;

namespace Brivevan.Cs.Mod.BroadWorks.Event.R20_0
{
    internal class CtiChannelMessageFac : BaseBwctiChannelMessageFac<XspCti.Request, XspEvent.BaseEvent>
    {
        /// <summary>
        /// Version written into every envelope this class builds; it matches the "20.0" that
        /// CtiEventManager.SetRequestProperties stamps on outgoing requests.
        /// </summary>
        private const string Xsiversion = "20.0";
        /// <summary>
        /// Format string whose {0} takes ConnectConfig.BaseXsiEventUrl, so a base of "abc" gives
        /// "/abc/v2.0/channel"; all three channel requests use this same uri.
        /// </summary>
        private const string EventChannelUri = "/{0}/v2.0/channel";

        public CtiChannelMessageFac(BroadWorksConnectConfig connectConfig) : base(connectConfig)
        {
        }

        public override Xsp.Request AddChannelRequest(string channelSetId, int weight, int priority, int expiresInSec)
        {
            var xspReq = new XspCti.AddChannelRequest
            {
                version = Xsiversion, method = "POST", uri = string.Format(EventChannelUri, ConnectConfig.BaseXsiEventUrl), @params = new object()
            };
            // Each Specified flag is set to true because XmlSerializer leaves out a value-type
            // member whose matching Specified member is false; without them, expires, priority and
            // weight would be missing from the XML.
            var channel = new Channel
            {
                channelSetId = channelSetId, expires = expiresInSec, expiresSpecified = true, priority = priority, prioritySpecified = true, weight = weight, weightSpecified = true
            };
            var payloadDoc = new XmlDocument();
            var ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            // Only the xsi prefix is registered at this point, so the Channel element is written
            // under the xsi namespace alone.
            payloadDoc.LoadXml(SerializeManager.SerializeObject(channel, typeof(Channel), Encoding, true, ns));
            xspReq.payload = payloadDoc.DocumentElement;

            var req = new XspCti.Request {version = Xsiversion};

            // The cti prefix is added to the same namespace set after the inner serialization, so
            // the outer Cti request is written with both prefixes.
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            // SerializeObject runs as the argument before LoadXml replaces the document's content,
            // so the Channel element taken from payloadDoc above is still in place when xspReq is
            // written; afterwards the reused document holds the Cti request instead.
            payloadDoc.LoadXml(SerializeManager.SerializeObject(xspReq, typeof(XspCti.AddChannelRequest), Encoding, true, ns));
            req.payload = payloadDoc.DocumentElement;

            return req;
        }

        public override Xsp.Request UpdateChannelRequest(string channelId, int expiresInSec, string channelSetId, int weight, int priority)
        {
            var xspReq = new XspCti.UpdateChannelRequest
            {
                version = Xsiversion, method = "POST", uri = string.Format(EventChannelUri, ConnectConfig.BaseXsiEventUrl), @params = new object()
            };

            xspReq.version = Xsiversion;
            // Same two-stage build as AddChannelRequest, but the Channel also carries channelId so
            // that the existing channel is identified alongside the new expiry, set, priority and
            // weight.
            var channel = new Channel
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
            var payloadDoc = new XmlDocument();
            var ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            payloadDoc.LoadXml(SerializeManager.SerializeObject(channel, typeof (Channel), Encoding, true, ns));
            xspReq.payload = payloadDoc.DocumentElement;

            var req = new XspCti.Request {version = Xsiversion};
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            payloadDoc.LoadXml(SerializeManager.SerializeObject(xspReq, typeof (XspCti.UpdateChannelRequest), Encoding, true, ns));
            req.payload = payloadDoc.DocumentElement;
            return req;
        }

        public override Xsp.Request DeleteChannelRequest(string channelId)
        {
            // The channel id travels in @params rather than in a payload. Because @params also
            // holds a plain object in the other requests, ChannelIdParams is passed to the
            // serializer as an extra type; without it, XmlSerializer rejects the unexpected
            // derived type.
            var xspReq = new XspCti.DeleteChannelRequest {version = Xsiversion, method = "POST", uri = string.Format(EventChannelUri, ConnectConfig.BaseXsiEventUrl), @params = new ChannelIdParams(channelId) };
            xspReq.version = Xsiversion;

            var req = new XspCti.Request {version = Xsiversion};

            var payloadDoc = new XmlDocument();
            var ns = new XmlSerializerNamespaces();
            ns.Add("cti", "http://schema.broadsoft.com/Cti");
            payloadDoc.LoadXml(SerializeManager.SerializeObject(xspReq, typeof (XspCti.DeleteChannelRequest), Encoding, true, ns, new[] {typeof (ChannelIdParams)}));
            req.payload = payloadDoc.DocumentElement;

            return req;
        }

        public override string KeepAliveResponse(string requestId)
        {
            // A single-stage message under the xsp prefix that echoes requestId, returned as a
            // string rather than wrapped in a Request.
            var response = new XspEvent.keepaliveResponse();
            response.requestId = requestId;
            var ns = new XmlSerializerNamespaces();
            ns.Add("xsp", "http://schema.broadsoft.com/XspXMLInterface");
            return SerializeManager.SerializeObject(response, typeof (XspEvent.keepaliveResponse), Encoding, false, ns);
        }

        public override string EventResponseSuccess(string requestId, XspEvent.BaseEvent baseEvent)
        {
            // Only a SubscriptionEvent supplies the eventID echoed in the acknowledgement; any
            // other BaseEvent subtype, or null, makes the method return null instead of a reply.
            var subscriptionEvent = baseEvent as XspEvent.SubscriptionEvent;
            if (subscriptionEvent != null)
            {
                var resp = new XspEvent.EventResponse1 {requestId = requestId, version = Xsiversion};
                // The reply has two layers: this EventResponse, with status 200 and the event's
                // eventID, is parsed into the payload of an EventResponse1 that carries requestId
                // and version.
                var evtResp = new XspEvent.EventResponse {eventID = subscriptionEvent.eventID, statusCode = 200, reason = "OK"};

                var payloadDoc = new XmlDocument();
                var ns = new XmlSerializerNamespaces();
                ns.Add("xsi", "http://schema.broadsoft.com/xsi");
                payloadDoc.LoadXml(SerializeManager.SerializeObject(evtResp, typeof (XspEvent.EventResponse), Encoding, true, ns));
                resp.payload = payloadDoc.DocumentElement;

                var responseNs = new XmlSerializerNamespaces();
                responseNs.Add("xsp", "http://schema.broadsoft.com/XspXMLInterface");
                return SerializeManager.SerializeObject(resp, typeof (XspEvent.EventResponse1), Encoding, false, responseNs);
            }
            return null;
        }

        public override string EventResponseFailure(string requestId)
        {
            var resp = new XspEvent.EventResponse1 {requestId = requestId, version = Xsiversion};
            // This failure reply is not tied to a particular event, so eventID is empty and status
            // is 500; the envelope is otherwise built the same way as in EventResponseSuccess.
            var evtResp = new XspEvent.EventResponse {eventID = "", statusCode = 500, reason = "Internal Server Error"};

            var payloadDoc = new XmlDocument();
            var ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://schema.broadsoft.com/xsi");
            payloadDoc.LoadXml(SerializeManager.SerializeObject(evtResp, typeof (XspEvent.EventResponse), Encoding, true, ns));
            resp.payload = payloadDoc.DocumentElement;

            var responseNs = new XmlSerializerNamespaces();
            responseNs.Add("xsp", "http://schema.broadsoft.com/XspXMLInterface");
            return SerializeManager.SerializeObject(resp, typeof (XspEvent.EventResponse1), Encoding, false, responseNs);
        }
    }
}
