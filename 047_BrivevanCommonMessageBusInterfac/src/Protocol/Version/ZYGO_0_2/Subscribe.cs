/*
 * ZYGO/0.2 form of SUBSCRIBE. Its constructors forward to the Subscribe base with this version
 * string, and the header-and-encoder form also drops an empty tenant header.
 */
using System.Text;
using Brivevan.Common.MessageBus.Interface.Protocol.Version.Message;

namespace Brivevan.Common.MessageBus.Interface.Protocol.Version.ZYGO_0_2
{
    public class Subscribe : Message.Subscribe
    {
        const string Version = "ZYGO/0.2";

        public Subscribe(string targetUri)
            : base(targetUri, Version)
        {
        }

        public Subscribe(string targetUri, Encoding encoder)
            : base(targetUri, encoder, Version)
        {
        }

        public Subscribe(string targetUri, int period)
            : base(targetUri, period, Version)
        {
        }

        public Subscribe(string targetUri, int period, Encoding encoder)
            : base(targetUri, period, encoder, Version)
        {
        }

        public Subscribe(string targetUri, Message.ZYGOMessage.MessageHeader headers)
            : base(targetUri, headers, Version)
        {
        }

        public Subscribe(string targetUri, Message.ZYGOMessage.MessageHeader headers, Encoding encoder)
            : base(targetUri, headers, encoder, Version)
        {
            // Checks the message's own Headers once the base constructor has run. A TenantID that
            // is null or "" is removed, while one with a value such as "42" stays. The other
            // constructors do not do this.
            if (Headers.ContainsKey("TenantID") && (string.IsNullOrEmpty(Headers["TenantID"])))
            {
                Headers.Remove("TenantID");
            }
        }
    }
}
