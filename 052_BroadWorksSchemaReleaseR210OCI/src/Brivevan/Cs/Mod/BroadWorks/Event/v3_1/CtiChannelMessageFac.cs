/*
 * Builds the XML messages for a BroadWorks event channel at schema 17.sp4: add, update and delete
 * channel requests, plus keepalive and event acknowledgement strings. Each request is built inside
 * out: an inner object is serialized with chosen namespace prefixes, loaded into an XmlDocument,
 * and its root element becomes the payload of the next wrapper, ending in a Request whose version
 * is 17.sp4. Responses are built the same way but returned as serialized strings. URIs come from
 * ConnectConfig and the text encoding from the base class's Encoding.
 */
using System.Xml;
using System.Xml.Serialization;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;

namespace Brivevan.Cs.Mod.BroadWorks.Event.v3_1
{
    public class CtiChannelMessageFac : BaseBwctiChannelMessageFac<BroadWorksSchema.Release.R17_sp4.Request, BroadWorksSchema.Release.R17_sp4.BaseEvent>
    {
        /// <summary>
        /// Version set on every outer Request and EventResponse and on the inner
        /// DeleteChannelRequest; the inner add and update requests use "17.0" instead.
        /// </summary>
        const string Xsiversion = "17.sp4";
        /// <summary>
        /// The format slot takes ConnectConfig.BaseXsiEventUrl, so a base of "events" gives
        /// "/events/v2.0/channel". All three channel requests use this URI with method POST.
        /// </summary>
        const string EventChannelUri = "/{0}/v2.0/channel";

        public CtiChannelMessageFac(BroadWorksConnectConfig connectConfig)
            : base(connectConfig)
        {
        }

        /// <summary>
        /// The result nests three layers: Channel inside AddChannelRequest inside Request. Unlike
        /// the update request, no channelId is set; expiresInSec, weight and priority are sent as
        /// given with no range check.
        /// </summary>
        public override BroadWorksSchema.Release.R17_sp4.Request AddChannelRequest(string channelSetId, int weight, int priority, int expiresInSec)
        {
            BroadWorksSchema.Release.R17_sp4.AddChannelRequest req = new BroadWorksSchema.Release.R17_sp4.AddChannelRequest
            {
                version = "17.0",
                method = "POST",
                uri = string.Format(EventChannelUri, ConnectConfig.BaseXsiEventUrl),
                @params = new object()
            };

            // Each value-type field needs its Specified flag set to true, or XmlSerializer leaves
            // that element out.
            BroadWorksSchema.Release.R17_sp4.Channel channel = new BroadWorksSchema.Release.R17_sp4.Channel()
                                                       {
                                                           channelSetId = channelSetId,
                                                           expires = expiresInSec,
                                                           expiresSpecified = true,
                                                           priority = priority,
                                                           prioritySpecified = true,
                                                           weight = weight,
                                                           weightSpecified = true
                                                       };

            // ret is reused for both serializations; each LoadXml replaces its content, and
            // ret.DocumentElement then returns the newest root.
            XmlDocument ret = new XmlDocument();
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("xsi", "http://schema.broadsoft.com/xsi");
            ret.LoadXml(SerializeManager.SerializeObject(channel,
                                                         typeof (BroadWorksSchema.Release.R17_sp4.Channel), Encoding,
                                                         true, namespaces));

            // req.payload must be set before req is serialized below, since the channel travels
            // only as this element.
            req.payload = ret.DocumentElement;

            BroadWorksSchema.Release.R17_sp4.Request loginReq = new BroadWorksSchema.Release.R17_sp4.Request
                                                                {
                                                                    version = Xsiversion
                                                                };

            // Add accumulates, so the wrapper is serialized with both the xsi and cti prefixes
            // mapped.
            namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
            // The argument string is produced before LoadXml clears ret, so the channel element
            // already attached to req is written out intact.
            ret.LoadXml(SerializeManager.SerializeObject(req,
                                                         typeof(BroadWorksSchema.Release.R17_sp4.AddChannelRequest),
                                                         Encoding, true, namespaces));

            // The Request carries the AddChannelRequest element as its payload; the caller
            // receives this object, not XML text.
            loginReq.payload = ret.DocumentElement;
            return loginReq;
        }

        /// <summary>
        /// Same three-layer build as AddChannelRequest, but the Channel also carries channelId to
        /// say which channel is meant. Parameter order differs from the add method: expiresInSec
        /// comes second, right after channelId.
        /// </summary>
        public override BroadWorksSchema.Release.R17_sp4.Request UpdateChannelRequest(string channelId, int expiresInSec, string channelSetId, int weight,
                                                                          int priority)
        {
            BroadWorksSchema.Release.R17_sp4.UpdateChannelRequest req = new BroadWorksSchema.Release.R17_sp4.UpdateChannelRequest
            {
                version = "17.0",
                method = "POST",
                uri = string.Format(EventChannelUri, ConnectConfig.BaseXsiEventUrl),
                @params = new object()
            };


            BroadWorksSchema.Release.R17_sp4.Channel channel = new BroadWorksSchema.Release.R17_sp4.Channel()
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
            XmlDocument ret = new XmlDocument();
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("xsi", "http://schema.broadsoft.com/xsi");
            ret.LoadXml(SerializeManager.SerializeObject(channel,
                                                         typeof(BroadWorksSchema.Release.R17_sp4.Channel), Encoding,
                                                         true, namespaces));

            req.payload = ret.DocumentElement;

            BroadWorksSchema.Release.R17_sp4.Request loginReq = new BroadWorksSchema.Release.R17_sp4.Request
            {
                version = Xsiversion
            };

            namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
            // As in the add method, the payload is attached to req before req is serialized in
            // this load.
            ret.LoadXml(SerializeManager.SerializeObject(req,
                                                         typeof(BroadWorksSchema.Release.R17_sp4.UpdateChannelRequest),
                                                         Encoding, true, namespaces));

            loginReq.payload = ret.DocumentElement;
            return loginReq;
        }


        /// <summary>
        /// Two layers only: the channel id goes in params as a ChannelIdParams object rather than
        /// in a Channel payload, so only the cti prefix is mapped.
        /// </summary>
        public override BroadWorksSchema.Release.R17_sp4.Request DeleteChannelRequest(string channelId)
        {
            BroadWorksSchema.Release.R17_sp4.DeleteChannelRequest req = new BroadWorksSchema.Release.R17_sp4.DeleteChannelRequest
            {
                version = Xsiversion,
                method = "POST",
                uri = string.Format(EventChannelUri, ConnectConfig.BaseXsiEventUrl),
                @params = new ChannelIdParams(channelId)
            };

            BroadWorksSchema.Release.R17_sp4.Request loginReq = new BroadWorksSchema.Release.R17_sp4.Request
            {
                version = Xsiversion
            };

            XmlDocument ret = new XmlDocument();
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("cti", "http://schema.broadsoft.com/Cti");
            // typeof(ChannelIdParams) is passed along because params is declared as object, and
            // XmlSerializer writes a derived type only when told about it.
            ret.LoadXml(SerializeManager.SerializeObject(req,
                                                         typeof(BroadWorksSchema.Release.R17_sp4.DeleteChannelRequest),
                                                         Encoding, true, namespaces, typeof(ChannelIdParams)));
            loginReq.payload = ret.DocumentElement;
            return loginReq;
        }

        /// <summary>
        /// Returns XML text rather than a Request, echoing requestId under the xsp prefix; no
        /// version is set here.
        /// </summary>
        public override string KeepAliveResponse(string requestId)
        {
            BroadWorksSchema.Release.R17_sp4.keepaliveResponse channel = new BroadWorksSchema.Release.R17_sp4.keepaliveResponse();
            channel.requestId = requestId;
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("xsp", "http://schema.broadsoft.com/XspXMLInterface");
            return SerializeManager.SerializeObject(channel, typeof(BroadWorksSchema.Release.R17_sp4.keepaliveResponse),
                                                    Encoding, false, namespaces);
        }

        public override string EventResponseSuccess(string requestId, BroadWorksSchema.Release.R17_sp4.BaseEvent baseEvent)
        {
            // Only a SubscriptionEvent has an eventID to acknowledge; any other event type, or
            // null, makes the method return null, so callers must check before sending.
            var ev = baseEvent as BroadWorksSchema.Release.R17_sp4.SubscriptionEvent;
            if (ev != null)
            {
                BroadWorksSchema.Release.R17_sp4.EventResponse response = new BroadWorksSchema.Release.R17_sp4.EventResponse
                                                                  {
                                                                      requestId = requestId,
                                                                      version = Xsiversion
                                                                  };

                // Inner payload acknowledges the event's eventID with 200 OK; it is serialized
                // with the xsi prefix and attached to the EventResponse.
                BroadWorksSchema.Release.R17_sp4.EventResponse1 payload = new BroadWorksSchema.Release.R17_sp4.EventResponse1
                                                                  {
                                                                      eventID = ev.eventID,
                                                                      statusCode = 200,
                                                                      reason = "OK"
                                                                  };

                XmlDocument ret = new XmlDocument();
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add("xsi", "http://schema.broadsoft.com/xsi");
                ret.LoadXml(SerializeManager.SerializeObject(payload, typeof(BroadWorksSchema.Release.R17_sp4.EventResponse1), Encoding,
                                                         true, namespaces));

                response.payload = ret.DocumentElement;
                // A separate prefix map keeps the outer EventResponse to the xsp prefix only.
                XmlSerializerNamespaces responseNamespaces = new XmlSerializerNamespaces();
                responseNamespaces.Add("xsp", "http://schema.broadsoft.com/XspXMLInterface");
                return SerializeManager.SerializeObject(response, typeof(BroadWorksSchema.Release.R17_sp4.EventResponse),
                                                    Encoding, false, responseNamespaces);
            }
            return null;
        }

        /// <summary>
        /// Same shape as the success response but takes no event: eventID is empty and the status
        /// is 500 with reason Internal Server Error, so it can be built without a parsed event.
        /// </summary>
        public override string EventResponseFailure(string requestId)
        {
            BroadWorksSchema.Release.R17_sp4.EventResponse response = new BroadWorksSchema.Release.R17_sp4.EventResponse
                                                              {
                                                                  requestId = requestId,
                                                                  version = Xsiversion
                                                              };

            BroadWorksSchema.Release.R17_sp4.EventResponse1 payload = new BroadWorksSchema.Release.R17_sp4.EventResponse1
                                                              {
                                                                  eventID = "",
                                                                  statusCode = 500,
                                                                  reason = "Internal Server Error"
                                                              };

            XmlDocument ret = new XmlDocument();
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("xsi", "http://schema.broadsoft.com/xsi");
            ret.LoadXml(SerializeManager.SerializeObject(payload, typeof(BroadWorksSchema.Release.R17_sp4.EventResponse1), Encoding,
                                                     true, namespaces));

            response.payload = ret.DocumentElement;
            XmlSerializerNamespaces responseNamespaces = new XmlSerializerNamespaces();
            responseNamespaces.Add("xsp", "http://schema.broadsoft.com/XspXMLInterface");
            return SerializeManager.SerializeObject(response, typeof(BroadWorksSchema.Release.R17_sp4.EventResponse),
                                                    Encoding, false, responseNamespaces);
        }
    }
}
