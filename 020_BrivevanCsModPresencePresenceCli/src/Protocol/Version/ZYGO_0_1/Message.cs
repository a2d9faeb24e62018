using System.Text;
using Brivevan.Cs.Mod.Presence.PresenceClient.Protocol.Message;

namespace Brivevan.Cs.Mod.Presence.PresenceClient.Protocol.Version.ZYGO_0_1
{
    /// <summary>
    /// A ZYGO/0.1 message as sent on the wire: the request line, the headers (Content-Length first),
    /// a blank line, then the body.
    /// </summary>
    public abstract class Message : ZYGOMessage
    {
        protected Message(MessageType messageType, string targetUri, MessageHeader headers, Encoding encoder)
        {
            messageVersion = ZYGO.SupportedVersion.version_0_1;
            this.messageType = messageType;
            RequestLine = new MessageLine(messageType.ToString(), targetUri, messageVersion);
            if (encoder != null)
            {
                this.encoder = encoder;
            }
            Headers = headers;
        }

        public override string ToString()
        {
            // Spaces in the target go out as %20, so the request line keeps its three fields.
            var message = new StringBuilder(messageType + ZYGO.requestDelimiter + RequestLine.targetUri.Replace(" ", "%20") +
                                            ZYGO.requestDelimiter + messageVersion + ZYGO.lineEnd);
            if (Headers.ContainsKey(ZYGO.Headers.ContentLength))
            {
                message.Append(ZYGO.Headers.ContentLength + ZYGO.headerDelimiter + Headers[ZYGO.Headers.ContentLength] + ZYGO.lineEnd);
            }
            foreach (var header in Headers)
            {
                if (header.Key != ZYGO.Headers.ContentLength)
                {
                    message.Append(header.Key + ZYGO.headerDelimiter + header.Value + ZYGO.lineEnd);
                }
            }
            message.Append(ZYGO.lineEnd);
            message.Append(Body);
            return message.ToString();
        }
    }

    public class Notify : Message
    {
        private Notify(string targetUri, MessageHeader headers, string body, Encoding encoder)
            : base(MessageType.NOTIFY, targetUri, headers, encoder)
        {
            Body = body;
        }

        public static Notify Create(string targetUri, MessageHeader headers, string body, Encoding encoder)
        {
            return new Notify(targetUri, headers, body, encoder);
        }

        public static Notify Create(string targetUri, string body, Encoding encoder)
        {
            return new Notify(targetUri, new MessageHeader(), body, encoder);
        }
    }

    /// <summary>
    /// Asks for the NOTIFYs of a target for as long as the Duration header says: 1 keeps the
    /// subscription, 0 ends it.
    /// </summary>
    public class Subscribe : Message
    {
        private Subscribe(string targetUri, MessageHeader headers, Encoding encoder)
            : base(MessageType.SUBSCRIBE, targetUri, headers, encoder)
        {
        }

        public static Subscribe Create(string targetUri, int period, Encoding encoder)
        {
            return new Subscribe(targetUri, new MessageHeader { { ZYGO.Headers.Duration, period.ToString() } }, encoder);
        }
    }
}
