/*
 * Binds the ERROR base to the ZYGO/0.1 version string, but each of the three constructors throws
 * NotSupportedException after the base constructor has run, so no 0.1 error object is ever
 * returned.
 */
using System;
using System.Text;
using Brivevan.Common.MessageBus.Interface.Protocol.Version.Message;

namespace Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_1
{
    public class Error : Message.Error
    {
        const string Version = "ZYGO/0.1";

        public Error(string errorCategory, Message.ZYGOMessage.MessageHeader headers, Encoding encoder = null)
            : base(errorCategory, headers, Version, encoder)
        {
            // Reached from GenerateErrorMessage for ZygoV1. When that happens during Parse, the
            // exception surfaces as a ZYGOParseException carrying this message.
            throw new NotSupportedException(String.Format("{0} does not support {1}", Version, typeof(Error)));
        }

        public Error(int errorCode, string description, ProtocolVersion maxVersion, string targetUri)
            : base(errorCode, description, maxVersion, targetUri, Version)
        {
            throw new NotSupportedException(String.Format("{0} does not support {1}", Version, typeof(Error)));
        }

        public Error(int errorCode, string description, ProtocolVersion maxVersion, string targetUri, Encoding encoder)
            : base(errorCode, description, maxVersion, targetUri, encoder, Version)
        {
            throw new NotSupportedException(String.Format("{0} does not support {1}", Version, typeof(Error)));
        }
    }
}
