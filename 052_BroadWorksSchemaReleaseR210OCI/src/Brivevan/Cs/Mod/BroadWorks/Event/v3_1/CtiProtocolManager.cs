/*
 * Parses one line of CTI socket traffic as an XML message and wraps it in a BaseBwctiMessage.
 * ParseMessage walks the line with an XmlReader up to the first element and uses that element's
 * local name to pick the R17_sp4 type to deserialize the whole line into. The encoding from an XML
 * declaration, or UTF-8 without a byte order mark otherwise, is passed to the deserializer. Events
 * are deserialized twice, first the envelope and then its payload as a BaseEvent; if either step
 * fails, GetEventRequestIdAndEventId reads on from the same XmlReader to recover the ids. Lines
 * that are malformed, unknown or fail to deserialize yield null.
 */
using System;
using System.IO;
using System.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Lib.Xml;
using SerializationUtils = Brivevan.Cs.Lib.Xml.SerializeManager;
namespace Brivevan.Cs.Mod.BroadWorks.Event.v3_1
{
    public class CtiProtocolManager : BaseCtiProtocolManager
    {
        /// <summary>
        /// Only the first element of the line decides the result. The result is null for request
        /// elements, unknown names, malformed XML and deserialization failures outside the event
        /// branch.
        /// </summary>
        public override BaseBwctiMessage ParseMessage(SocketStringReader reader, string channelDisplayName)
        {
            BaseBwctiMessage retVal = null;
            string theLine = reader.ReadLine();
            BwLog.LogOkcomLowLevel(string.Format("CTIDataReceived:::::::({0}) Data: {1}", channelDisplayName, theLine));
           
            XmlReader xmlReader = null;
            System.Text.Encoding encoding = _defaultEncoding;
            try
            {
                // The reader works on a string, so a declared encoding does not change how this
                // line is read; it only reaches the deserializer.
                xmlReader = XmlReader.Create(new StringReader(theLine));
                while (xmlReader.Read())
                {
                    try
                    {
                        if (xmlReader.NodeType == XmlNodeType.XmlDeclaration)
                        {
                            // The declaration precedes the root element, so the encoding is known
                            // before any deserialization; continue skips the element checks for
                            // this node.
                            encoding = GetXmlDeclarationEncoding(xmlReader, _defaultEncoding);
                            continue;
                        }

                        if (xmlReader.NodeType == XmlNodeType.Element)
                        {
                            try
                            {
                                // Names are compared by exact, case-sensitive match, so
                                // "KeepAlive" or "Event" would land in the unknown branch.
                                if (xmlReader.LocalName == KeepAlive)
                                {
                                    // Each branch deserializes the full line again rather than
                                    // reading from the reader's position.
                                    var ka = (BroadWorksSchema.Release.R17_sp4.keepalive)
                                        SerializationUtils.DeserializeObject(theLine, typeof(BroadWorksSchema.Release.R17_sp4.keepalive), encoding);
                                    retVal = new BaseBwctiMessage(BaseBwctiMessage.BwMessageType.KeepAlive, ka, ka.requestId);
                                }
                                else if (xmlReader.LocalName == Response)
                                {
                                    var response = (BroadWorksSchema.Release.R17_sp4.Response)
                                        SerializationUtils.DeserializeObject(theLine, typeof(BroadWorksSchema.Release.R17_sp4.Response), encoding);
                                    retVal = new BaseBwctiMessage(BaseBwctiMessage.BwMessageType.Response, response, response.requestId);
                                }
                                else if (xmlReader.LocalName == Event)
                                {
                                    BroadWorksSchema.Release.R17_sp4.Event theXmlEvent;

                                    try
                                    {
                                        theXmlEvent = (BroadWorksSchema.Release.R17_sp4.Event)
                                            SerializationUtils.DeserializeObject(theLine, typeof(BroadWorksSchema.Release.R17_sp4.Event), encoding);

                                        // The envelope did not parse, so an empty requestId is
                                        // passed and the salvage routine searches the rest of the
                                        // line for both requestId and eventID.
                                        if (theXmlEvent == null)
                                        {
                                            BwLog.LogErrorLowLevel(string.Format("Error parsing received Event xml: {0}", theLine));
                                            return GetEventRequestIdAndEventId(xmlReader, "");
                                        }
                                    }
                                    catch (Exception exp)
                                    {
                                        BwLog.LogErrorLowLevel(string.Format("Error parsing received Event: {0}. Execption: {1}", theLine, exp.Message));
                                        return GetEventRequestIdAndEventId(xmlReader, "");
                                    }

                                    BroadWorksSchema.Release.R17_sp4.BaseEvent baseEvent;
                                    try
                                    {
                                        // The payload's OuterXml holds only the inner event
                                        // element, which is read as the abstract BaseEvent. The
                                        // throwing variant is used so that failures reach the
                                        // catch below.
                                        baseEvent = (BroadWorksSchema.Release.R17_sp4.BaseEvent)
                                            SerializationUtils.DeserializeObjectThrows(theXmlEvent.payload.OuterXml, typeof(BroadWorksSchema.Release.R17_sp4.BaseEvent), encoding);

                                        if (baseEvent == null)
                                        {
                                            BwLog.LogErrorLowLevel(string.Format("Error parsing received baseevent xml: {0}", theXmlEvent.payload.OuterXml));
                                            // The envelope parsed, so its requestId is passed on
                                            // and only eventID is still searched for.
                                            return GetEventRequestIdAndEventId(xmlReader, theXmlEvent.requestId);
                                        }
                                    }
                                    catch (Exception exp)
                                    {
                                        BwLog.LogErrorLowLevel(!string.IsNullOrEmpty(theXmlEvent.payload.OuterXml)
                                            ? string.Format("Error parsing broadworks base Event message. Data: {0}. Execption: {1}", theXmlEvent.payload.OuterXml, exp.Message)
                                            : string.Format("Error parsing broadworks base Event message. Data: {0}. Execption: {1}", "N/A", exp.Message));
                                        return GetEventRequestIdAndEventId(xmlReader, theXmlEvent.requestId);
                                    }

                                    // The message carries the payload BaseEvent but the requestId
                                    // from the envelope.
                                    retVal = new BaseBwctiMessage(BaseBwctiMessage.BwMessageType.Event, baseEvent, theXmlEvent.requestId);
                                }
                                else if (xmlReader.LocalName == EventResponse)
                                {
                                    var er = (BroadWorksSchema.Release.R17_sp4.EventResponse)
                                        SerializationUtils.DeserializeObject(theLine, typeof(BroadWorksSchema.Release.R17_sp4.EventResponse), encoding);
                                    retVal = new BaseBwctiMessage(BaseBwctiMessage.BwMessageType.EventResponse, er, er.requestId);
                                }
                                else if (xmlReader.LocalName == Request)
                                {
                                    //Not handled
                                }
                                else
                                {
                                    // Unknown root names are logged and leave retVal null.
                                    BwLog.LogErrorLowLevel("Unknown Cti data: " + theLine);
                                }
                                // Ends the while loop after the first element, whatever branch
                                // ran; later elements are never inspected.
                                break;
                            }
                            catch //Unable to parse this node
                            {
                                // Any exception while deserializing or building the message stops
                                // the scan and leaves retVal null.
                                break;
                            }
                        }
                    }
                    catch
                    {
                        //Unable tyo parse node further
                    }
                }
            }
            catch (XmlException)
            {
                //Line is not well-formed xml, nothing to return
            }
            finally
            {
                // Runs on every path, including the early returns in the event branch, so the
                // reader is always closed before the method exits.
                if (xmlReader != null)
                {
                    xmlReader.Close();
                }
            }

            return retVal;
        }

        /// <summary>
        /// Reads forward from the reader's current position until both ids are found or the input
        /// ends. eventID is matched by its full prefixed name "xsi:eventID", while requestId is
        /// matched unprefixed and only while still empty; ids that are not found stay empty.
        /// Example: an envelope with requestId "1:2" whose payload failed passes "1:2", so the loop
        /// only looks for xsi:eventID. The result is an Event message wrapping a SubscriptionEvent
        /// that holds just the eventID, with the last constructor argument set to true.
        /// </summary>
        private static BaseBwctiMessage GetEventRequestIdAndEventId(XmlReader reader, string requestIdRead)
        {
            string requestId = requestIdRead;
            string eventId = "";

            while (reader.Read())
            {
                // The check sits at the top of the loop, so the exit happens on the next read
                // after both values are filled.
                if (!String.IsNullOrEmpty(eventId) && !String.IsNullOrEmpty(requestId))
                {
                    break;
                }

                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                    {
                        if (reader.Name == "xsi:eventID")
                        {
                            // ReadElementContentAsString moves the reader past the end of the
                            // element it reads.
                            eventId = reader.ReadElementContentAsString();
                        }

                        if (String.IsNullOrEmpty(requestId))
                        {
                            if (reader.Name == "requestId")
                            {
                                requestId = reader.ReadElementContentAsString();
                            }
                        }

                        break;
                    }
                }
            }

            var evt = new BroadWorksSchema.Release.R17_sp4.SubscriptionEvent()
            {
                eventID = eventId,
            };

            return new BaseBwctiMessage(BaseBwctiMessage.BwMessageType.Event, evt, requestId, true);
        }

        /// <summary>
        /// Used when the line has no XML declaration, and passed as the fallback to
        /// GetXmlDeclarationEncoding.
        /// </summary>
        private readonly System.Text.Encoding _defaultEncoding = new System.Text.UTF8Encoding(false);
        /// <summary>
        /// Local names of the top-level CTI elements that ParseMessage dispatches on.
        /// </summary>
        private const string KeepAlive = "keepalive";
        private const string Request = "request";
        private const string Response = "response";
        private const string Event = "event";
        private const string EventResponse = "eventResponse";
    }
}
