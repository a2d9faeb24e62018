/*
 * Fixes the version string of a NOTIFY to ZYGO/0.2. Each constructor forwards its arguments to the
 * Notify base along with that string, and the class adds no logic of its own.
 */
using System.Text;
using Brivevan.Common.MessageBus.Interface.Protocol.Version.Message;

namespace Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_2
{
    public class Notify : Message.Notify
    {
        /// <summary>
        /// ProtocolHandler picks this class for ZygoV2, after adding any TenantID to the header set
        /// it passes in.
        /// </summary>
        const string Version = "ZYGO/0.2";

        public Notify(string targetUri)
            : base(targetUri, Version)
        {
        }

        public Notify(string targetUri, Encoding encoder)
            : base(targetUri, encoder, Version)
        {
        }

        public Notify(string targetUri, string body)
            : base(targetUri, body, Version)
        {
        }

        public Notify(string targetUri, string body, Encoding encoder)
            : base(targetUri, body, encoder, Version)
        {
        }

        public Notify(string targetUri, Message.ZYGOMessage.MessageHeader headers, string body)
            : base(targetUri, headers, body, Version)
        {
        }

        /// <summary>
        /// GenerateNotifyMessage uses this constructor, passing the header set, the body and the
        /// encoder.
        /// </summary>
        public Notify(string targetUri, Message.ZYGOMessage.MessageHeader headers, string body, Encoding encoder)
            : base(targetUri, headers, body, encoder, Version)
        {
        }
    }
}
