/*
 * Front end for sending and receiving protocol messages. It holds one encoding and a protocol
 * version, builds outgoing messages through ProtocolHandler, and reads incoming ones from a socket
 * reader. Outgoing targets join a type or URI with an optional id through
 * ZYGOMessage.typeKeyDelimiter. Most Generate methods read the ZygoVersion field, so set it before
 * calling them; the server-info and register methods fix their own version. Receive ignores
 * ZygoVersion and takes the version from the request line.
 */
using System.Text;
using Brivevan.Common.Base.Sockets;
using Brivevan.Common.MessageBus.Interface.Data;
using Brivevan.Common.MessageBus.Interface.Protocol.Version.Message;

namespace Brivevan.Common.MessageBus.Interface.Protocol
{

    public class ProtocolManager
    {
        /// <summary>
        /// Shared by every message this instance builds or parses; it is set once, in the
        /// constructor.
        /// </summary>
        readonly Encoding _encoder;

        public ProtocolManager(Encoding encoder = null)
        {
            // Without an explicit encoding, code page 1252 is used. Any character it cannot encode
            // or decode is replaced by "?" instead of raising an exception.
            _encoder = encoder ?? Encoding.GetEncoding(1252, new EncoderReplacementFallback("?"), new DecoderReplacementFallback("?"));
        }
        
        /// <summary>
        /// Version used by the Generate methods that do not fix one themselves. It is read at each
        /// call, so changing it affects only later messages.
        /// </summary>
        public ProtocolVersion ZygoVersion;

        /// <summary>
        /// Subscribes with Subscribe.Period.Once. The id is appended only when non-empty, so an id
        /// of null or "" targets presenceUri alone.
        /// </summary>
        public ZYGOMessage GenerateGetInfoOnceMessage(string presenceUri, string id)
        {
            return ProtocolHandler.GenerateSubscribeMessage(ZygoVersion, presenceUri +
                                                                         (string.IsNullOrEmpty(id)
                                                                             ? string.Empty
                                                                             : ZYGOMessage.typeKeyDelimiter + id), Subscribe.Period.Once, _encoder);
        }
        
        /// <summary>
        /// The target is data.Type, plus the delimiter and data.Id when Id is non-empty. data.Data
        /// becomes the body, and data.TenantId is added as TenantID only under ZygoV2.
        /// </summary>
        public ZYGOMessage GenerateNotifyMessage(PresenceData data)
        {
            return ProtocolHandler.GenerateNotifyMessage(ZygoVersion, data.Type +
                                                                         (string.IsNullOrEmpty(data.Id)
                                                                             ? string.Empty
                                                                             : ZYGOMessage.typeKeyDelimiter + data.Id), data.Data, _encoder, data.TenantId);
        }

        /// <summary>
        /// The period defaults to Subscribe.Period.Continuesly; tenantId is used only under ZygoV2.
        /// </summary>
        public ZYGOMessage GenerateSubscribeMessage(string presenceUri, string id, int? tenantId = null, int period = Subscribe.Period.Continuesly)
        {
            return ProtocolHandler.GenerateSubscribeMessage(ZygoVersion, presenceUri +
                                                                         (string.IsNullOrEmpty(id)
                                                                             ? string.Empty
                                                                             : ZYGOMessage.typeKeyDelimiter + id), period, _encoder, tenantId);
        }

        /// <summary>
        /// Always uses ZygoV1 with the target "*", whatever ZygoVersion holds.
        /// </summary>
        public ZYGOMessage GenerateSubscribeServerInfoOnceMessage()
        {
            return ProtocolHandler.GenerateSubscribeMessage(ProtocolVersion.ZygoV1, "*", Subscribe.Period.Once, _encoder);
        }

        /// <summary>
        /// Unsubscribing is a subscribe with period 0; under ZygoV2 that becomes a Duration header
        /// of 0.
        /// </summary>
        public ZYGOMessage GenerateUnSubscribeMessage(string presenceUri, string id, int? tenantId = null)
        {
            return ProtocolHandler.GenerateSubscribeMessage(ZygoVersion, presenceUri +
                                                                         (string.IsNullOrEmpty(id)
                                                                             ? string.Empty
                                                                             : ZYGOMessage.typeKeyDelimiter + id), 0, _encoder, tenantId);
        }

        /// <summary>
        /// Always uses ZygoV2 and passes no encoder, so the Register class picks its own encoding
        /// instead of _encoder.
        /// </summary>
        public ZYGOMessage GenerateRegisterMessage(string serviceId, string authToken)
        {
            return ProtocolHandler.GenerateRegisterMessage(ProtocolVersion.ZygoV2, serviceId, authToken);
        }

        public ZYGOMessage Receive(SocketStringReader reader)
        {
            var requestLine = reader.ReadLine();
            // The request line is read first so that its version decides which parser variant
            // runs. The rest of the message stays in reader for ProtocolHandler.Parse.
            var version = ZYGO.GetZYGOMessageVersion(requestLine);

            switch (version)
            {
                case ZYGO.SupportedVersion.version_0_1:
                    return ProtocolHandler.Parse(requestLine, reader, _encoder, ProtocolVersion.ZygoV1);
                case ZYGO.SupportedVersion.version_0_2:
                    return ProtocolHandler.Parse(requestLine, reader, _encoder, ProtocolVersion.ZygoV2);
                default:
                    // Reached by any version other than the two supported strings, including the
                    // unsupported marker.
                    throw new ZYGOUnsupportedException("Cannot process unsuppored protocol. Request line " + requestLine);
            }
        }
    }

    public static class ZYGO
    {
        /// <summary>
        /// Returns the third space-separated token only when there are exactly three: "NOTIFY user
        /// ZYGO/0.1" gives ZYGO/0.1. Two or four tokens, including those produced by a doubled
        /// space, give SupportedVersion.unsupported.
        /// </summary>
        public static string GetZYGOMessageVersion(string requestLine)
        {
            var tokens = requestLine.Split(requestDelimiter.ToCharArray());

            if (tokens.Length == 3)
            {
                return tokens[2];
            }

            return SupportedVersion.unsupported;
        }

        /// <summary>
        /// Header names used when building messages. ParseHeader matches incoming names against the
        /// same spellings, case-insensitively.
        /// </summary>
        public static class Headers
        {
            public const string ContentLength = "Content-Length";
            public const string Duration = "Duration";
            public const string TenantId = "TenantID";
            public const string MaxVersion = "MaxVersion";

            public abstract class ErrorHeaders
            {
                public const string Description = "Description";
                public const string ErrorCode = "ErrorCode";
            }

            public abstract class RegisterHeaders
            {
                public const string AuthToken = "AuthToken";
            }

            public abstract class AckHeaders
            {
                public const string MaxBodySize = "MaxBodySize";
            }

            public abstract class PackageHeaders
            {
                public const string ZygoProtocolVersion = "maxprotocolversion";
                public const string ZygoInfoEventMaxMessageSize = "EVENT_MAX_MESSAGE_SIZE";
            }
        }

        public static class SupportedVersion
        {
            public const string version_0_1 = "ZYGO/0.1";
            public const string version_0_2 = "ZYGO/0.2";
            public const string unsupported = "unsupported";
        }

        /// <summary>
        /// requestDelimiter is used through ToCharArray, so each of its characters splits tokens on
        /// its own. headerDelimiter is matched as a whole string.
        /// </summary>
        public static string lineEnd = "\n";
        public static string headerDelimiter = ": ";
        public static string requestDelimiter = " ";
    }
}
