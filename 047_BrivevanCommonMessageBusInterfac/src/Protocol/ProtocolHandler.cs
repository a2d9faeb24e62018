/*
 * Turns incoming protocol text into typed message objects and builds outgoing messages for a
 * chosen protocol version. Parse splits the request line and picks a method-specific parser. Each
 * parser reads the header block through ParseHeader and hands the collected headers to the
 * matching Generate method, so parsed and locally built messages share one construction path. The
 * Generate methods switch on ProtocolVersion to pick the ZYGO_0_1 or ZYGO_0_2 class, and add
 * TenantID only for ZygoV2. Several overloads add entries to the header object the caller passes
 * in, so that object is changed by the call.
 */
using System;
using System.Text;
using Brivevan.Common.Base.Sockets;
using Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_1;
using Brivevan.Common.MessageBus.Interface.Protocol.Version.Message;
using Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_2;
using Notify = Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_2.Notify;
using Register = Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_2.Register;
using Subscribe = Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_2.Subscribe;

namespace Brivevan.Common.MessageBus.Interface.Protocol
{
    public abstract class ProtocolHandler
    {
        /// <summary>
        /// Expects the request line to be already consumed from reader, with the header block and
        /// body still unread. The version comes from the caller, not from the line. Only NOTIFY,
        /// ACK and ERROR are accepted, and they are compared case-sensitively.
        /// </summary>
        public static Version.Message.Message Parse(string requestLine, SocketStringReader reader, Encoding encoder, ProtocolVersion zygoVersion)
        {
            try
            {
                // Splits on each single space, so "ACK svc ZYGO/0.2" gives the tokens ACK, svc and
                // ZYGO/0.2, and the second token becomes the target or service id. A line with
                // only one token fails at tokens[1] and ends up in the catch below.
                var tokens = requestLine.Split(ZYGO.requestDelimiter.ToCharArray());

                switch (tokens[0])
                {
                    case "NOTIFY":
                        return ParseNotify(reader, tokens[1], encoder, zygoVersion);
                    case "ACK":
                        return ParseAck(reader, tokens[1], encoder, zygoVersion);
                    case "ERROR":
                        return ParseError(reader, tokens[1], encoder, zygoVersion);
                    default:
                        throw new ZYGOUnsupportedException("Cannot process unsupported method: " + tokens[0]);
                }
            }
            catch (Exception e)
            {
                // Every failure inside the try is rethrown as ZYGOParseException carrying only the
                // inner message text. This includes the unsupported-method exception above and any
                // reader or constructor error. The original exception object is not attached.
                throw new ZYGOParseException("Failed parsing message. Error: " + e.Message);
            }
        }

        #region Parse

        /// <summary>
        /// Reads header lines until the first line that is blank after trimming; that line ends the
        /// header block and leaves the reader at the body. bodyLength comes back 0 unless a
        /// Content-Length header parses as an int.
        /// </summary>
        private static ZYGOMessage.MessageHeader ParseHeader(ProtocolVersion protocolVersion, SocketStringReader reader, out int bodyLength)
        {
            var headers = new ZYGOMessage.MessageHeader();

            bodyLength = 0;

            var header = reader.ReadLine();
            while (header.Trim().Length > 0)
            {
                // With RemoveEmptyEntries and the Length == 2 test, a line is skipped entirely if
                // it has no ": " or if its value itself contains ": ".
                var headerParts = header.Split(new[] { ZYGO.headerDelimiter }, StringSplitOptions.RemoveEmptyEntries);
                if (headerParts.Length == 2)
                {
                    // Names are matched case-insensitively but stored under fixed spellings, so
                    // "content-length: 12" is stored as Content-Length with the value 12. Any
                    // header not listed in this block is dropped.
                    if (ZYGO.Headers.ContentLength.ToLower().Equals(headerParts[0].ToLower()))
                    {
                        headers.Add(ZYGO.Headers.ContentLength, headerParts[1].Trim());
                        // int.TryParse leaves bodyLength at 0 when the value is not a number, so a
                        // malformed length reads no body instead of failing. Example:
                        // "Content-Length: 12" yields bodyLength 12.
                        int.TryParse(headers[ZYGO.Headers.ContentLength], out bodyLength);
                    }

                    if ("MaxVersion".ToLower().Equals(headerParts[0].ToLower()))
                    {
                        headers.Add("MaxVersion", headerParts[1].Trim());
                    }

                    // TenantID is kept only for versions other than ZygoV1; in a ZygoV1 message it
                    // is ignored like any unknown header.
                    if (protocolVersion != ProtocolVersion.ZygoV1 && "TenantID".ToLower().Equals(headerParts[0].ToLower()))
                    {
                        headers.Add("TenantID", headerParts[1].Trim());
                    }

                    if ("ErrorCode".ToLower().Equals(headerParts[0].ToLower()))
                    {
                        headers.Add("ErrorCode", headerParts[1].Trim());
                    }

                    if ("Description".ToLower().Equals(headerParts[0].ToLower()))
                    {
                        headers.Add("Description", headerParts[1].Trim());
                    }

                    if ("MaxBodySize".ToLower().Equals(headerParts[0].ToLower()))
                    {
                        headers.Add("MaxBodySize", headerParts[1].Trim());
                    }
                }
                
                header = reader.ReadLine();
            }

            return headers;
        }

        private static Version.Message.Message ParseNotify(SocketStringReader reader, string targetUri, Encoding encoder, ProtocolVersion protocolVersion)
        {
            int bodyLength;
            var headers = ParseHeader(protocolVersion, reader, out bodyLength);

            //check if we have a body to read
            var body = String.Empty;
            // A missing, zero, negative or unparseable Content-Length leaves body empty, and
            // nothing further is read.
            if (bodyLength > 0)
            {
                body = reader.Read(bodyLength);
            }
            
            // No tenantId argument is passed here, so a TenantID is present only if it arrived in
            // the parsed headers.
            return GenerateNotifyMessage(protocolVersion, targetUri, headers, body, encoder);
        }

        private static Version.Message.Message ParseAck(SocketStringReader reader, string targetUri, Encoding encoder, ProtocolVersion protocolVersion)
        {
            int bodyLength;
            // The body length is collected, but for ACK only the headers are passed on.
            var headers = ParseHeader(protocolVersion, reader, out bodyLength);

            return GenerateAckMessage(protocolVersion, targetUri, headers, encoder);
        }

        private static Version.Message.Message ParseError(SocketStringReader reader, string targetUri, Encoding encoder, ProtocolVersion protocolVersion)
        {
            int bodyLength;
            var headers = ParseHeader(protocolVersion, reader, out bodyLength);

            // The second request-line token becomes the error category.
            return GenerateErrorMessage(protocolVersion, targetUri, headers, encoder);
        }
        #endregion

        #region Generate
        /// <summary>
        /// For ZygoV2, a non-null tenantId is added as TenantID to the passed header object itself.
        /// For ZygoV1, tenantId is ignored.
        /// </summary>
        public static Version.Message.Message GenerateNotifyMessage(ProtocolVersion protocolVersion, string targetUri, ZYGOMessage.MessageHeader header, string body, Encoding encoder, int? tenantId = null)
        {
            switch (protocolVersion)
            {
                case ProtocolVersion.ZygoV1:
                    return new Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_1.Notify(targetUri, header, body, encoder);
                case ProtocolVersion.ZygoV2:
                    if (tenantId.HasValue)
                    {
                        header.Add("TenantID", tenantId.Value.ToString());
                    }
                    return new Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_2.Notify(targetUri, header, body, encoder);
                default:
                    throw new ArgumentOutOfRangeException("protocolVersion");
            }
        }

        public static Version.Message.Message GenerateNotifyMessage(ProtocolVersion protocolVersion, string targetUri, string body, Encoding encoder, int? tenantId = null)
        {
            // Starts from a fresh, empty header set, so TenantID is the only header that can end
            // up in it.
            return GenerateNotifyMessage(protocolVersion, targetUri, new ZYGOMessage.MessageHeader(), body, encoder, tenantId);
        }

        /// <summary>
        /// For ZygoV1 the period goes straight to the constructor. For ZygoV2 it is sent as a
        /// Duration header in a new header set, with TenantID added when tenantId has a value.
        /// </summary>
        public static Version.Message.Message GenerateSubscribeMessage(ProtocolVersion protocolVersion, string targetUri, int period, Encoding encoder, int? tenantId = null)
        {
            switch (protocolVersion)
            {
                case ProtocolVersion.ZygoV1:
                    return new Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_1.Subscribe(targetUri, period, encoder);
                case ProtocolVersion.ZygoV2:
                    var headers = new ZYGOMessage.MessageHeader
                    {
                        {ZYGO.Headers.Duration, period.ToString()}
                    };

                    if (tenantId.HasValue)
                    {
                        headers.Add(ZYGO.Headers.TenantId, tenantId.Value.ToString());
                    }

                    return new Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_2.Subscribe(targetUri, headers, encoder);
                default:
                    throw new ArgumentOutOfRangeException("protocolVersion");
            }
            
        }

        public static Version.Message.Message GenerateSubscribeMessage(ProtocolVersion protocolVersion, string targetUri, ZYGOMessage.MessageHeader headers, int period, Encoding encoder, int? tenantId = null)
        {
            // Duration is added to the caller's headers before the version check. It is therefore
            // present for both versions, and is added even when the default branch then throws.
            headers.Add("Duration", period.ToString());
            switch (protocolVersion)
            {
                case ProtocolVersion.ZygoV1:
                   return new Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_1.Subscribe(targetUri, headers, encoder);
                case ProtocolVersion.ZygoV2:
                    if (tenantId.HasValue)
                    {
                        headers.Add("TenantID", tenantId.Value.ToString());
                    }
                    return new Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_2.Subscribe(targetUri, headers, encoder);
                default:
                    throw new ArgumentOutOfRangeException("protocolVersion");
            }
        }

        /// <summary>
        /// No period is set here. For ZygoV1 neither headers nor tenantId is passed on; only the
        /// target and encoder reach the constructor. For ZygoV2 a non-null tenantId is added to the
        /// caller's headers.
        /// </summary>
        public static Version.Message.Message GenerateSubscribeMessage(ProtocolVersion protocolVersion, string targetUri, ZYGOMessage.MessageHeader headers, Encoding encoder, int? tenantId = null)
        {
            switch (protocolVersion)
            {
                case ProtocolVersion.ZygoV1:
                    return new Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_1.Subscribe(targetUri, encoder);
                case ProtocolVersion.ZygoV2:
                    if (tenantId.HasValue)
                    {
                        headers.Add("TenantID", tenantId.Value.ToString());
                    }
                    return new Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_2.Subscribe(targetUri, headers, encoder);
                default:
                    throw new ArgumentOutOfRangeException("protocolVersion");
            }
        }

        /// <summary>
        /// A null encoder selects the two-argument constructor, leaving the encoding to the message
        /// class. The ZYGO_0_1 Register constructors throw NotSupportedException, so only ZygoV2
        /// returns a message.
        /// </summary>
        public static Version.Message.Message GenerateRegisterMessage(ProtocolVersion protocolVersion, string serviceId, string authToken, Encoding encoder = null)
        {
            switch (protocolVersion)
            {
                case ProtocolVersion.ZygoV1:
                    return encoder != null
                        ? new Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_1.Register(serviceId, authToken, encoder)
                        : new Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_1.Register(serviceId, authToken);
                case ProtocolVersion.ZygoV2:
                    return encoder != null
                        ? new Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_2.Register(serviceId, authToken, encoder)
                        : new Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_2.Register(serviceId, authToken); 
                default:
                    throw new ArgumentOutOfRangeException("protocolVersion");
            }
        }

        /// <summary>
        /// errorCategory becomes the target of the ERROR line, and the encoder, possibly null, goes
        /// straight to the Error class. The ZYGO_0_1 Error constructors throw
        /// NotSupportedException, so only ZygoV2 yields an object.
        /// </summary>
        public static Version.Message.Message GenerateErrorMessage(ProtocolVersion protocolVersion, string errorCategory, ZYGOMessage.MessageHeader headers, Encoding encoder = null)
        {
            switch (protocolVersion)
            {
                case ProtocolVersion.ZygoV1:
                    return new Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_1.Error(errorCategory, headers, encoder);
                case ProtocolVersion.ZygoV2:
                    return new Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_2.Error(errorCategory, headers, encoder);
                default:
                    throw new ArgumentOutOfRangeException("protocolVersion");
            }
        }

        /// <summary>
        /// ParseAck calls this with the parsed headers. The ZYGO_0_1 Ack constructors throw
        /// NotSupportedException, so an ACK comes out of here only for ZygoV2.
        /// </summary>
        public static Version.Message.Message GenerateAckMessage(ProtocolVersion protocolVersion, string serviceId, ZYGOMessage.MessageHeader headers, Encoding encoder = null)
        {
            switch (protocolVersion)
            {
                case ProtocolVersion.ZygoV1:
                    return encoder != null ? 
                        new Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_1.Ack(serviceId, headers, encoder) :
                        new Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_1.Ack(serviceId, headers, null);
                case ProtocolVersion.ZygoV2:
                    return encoder != null ?
                        new Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_2.Ack(serviceId, headers, encoder) :
                        new Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_2.Ack(serviceId, headers, null);
                default:
                    throw new ArgumentOutOfRangeException("protocolVersion");
            }
        }

        #endregion
    }
}
