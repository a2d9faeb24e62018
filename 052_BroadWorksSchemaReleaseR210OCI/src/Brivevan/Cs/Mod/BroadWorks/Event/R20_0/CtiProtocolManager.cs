/*
 * Turns one line of CTI socket data into a BaseBwctiMessage for the R20 schema, or into null.
 * ParseMessage reads and logs a line, then walks it with an XmlReader. An XML declaration sets the
 * encoding used for deserializing, and the first element's local name picks the schema type into
 * which the whole line is deserialized. Events are unpacked twice: first into the outer Event
 * envelope, then its payload into a BaseEvent. Requests, unknown elements, malformed XML and any
 * deserialization failure all give a null result.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using BroadWorksSchema.Release.R20_0;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Logging;
using Brivevan.Cs.Mod.BroadWorks.Mod;

namespace Brivevan.Cs.Mod.BroadWorks.Event.R20_0
{
    public class CtiProtocolManager : BaseCtiProtocolManager
    {
        /// <summary>
        /// Compared by exact, case-sensitive equality with the first element's local name, so a
        /// namespace prefix on that element does not matter.
        /// </summary>
        private const string KeepAlive = "keepalive";
        private const string Request = "request";
        private const string Response = "response";
        private const string EventName = "event";
        private const string EventResponse = "eventResponse";

        /// <summary>
        /// UTF-8 without a byte order mark; used when the line has no XML declaration, and passed
        /// as the fallback when one is read.
        /// </summary>
        private readonly Encoding _defaultEncoding = new UTF8Encoding(false);

        public override BaseBwctiMessage ParseMessage(SocketStringReader reader, string channelDisplayName)
        {
            BaseBwctiMessage toRet = null;
            // Everything below works on this single line, so it must hold a complete document; a
            // null or truncated line ends in one of the catches below and yields null.
            string currentData = reader.ReadLine();

            BwLog.LogOkcomLowLevel(string.Format("CTIDataReceived:::::::({0}) Data: {1}", channelDisplayName, currentData), null);


            XmlReader xmlReader = null;
            Encoding encoding = _defaultEncoding;

            try
            {
                xmlReader = XmlReader.Create(new StringReader(currentData));
                // The loop stops at the first element whatever its name, so only nodes before it,
                // such as the declaration, are examined.
                while (xmlReader.Read())
                {
                    try
                    {
                        if (xmlReader.NodeType == XmlNodeType.XmlDeclaration)
                        {
                            // If reading the declaration throws, the per-node catch below logs it
                            // and the loop moves on with the previous encoding.
                            encoding = GetXmlDeclarationEncoding(xmlReader, _defaultEncoding);
                            continue;
                        }

                        if (xmlReader.NodeType == XmlNodeType.Element)
                        {
                            try
                            {
                                if (xmlReader.LocalName == KeepAlive)
                                {
                                    // Keepalive, response and eventResponse lines are deserialized
                                    // whole into their schema type and wrapped with that object's
                                    // own request id.
                                    var ka = SerializeManager.DeserializeObject<keepalive>(currentData, encoding);
                                    toRet = new BaseBwctiMessage(BaseBwctiMessage.BwMessageType.KeepAlive, ka, ka.requestId);
                                    break;
                                }
                                else if (xmlReader.LocalName == Response)
                                {
                                    var r = SerializeManager.DeserializeObject<BroadWorksSchema.Release.R20_0.Response>(currentData, encoding);
                                    toRet = new BaseBwctiMessage(BaseBwctiMessage.BwMessageType.Response, r, r.requestId);
                                    break;
                                }
                                else if (xmlReader.LocalName == EventName)
                                {
                                    BroadWorksSchema.Release.R20_0.Event evt = SerializeManager.DeserializeObject<BroadWorksSchema.Release.R20_0.Event>(currentData, encoding);

                                    // A null envelope is logged as a warning and the loop ends
                                    // with a null result.
                                    if (evt == null)
                                    {
                                        BwLog.LogWarningLowLevel(string.Format("Error parsing received Event: {0}", currentData), null);
                                        break;
                                    }
                                    else
                                    {
                                        BaseEvent eventConent = null;

                                        try
                                        {
                                            // The payload's outer XML is deserialized again as
                                            // BaseEvent with the same encoding. A throwing parse
                                            // is logged only when the payload text is non-empty,
                                            // and it leaves eventConent null, which the next check
                                            // turns into a warning and a null result.
                                            eventConent = SerializeManager.DeserializeObjectThrows<BaseEvent>(evt.payload.OuterXml, encoding);
                                        }
                                        catch (Exception e)
                                        {
                                            if (!String.IsNullOrEmpty(evt.payload.OuterXml))
                                            {
                                                BwLog.LogExceptionLowLevel("Error parsing broadworks Event message. Data: " + evt.payload.OuterXml, e, null);
                                            }
                                        }

                                        if (eventConent == null)
                                        {
                                            BwLog.LogWarningLowLevel(string.Format("Error parsing received baseevent: {0}", evt.payload.OuterXml), null);
                                            break;
                                        }
                                        else
                                        {
                                            // The request id comes from the envelope, not from the
                                            // payload.
                                            toRet = new BaseBwctiMessage(BaseBwctiMessage.BwMessageType.Event, eventConent, evt.requestId);
                                            break;
                                        }
                                    }
                                }
                                else if (xmlReader.LocalName == EventResponse)
                                {
                                    BroadWorksSchema.Release.R20_0.EventResponse1 r = SerializeManager.DeserializeObject<BroadWorksSchema.Release.R20_0.EventResponse1>(currentData, encoding);
                                    toRet = new BaseBwctiMessage(BaseBwctiMessage.BwMessageType.EventResponse, r, r.requestId);
                                    break;
                                }
                                else if (xmlReader.LocalName == Request)
                                {
                                    // Request elements end the loop without building a message, so
                                    // null is returned.
                                    break;
                                }
                                else
                                {
                                    BwLog.LogErrorLowLevel("Unknown Cti data: " + currentData, null);
                                    break;
                                }
                            }
                            catch
                            {
                                //Xml not complete.
                                BwLog.LogDEBUG("Parsing: Uncomplete xml, waiting for next data arival", null, null);
                                // Any exception from deserializing or wrapping lands here, not
                                // only truncated XML, and the result stays null.
                                break;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        BwLog.LogDEBUG("Parsing: Error while parsing CTI data. E: ", e, null);
                    }
                }
            }
            catch (Exception e)
            {
                // Reached when creating or reading the XmlReader fails, for example on malformed
                // XML or a null line; the result is then null.
                BwLog.LogDEBUG("Parsing: Error while parsing CTI data. E: ", e, null);
            }
            finally
            {
                if (xmlReader != null)
                {
                    // Closing here covers every path, including the early breaks out of the loop.
                    xmlReader.Close();
                }
            }



            return toRet;
        }
    }
}
