/*
 * ZYGO/0.2 register message. Its constructors forward a service id, together with either a header
 * set or an auth token, to the Register base.
 */
using System.Text;
using Brivevan.Common.MessageBus.Interface.Protocol.Version.Message;

namespace Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_2
{
    public class Register : Message.Register
    {
        const string Version = "ZYGO/0.2";

        /// <summary>
        /// Only this version offers a header-based constructor; ProtocolHandler uses the auth-token
        /// forms.
        /// </summary>
        public Register(string serviceId, Message.ZYGOMessage.MessageHeader headers)
            : base(serviceId, headers, Version)
        {

        }

        public Register(string serviceId, string authToken)
            : base(serviceId, authToken, Version)
        {

        }

        public Register(string serviceId, string authToken, Encoding encoder)
            : base(serviceId, authToken, encoder, Version)
        {

        }
    }
}
