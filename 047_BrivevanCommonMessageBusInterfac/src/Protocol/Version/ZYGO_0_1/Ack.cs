/*
 * Binds the ACK base to the ZYGO/0.1 version string, but every constructor throws
 * NotSupportedException once the base constructor has run, so no 0.1 ACK object can be obtained.
 */
using System;
using System.Text;
using Brivevan.Common.MessageBus.Interface.Protocol.Version.Message;

namespace Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_1
{
    public class Ack : Message.Ack
    {
        const string Version = "ZYGO/0.1";

        public Ack(string serviceId, Message.ZYGOMessage.MessageHeader headers, Encoding encoder = null)
            : base(serviceId, headers, Version)
        {
            // The exception is raised after the base headers are set. GenerateAckMessage passes it
            // to its caller, and inside Parse it becomes a ZYGOParseException.
            throw new NotSupportedException(String.Format("{0} does not support {1}", Version, typeof(Ack)));
        }

        public Ack(string serviceId, ProtocolVersion maxVersion, int maxBodySize)
            : base(serviceId, maxVersion, maxBodySize, Version)
        {
            throw new NotSupportedException(String.Format("{0} does not support {1}", Version, typeof(Ack)));
        }

        public Ack(string serviceId, ProtocolVersion maxVersion, int maxBodySize, Encoding encoder)
            : base(serviceId, maxVersion, maxBodySize, encoder, Version)
        {
            throw new NotSupportedException(String.Format("{0} does not support {1}", Version, typeof(Ack)));
        }
    }
}
