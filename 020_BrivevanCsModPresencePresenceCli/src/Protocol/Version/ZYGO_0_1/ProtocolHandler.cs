/*
 * Parses and builds version 0.1 protocol messages. Parse splits the request line on spaces and
 * handles only NOTIFY. For that method it reads header lines from the socket reader until a blank
 * line, then reads the declared body length and builds a Notify message. Any other method, or any
 * error along the way, reaches the caller as a ZYGOParseException carrying the inner error's text.
 * The Generate methods delegate directly to Notify.Create and Subscribe.Create.
 */
using System;
using System.Text;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Mod.Presence.PresenceClient.Protocol.Message;
using static Brivevan.Cs.Mod.Presence.PresenceClient.Protocol.Message.ZYGOMessage;

namespace Brivevan.Cs.Mod.Presence.PresenceClient.Protocol.Version.ZYGO_0_1
{
    public class ProtocolHandler
    {
        public static Message Parse(String requestLine, SocketStringReader reader, Encoding encoder)
        {
            try
            {
                // For "NOTIFY /status ZYGO/0.1" the segments are NOTIFY, /status and ZYGO/0.1; the
                // version segment is not checked here.
                var segments = requestLine.Split(ZYGO.requestDelimiter.ToCharArray());

                if (segments[0] == "NOTIFY")
                {
                    return ParseNotify(reader, segments[1], encoder);
                }
                else
                {
                    throw new ZYGOUnsupportedException("Cannot process unsupported method: " + segments[0]);
                }

            }
            catch (Exception e)
            {
                // The unsupported-method exception is caught here too, so callers see only
                // ZYGOParseException.
                throw new ZYGOParseException("Failed parsing message. Error: " + e.Message);
            }
        }

        private static MessageHeader ParseHeader(SocketStringReader reader, out int bodyLength)
        {
            var headers = new MessageHeader();
            bodyLength = 0;

            String headerLine = reader.ReadLine();
            // A blank or whitespace-only line ends the header block.
            while (headerLine.Trim().Length > 0)
            {
                var header = headerLine.Split(new string[] { ZYGO.headerDelimiter }, StringSplitOptions.RemoveEmptyEntries);
                // Only Content-Length is kept, matched case-insensitively, and every other header
                // is discarded. A value that itself contains ": " splits into more than two parts
                // and is skipped.
                if (header.Length == 2 && ZYGO.Headers.ContentLength.ToLower().Equals(header[0].ToLower()))
                {
                    headers.Add(ZYGO.Headers.ContentLength, header[1].Trim());
                    // A non-numeric value leaves bodyLength at 0, so no body is read. A second
                    // Content-Length line makes Add throw, which Parse reports as a parse failure.
                    Int32.TryParse(headers[ZYGO.Headers.ContentLength], out bodyLength);
                }
                headerLine = reader.ReadLine();
            }

            return headers;

        }
        private static Message ParseNotify(SocketStringReader reader, String targetURI, Encoding encoder)
        {
            int expectedBodyLength = 0;

            MessageHeader headers = ParseHeader(reader, out expectedBodyLength);
            String body = "";

            // A zero or negative length leaves the body as "".
            if (expectedBodyLength > 0)
            {
                body = reader.Read(expectedBodyLength);
            }

            return GenerateNotifyMessage(targetURI, headers, body, encoder);
        }
        public static Message GenerateNotifyMessage(String targetURI, MessageHeader header, String body, Encoding encoder)
        {
            return Notify.Create(targetURI, header, body, encoder);
        }

        public static Message GenerateNotifyMessage(String targetURI, String body, Encoding encoder)
        {
            return Notify.Create(targetURI, body, encoder);
        }
        public static Message GenerateSubscribeMessage(String targetURI, int period, Encoding encoder)
        {
            return Subscribe.Create(targetURI, period, encoder);
        }

    }
}
