/*
 * Shared base for ERROR messages. The error category becomes the message target. The Description,
 * ErrorCode and MaxVersion headers are set either by copying them from a parsed header set or from
 * typed arguments. Subclasses pass only the version string and the encoder.
 */
using System.Text;

namespace Brivevan.Common.MessageBus.Interface.Protocol.Version.Message
{
    public abstract class Error : Message
    {
        public const string MessageName = "ERROR";

        /// <summary>
        /// Copies only Description, ErrorCode and MaxVersion; any that are missing are simply
        /// absent. The encoder is not passed to the base constructor but is assigned afterwards.
        /// </summary>
        protected Error(string errorCategory, ZYGOMessage.MessageHeader headers, string version, Encoding encoder = null)
            : base(MessageType.ERROR, errorCategory, version)
        {
            if (headers.ContainsKey(ZYGO.Headers.ErrorHeaders.Description))
            {
                Headers.Add(ZYGO.Headers.ErrorHeaders.Description, headers[ZYGO.Headers.ErrorHeaders.Description]);
            }

            if (headers.ContainsKey(ZYGO.Headers.ErrorHeaders.ErrorCode))
            {
                Headers.Add(ZYGO.Headers.ErrorHeaders.ErrorCode, headers[ZYGO.Headers.ErrorHeaders.ErrorCode]);
            }

            if (headers.ContainsKey(ZYGO.Headers.MaxVersion))
            {
                Headers.Add(ZYGO.Headers.MaxVersion, headers[ZYGO.Headers.MaxVersion]);
            }

            // On this path a null encoder falls back to UTF-8, unlike ProtocolManager's code page
            // 1252 default.
            this.encoder = encoder ?? Encoding.UTF8;
        }

        protected Error(int errorCode, string description, ProtocolVersion maxVersion, string errorCategory, string version)
            : base(MessageType.ERROR, errorCategory, version)
        {
            SetHeaders(errorCode, description, maxVersion);
        }

        protected Error(int errorCode, string description, ProtocolVersion maxVersion, string errorCategory, Encoding encoder, string version)
            : base(MessageType.ERROR, errorCategory, encoder, version)
        {
            SetHeaders(errorCode, description, maxVersion);
        }

        /// <summary>
        /// All three headers are always added: maxVersion is turned into text by VersionAsString
        /// and errorCode by int.ToString.
        /// </summary>
        private void SetHeaders(int errorCode, string description, ProtocolVersion maxVersion)
        {
            Headers.Add(ZYGO.Headers.ErrorHeaders.Description, description);
            Headers.Add(ZYGO.Headers.ErrorHeaders.ErrorCode, errorCode.ToString());
            Headers.Add(ZYGO.Headers.MaxVersion, VersionAsString(maxVersion));
        }
    }
}
