/*
 * Turns the body of an HTTP event request into an R21.0 BaseEvent. It always decodes as UTF-8
 * without a byte-order mark, and returns null instead of throwing when the body cannot be parsed.
 */
using System;
using System.Text;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Lib.Xml;

namespace Brivevan.Cs.Mod.BroadWorks.Event.R21_0
{
		public class HttpEventProtocolManager : HttpProtocolManager<BroadWorksSchema.Release.R21_0.BaseEvent>
		{
				protected override BroadWorksSchema.Release.R21_0.BaseEvent GenerateBroadWorksEventMessage(HTTPProtocolManager.HTTPMessage message)
				{
						try
						{
								return (BroadWorksSchema.Release.R21_0.BaseEvent)SerializeManager.DeserializeObjectThrows(message.Body, typeof(BroadWorksSchema.Release.R21_0.BaseEvent), new UTF8Encoding(false));
						}
						catch (Exception e)
						{
								// Empty bodies also yield null, but without an exception log.
								if (!string.IsNullOrEmpty(message.Body))
								{
										BwLog.LogExceptionLowLevel("Error parsing broadworks event message. Data: " + message.Body, e);
								}
						}
						return null;
				}
		}
}
