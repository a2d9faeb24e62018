/*
 * ZYGO/0.2 form of the ERROR message; its constructors only forward to the Error base with this
 * version string. It is the version with which ProtocolHandler can actually build errors.
 */
using System.Text;
using Brivevan.Common.MessageBus.Interface.Protocol.Version.Message;

namespace Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_2
{
    public class Error : Message.Error
    {
        const string Version = "ZYGO/0.2";

        /// <summary>
        /// Reached from ParseError; a null encoder becomes UTF-8 in the base.
        /// </summary>
        public Error(string errorCategory, Message.ZYGOMessage.MessageHeader headers, Encoding encoder = null)
            : base(errorCategory, headers, Version, encoder)
        {
        }

        public Error(int errorCode, string description, ProtocolVersion maxVersion, string targetUri)
            : base(errorCode, description, maxVersion, targetUri, Version)
        {

        }

        public Error(int errorCode, string description, ProtocolVersion maxVersion, string targetUri, Encoding encoder)
            : base(errorCode, description, maxVersion, targetUri, encoder, Version)
        {

        }
    }
}
