/*
 * Shared base for ACK messages of every protocol version. It fills the MaxVersion and MaxBodySize
 * headers either from typed values or from a parsed header set, and lets callers read MaxBodySize
 * back as a number. The version-specific subclasses supply the version string and, where needed,
 * the encoder.
 */
using System;
using System.Text;

namespace Brivevan.Common.MessageBus.Interface.Protocol.Version.Message
{
    public abstract class Ack : Message
    {
        public const string MessageName = "ACK";

        protected Ack(string serviceId, ZYGOMessage.MessageHeader headers, string version)
            : base(MessageType.ACK, serviceId, version)
        {
            SetHeaders(headers);
        }

        /// <summary>
        /// Typed form: MaxVersion is written through VersionAsString and MaxBodySize through
        /// int.ToString.
        /// </summary>
        protected Ack(string serviceId, ProtocolVersion maxVersion, int maxBodySize, string version)
            : base(MessageType.ACK, serviceId, version)
        {
            SetHeaders(maxVersion, maxBodySize);
        }

        protected Ack(string serviceId, ProtocolVersion maxVersion, int maxBodySize, Encoding encoder, string version)
            : base(MessageType.ACK, serviceId, encoder, version)
        {
            SetHeaders(maxVersion, maxBodySize);
        }

        private void SetHeaders(ProtocolVersion maxVersion, int maxBodySize)
        {
            Headers.Add(ZYGO.Headers.MaxVersion, VersionAsString(maxVersion));
            Headers.Add(ZYGO.Headers.AckHeaders.MaxBodySize, maxBodySize.ToString());
        }

        /// <summary>
        /// Copies only MaxVersion and MaxBodySize, which ParseHeader stores under these exact
        /// names. Other parsed headers, such as ErrorCode, are not kept on the ACK.
        /// </summary>
        private void SetHeaders(ZYGOMessage.MessageHeader headers)
        {
            if (headers.ContainsKey(ZYGO.Headers.MaxVersion))
            {
                Headers.Add(ZYGO.Headers.MaxVersion, headers[ZYGO.Headers.MaxVersion]);
            }

            if (headers.ContainsKey(ZYGO.Headers.AckHeaders.MaxBodySize))
            {
                Headers.Add(ZYGO.Headers.AckHeaders.MaxBodySize, headers[ZYGO.Headers.AckHeaders.MaxBodySize]);
            }
        }

        /// <summary>
        /// Returns true with the value only when MaxBodySize is present and parses as an int.
        /// "65536" gives true and 65536; "abc" gives false and 0; a missing header gives false and
        /// 0.
        /// </summary>
        public bool GetMaxMessageSize(out int maxBodySize)
        {
            if (Headers.ContainsKey(ZYGO.Headers.AckHeaders.MaxBodySize))
            {
                return int.TryParse(Headers[ZYGO.Headers.AckHeaders.MaxBodySize], out maxBodySize);
            }
                maxBodySize = 0;
                return false;
        }
    }
}
