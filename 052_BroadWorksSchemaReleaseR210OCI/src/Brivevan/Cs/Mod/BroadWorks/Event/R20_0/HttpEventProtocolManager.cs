/*
 * Parses an HTTP event request body as UTF-8 XML into a BaseEvent and returns null when that
 * fails. A failure is logged together with the body when the body is non-empty, and passes
 * silently when it is empty.
 */
using System;
using System.Text;
using BroadWorksSchema.Release.R20_0;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Logging;

namespace Brivevan.Cs.Mod.BroadWorks.Event.R20_0
{
    public class HttpEventProtocolManager : HttpProtocolManager<BaseEvent>
    {
        protected override BaseEvent GenerateBroadWorksEventMessage(HTTPProtocolManager.HTTPMessage message)
        {
            try
            {
                return SerializeManager.DeserializeObjectThrows<BaseEvent>(message.Body, new UTF8Encoding(false));
            }
            catch (Exception e)
            {
                if (!String.IsNullOrEmpty(message.Body))
                {
                    BwLog.LogExceptionLowLevel("Error parsing broadworks event message. Data: " + message.Body, e, null);
                }
            }
            // Callers get null both for an empty body and for one that cannot be parsed.
            return null;
        }
    }
}
