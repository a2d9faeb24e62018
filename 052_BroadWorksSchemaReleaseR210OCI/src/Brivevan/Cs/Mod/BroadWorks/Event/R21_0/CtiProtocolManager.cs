/*
 * Turns one line of text from a CTI socket into a BaseBwctiMessage by looking at the XML root
 * element's name and deserializing the whole line into the matching R21.0 schema type. The
 * XmlReader only finds the declared encoding and the first element. The full line is then handed
 * to SerializeManager, and the result is wrapped with its type tag and requestId. Events take two
 * steps: the outer Event wrapper is read first, then its payload XML becomes a BaseEvent. Parse
 * failures are logged and give back null rather than throwing.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Lib.Xml;

namespace Brivevan.Cs.Mod.BroadWorks.Event.R21_0
{
		public class CtiProtocolManager : BaseCtiProtocolManager
		{
				#region Private fields
				/// <summary>
				/// Local names of the root elements that ParseMessage switches on. The match is
				/// case-sensitive, so "keepAlive" would land in the default branch.
				/// </summary>
				private const string KeepAlive = "keepalive";
				private const string Request = "request";
				private const string Response = "response";
				private const string Event = "event";
				private const string EventResponse = "eventResponse";

				/// <summary>
				/// UTF-8 without a byte-order mark. It is used whenever the line carries no XML
				/// declaration naming another encoding.
				/// </summary>
				private readonly Encoding _defaultEncoding = new UTF8Encoding(false);
				#endregion

				public override BaseBwctiMessage ParseMessage(SocketStringReader reader, string channelDisplayName)
				{
						BaseBwctiMessage returnMessage = null;
						// Exactly one line is read per call, so each message must arrive as a
						// single line of XML.
						string ctiData = reader.ReadLine();
						BwLog.LogOkcomLowLevel(string.Format("CTIDataReceived:::::::({0}) Data: {1}", channelDisplayName, ctiData));

						XmlReader xmlReader = null;
						Encoding encoding = _defaultEncoding;

						try
						{
								// The reader serves only to find the declaration and the root
								// element name. The actual object mapping is redone from the raw
								// string by SerializeManager.
								xmlReader = XmlReader.Create(new StringReader(ctiData));

								while (xmlReader.Read())
								{
										try
										{
												if (xmlReader.NodeType == XmlNodeType.XmlDeclaration)
												{
														// A declaration such as encoding="UTF-8" replaces
														// the default before the root element is reached.
														// The chosen encoding is then passed to every
														// deserialize call below.
														encoding = GetXmlDeclarationEncoding(xmlReader, _defaultEncoding);
														continue;
												}

												// Whitespace, comments and other non-element nodes
												// before the root are skipped. The first element
												// found decides the message type.
												if (xmlReader.NodeType != XmlNodeType.Element) continue;

												try
												{
														// Every branch falls through to the return below. So
														// only the first element is ever examined, and
														// nested elements are never visited.
														switch (xmlReader.LocalName)
														{
																case KeepAlive:
																{
																		BroadWorksSchema.Release.R21_0.keepalive keepAlive = (BroadWorksSchema.Release.R21_0.keepalive)SerializeManager.DeserializeObject(ctiData, typeof(BroadWorksSchema.Release.R21_0.keepalive), encoding);
																		returnMessage = new BaseBwctiMessage(BaseBwctiMessage.BwMessageType.KeepAlive, keepAlive, keepAlive.requestId);
																		break;
																}
																case Response:
																{
																		BroadWorksSchema.Release.R21_0.Response response = (BroadWorksSchema.Release.R21_0.Response)SerializeManager.DeserializeObject(ctiData, typeof(BroadWorksSchema.Release.R21_0.Response), encoding);
																		returnMessage = new BaseBwctiMessage(BaseBwctiMessage.BwMessageType.Response, response, response.requestId);
																		break;
																}
																case Event:
																{
																		BroadWorksSchema.Release.R21_0.Event xsiEvent =
																				(BroadWorksSchema.Release.R21_0.Event)SerializeManager.DeserializeObject(ctiData, typeof(BroadWorksSchema.Release.R21_0.Event), encoding);

																		if (xsiEvent == null)
																		{
																				BwLog.LogWarningLowLevel(string.Format("Error parsing received Event: {0}", ctiData));
																				break;
																		}

																		BroadWorksSchema.Release.R21_0.BaseEvent baseEvent = null;
																		try
																		{
																				// The payload is parsed again as its own document.
																				// The throwing variant is used so the actual
																				// exception can be logged with the payload text.
																				baseEvent =
																						(BroadWorksSchema.Release.R21_0.BaseEvent)SerializeManager.DeserializeObjectThrows(xsiEvent.payload.OuterXml, typeof(BroadWorksSchema.Release.R21_0.BaseEvent), encoding);
																		}
																		catch (Exception e)
																		{
																				// An empty payload is not logged here, but it still
																				// ends at the null check below with a warning.
																				if (!string.IsNullOrEmpty(xsiEvent.payload.OuterXml))
																				{
																						BwLog.LogExceptionLowLevel("Error parsing broadworks Event message. Data: " + xsiEvent.payload.OuterXml, e);
																				}
																		}

																		if (baseEvent == null)
																		{
																				BwLog.LogWarningLowLevel(string.Format("Error parsing received baseevent: {0}", xsiEvent.payload.OuterXml));
																				break;
																		}

																		// The requestId comes from the outer wrapper,
																		// because the payload BaseEvent is what gets stored
																		// as the message body.
																		returnMessage = new BaseBwctiMessage(BaseBwctiMessage.BwMessageType.Event, baseEvent, xsiEvent.requestId);
																		break;
																}
																case EventResponse:
																{
																		BroadWorksSchema.Release.R21_0.EventResponse1 eventResponse = (BroadWorksSchema.Release.R21_0.EventResponse1)SerializeManager.DeserializeObject(ctiData, typeof(BroadWorksSchema.Release.R21_0.EventResponse1), encoding);
																		returnMessage = new BaseBwctiMessage(BaseBwctiMessage.BwMessageType.EventResponse, eventResponse, eventResponse.requestId);
																		break;
																}
																case Request:
																{
																		// Do noting this is not implemented
																		break;
																}
																default:
																{
																		// Unknown root names are logged and the method
																		// returns null.
																		BwLog.LogErrorLowLevel("Unknown Cti data: " + ctiData);
																		break;
																}
														}
														return returnMessage;
												}
												catch (Exception)
												{
														// Any exception while deserializing or building a
														// message ends the call with whatever returnMessage
														// held. That value is null unless the failure came
														// after it was assigned.
														BwLog.LogDEBUG("Parsing: Uncomplete xml, waiting for next data arival");
														return returnMessage;
												}
										}
										catch (Exception e)
										{
												// Reached by failures outside the switch, such as
												// reading the declaration's encoding. The loop then
												// keeps reading the next node.
												BwLog.LogDEBUG("Parsing: Error while parsing CTI data. E: ", e);
										}
								}
						}
						catch (XmlException e)
						{
								// Malformed or empty input makes XmlReader.Read throw here, and
								// the method returns null.
								BwLog.LogDEBUG("Parsing: Error while parsing CTI data. E: ", e);
						}
						finally
						{
								if (xmlReader != null) xmlReader.Close();
						}
						return returnMessage;
				}
		}
}
