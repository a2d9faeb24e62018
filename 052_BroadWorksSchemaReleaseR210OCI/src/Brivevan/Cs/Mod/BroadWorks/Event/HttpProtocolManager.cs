/*
 * Parses one HTTP message from a socket reader and lets a subclass turn it into the typed result.
 * ParseMessage parses, removes the consumed text from the reader, sets closeConnection when the
 * Connection header is close in any case, logs, then calls GenerateBroadWorksEventMessage.
 */
using System;
using Brivevan.Cs.Lib.Net.Sockets;

namespace Brivevan.Cs.Mod.BroadWorks.Event
{
    public abstract class HttpProtocolManager<TData>
    {
        public TData ParseMessage(UncontroledStringReader reader, out bool closeConnection, string identifier)
        {
            closeConnection = false;
            HTTPProtocolManager.HTTPMessage message = null;
            try
            {
                message = HTTPProtocolManager.ParseHTTPRequest((SocketStringReader) reader);
                reader.RemoveReadContent();

                string conn;
                if (message.Headers.TryGetValue("Connection", out conn) && conn.Equals("close", StringComparison.OrdinalIgnoreCase))
                {
                    closeConnection = true;
                }

                BwLog.LogOkcomLowLevel(string.Concat("Broadworks Data(", identifier, "):", message), null);
                return GenerateBroadWorksEventMessage(message);
            }
            catch (ObjectDisposedException ode)
            {
                // A disposed object named StringConstructor is reported as a closed connection.
                if(ode.ObjectName == "StringConstructor")
                throw new SocketConnectException("Connection clossed");
                throw;
            }
            catch (Exception)
            {
                // Errors after a successful parse are rethrown as BroadWorksProtocolException
                // carrying the message text in place of the original exception.
                if (message != null)
                    throw new BroadWorksProtocolException(message.ToString());
                throw;
            }
        }

        protected abstract TData GenerateBroadWorksEventMessage(HTTPProtocolManager.HTTPMessage message);
    }
}
