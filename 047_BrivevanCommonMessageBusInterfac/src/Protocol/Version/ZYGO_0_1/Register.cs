/*
 * Binds the Register base to ZYGO/0.1 but rejects use: both constructors throw
 * NotSupportedException after the base has run.
 */
using System;
using System.Text;
using Brivevan.Common.MessageBus.Interface.Protocol.Version.Message;

namespace Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_1
{
    public class Register : Message.Register
    {
        const string Version = "ZYGO/0.1";

        public Register(string serviceId, string authToken)
            : base(serviceId, authToken, Version)
        {
            // ProtocolManager.GenerateRegisterMessage fixes ZygoV2, so that path never reaches
            // this throw.
            throw new NotSupportedException(String.Format("{0} does not support {1}", Version, typeof(Register)));
        }

        public Register(string serviceId, string authToken, Encoding encoder)
            : base(serviceId, authToken, encoder, Version)
        {
            throw new NotSupportedException(String.Format("{0} does not support {1}", Version, typeof(Register)));
        }
    }
}
