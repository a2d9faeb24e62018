/*
 * Turns an HTTP message body into a 17.sp4 BaseEvent by deserializing it with a UTF8Encoding, for
 * HttpProtocolManager.ParseMessage.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using BroadWorksSchema.Release.R17_sp4;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Lib.Xml;

namespace Brivevan.Cs.Mod.BroadWorks.Event.v3_1 
{
    public class HttpEventProtocolManager : HttpProtocolManager<BaseEvent>
    {
        protected override BaseEvent GenerateBroadWorksEventMessage(HTTPProtocolManager.HTTPMessage message)
        {
            try
            {
                return (BaseEvent)SerializeManager.DeserializeObjectThrows(message.Body, typeof(BaseEvent), new UTF8Encoding(false), null);
            }
            catch (Exception e)
            {
                // Deserialization failures are logged with the body unless it is empty, then yield
                // null instead of an exception, so callers must check for null.
                if (!String.IsNullOrEmpty(message.Body))
                {
                    BwLog.LogExceptionLowLevel("Error parsing broadworks event message. Data: " + message.Body, e, null);
                }
            }
            return null;
        }
    }
}
