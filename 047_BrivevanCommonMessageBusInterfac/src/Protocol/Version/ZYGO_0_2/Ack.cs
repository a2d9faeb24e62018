/*
 * ZYGO/0.2 form of the ACK message, the only version whose ACK constructors complete. It forwards
 * to the ACK base with its version string.
 */
using System.Text;
using Brivevan.Common.MessageBus.Interface.Protocol.Version.Message;

namespace Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_2
{
    public class Ack : Message.Ack
    {
        const string Version = "ZYGO/0.2";

        public Ack(string serviceId, Message.ZYGOMessage.MessageHeader headers, Encoding encoder = null)
            : base(serviceId, headers, Version)
        {
            // The header-copying base constructor takes no encoder, so the given one, which may be
            // null, is stored here afterwards.
            this.encoder = encoder;
        }

        public Ack(string serviceId, ProtocolVersion maxVersion, int maxBodySize)
            : base(serviceId, maxVersion, maxBodySize, Version)
        {
        }

        public Ack(string serviceId, ProtocolVersion maxVersion, int maxBodySize, Encoding encoder)
            : base(serviceId, maxVersion, maxBodySize, encoder, Version)
        {
        }
    }
}
