/*
 * Builds text protocol messages. ZYGOMessage keeps the request line, a header dictionary, the body
 * and the text encoder, and Message fills these from a message type, target URI and version
 * string, then serializes them. Notify, Register and Subscribe are abstract kinds that add a body,
 * an AuthToken header or a Duration header. Content-Length is owned by the Body setter, which
 * writes it from the encoder's byte count, while replacing Headers drops it, so a constructor must
 * set the encoder first, then Headers, then Body. Version strings "0.1" and "0.2" map to
 * ProtocolVersion in both directions.
 */
using System.Collections.Generic;
using System.Text;

namespace Brivevan.Common.MessageBus.Interface.Protocol.Version.Message
{
    public abstract class Message : ZYGOMessage
    {
        protected Message(MessageType messageType, string targetUri, string supportedVersion)
            : this(messageType, targetUri, null, supportedVersion)
        {
        }

        /// <summary>
        /// Stores the version both in messageVersion, which ToString prints, and in RequestLine;
        /// the encoder is set here, before any derived constructor body runs, and Body's byte count
        /// depends on it.
        /// </summary>
        protected Message(MessageType messageType, string targetUri, Encoding encoder, string supportedVersion)
        {
            messageVersion = supportedVersion;
            this.messageType = messageType;
            RequestLine = new MessageLine(messageType.ToString(), targetUri, supportedVersion);
            // With no encoder given, code page 1252 is used with "?" replacement fallbacks, so
            // characters it cannot map become "?" instead of throwing.
            this.encoder = encoder ?? Encoding.GetEncoding(1252, new EncoderReplacementFallback("?"), new DecoderReplacementFallback("?"));
        }

        /// <summary>
        /// Inverse of StringAsVersion: ZygoV1 gives "0.1" and ZygoV2 gives "0.2", and any other
        /// value, such as (ProtocolVersion)1, throws ArgumentOutOfRangeException.
        /// </summary>
        protected string VersionAsString(ProtocolVersion version)
        {
            switch (version)
            {
                case ProtocolVersion.ZygoV1:
                    return "0.1";
                case ProtocolVersion.ZygoV2:
                    return "0.2";
            }
            throw new System.ArgumentOutOfRangeException(nameof(version), version, null);
        }

        public override string ToString()
        {
            // The request line is type, target and version joined by ZYGO.requestDelimiter, and
            // only spaces in the target are escaped; for example, NOTIFY with target "a b" and
            // version "0.2" gives NOTIFY, a%20b, 0.2.
            StringBuilder message = new StringBuilder(messageType + ZYGO.requestDelimiter + RequestLine.targetUri.Replace(" ", "%20") + ZYGO.requestDelimiter + messageVersion + ZYGO.lineEnd);
            // Content-Length is written first when present, and the loop below skips it so it
            // appears once; the other headers follow in dictionary enumeration order.
            if (Headers.ContainsKey("Content-Length"))
            {
                message.Append("Content-Length" + ZYGO.headerDelimiter + Headers["Content-Length"] + ZYGO.lineEnd);
            }

            foreach (var header in Headers)
            {
                if (!header.Key.Equals("Content-Length"))
                {
                    message.Append(header.Key + ZYGO.headerDelimiter + header.Value + ZYGO.lineEnd);
                }
            }

            // The empty line ends the header block; the body follows with no terminator after it.
            message.Append(ZYGO.lineEnd);
            message.Append(Body);

            return message.ToString();
        }
    }

    public abstract class Notify : Message
    {
        public const string MessageName = "NOTIFY";

        protected Notify(string targetUri, string version)
            : base(MessageType.NOTIFY, targetUri, version)
        {
        }

        protected Notify(string targetUri, Encoding encoder, string version)
            : base(MessageType.NOTIFY, targetUri, encoder, version)
        {
        }

        protected Notify(string targetUri, string body, string version)
            : this(targetUri, new MessageHeader(), body, null, version)
        {
        }

        protected Notify(string targetUri, string body, Encoding encoder, string version)
            : this(targetUri, new MessageHeader(), body, encoder, version)
        {
        }

        protected Notify(string targetUri, MessageHeader headers, string body, string version)
            : this(targetUri, headers, body, null, version)
        {
        }

        /// <summary>
        /// Chains to the encoder-setting constructor first, then assigns Headers before Body: the
        /// Headers setter replaces the dictionary and removes Content-Length, so the reverse order
        /// would lose the length that Body writes.
        /// </summary>
        protected Notify(string targetUri, MessageHeader headers, string body, Encoding encoder, string version)
            : this(targetUri, encoder, version)
        {
            Headers = headers;
            Body = body;
        }
    }

    public abstract class Register : Message
    {
        public const string MessageName = "REGISTER";

        /// <summary>
        /// Only AuthToken is taken from the passed headers and any other entries are ignored; no
        /// body is set, so ToString writes no Content-Length line.
        /// </summary>
        protected Register(string serviceId, MessageHeader headers, string version)
            : base(MessageType.REGISTER, serviceId, version)
        {
            if (headers.ContainsKey("AuthToken"))
            {
                SetHeaders(headers["AuthToken"]);
            }
        }

        protected Register(string serviceId, string authToken, string version)
            : base(MessageType.REGISTER, serviceId, version)
        {
            SetHeaders(authToken);
        }

        protected Register(string serviceId, string authToken, Encoding encoder, string version)
            : base(MessageType.REGISTER, serviceId, encoder, version)
        {
            SetHeaders(authToken);
        }

        /// <summary>
        /// A null or empty token adds no header; Add runs on a dictionary that does not yet hold
        /// the key, so it cannot hit a duplicate.
        /// </summary>
        void SetHeaders(string authToken)
        {
            if (!string.IsNullOrEmpty(authToken))
            {
                Headers.Add("AuthToken", authToken);
            }
        }
    }

    public abstract class Subscribe : Message
    {
        public const string MessageName = "SUBSCRIBE";

        protected Subscribe(string targetUri, string version)
                    : base(MessageType.SUBSCRIBE, targetUri, version)
        {
        }

        protected Subscribe(string targetUri, Encoding encoder, string version)
            : base(MessageType.SUBSCRIBE, targetUri, encoder, version)
        {
        }

        protected Subscribe(string targetUri, int period, string version)
            : this(targetUri, period, null, version)
        {
        }

        /// <summary>
        /// The period becomes the Duration header as its decimal text, so Period.Continuesly gives
        /// "1" and Period.Once gives "0"; Subscribe never sets a body.
        /// </summary>
        protected Subscribe(string targetUri, int period, Encoding encoder, string version)
            : this(targetUri, new MessageHeader { { "Duration", period.ToString() } }, encoder, version)
        {
        }

        protected Subscribe(string targetUri, MessageHeader headers, string version)
            : this(targetUri, headers, null, version)
        {
        }

        protected Subscribe(string targetUri, MessageHeader headers, Encoding encoder, string version)
            : this(targetUri, encoder, version)
        {
            Headers = headers;
        }

        public class Period
        {
            public const int Continuesly= 1;
            public const int Once = 0;
        }
    }

    public abstract class ZYGOMessage
    {
        public static string typeKeyDelimiter = ":";

        /// <summary>
        /// Holds the method word, target and version of the first line; Message.ToString reads only
        /// targetUri from it and takes the type and version from its own fields.
        /// </summary>
        public class MessageLine
        {
            public string methodName, targetUri, protocolVersion;
            public MessageLine(string methodName, string targetUri, string protocolVersion)
            {
                this.methodName = methodName;
                this.targetUri = targetUri;
                this.protocolVersion = protocolVersion;
            }
        }

        MessageLine requestLine;
        protected MessageType messageType;

        public abstract override string ToString();

        /// <summary>
        /// Read from the TenantID header on every access; without that header the tenant is 1.
        /// </summary>
        public int TenantId
        {
            get
            {
                if (!headers.ContainsKey("TenantID"))
                {
                    return 1;
                }

                var tenantId = 1;
                // A present but non-numeric TenantID leaves tenantId at 0, since TryParse sets its
                // output to 0 on failure; only a missing header gives 1.
                int.TryParse(headers["TenantID"], out tenantId);
                return tenantId;
            }
        }

        public MessageLine RequestLine
        {
            get
            {
                return requestLine;
            }
            protected set
            {
                requestLine = value;
            }
        }

        protected MessageHeader Headers
        {
            get
            {
                return headers;
            }
            // Removes Content-Length from the passed dictionary itself, which becomes the stored
            // one, so the caller's object changes too; Body must be set afterwards to restore the
            // length.
            set
            {
                value.Remove("Content-Length");
                headers = value;
            }
        }

        public string Body
        {
            get
            {
                return body.originalData;
            }
            protected set
            {
                // Null and empty both store an empty body with Content-Length "0", so Body returns
                // string.Empty rather than null after this setter runs.
                if (string.IsNullOrEmpty(value))
                {
                    headers["Content-Length"] = "0";
                    body.originalData = string.Empty;
                    return;
                }

                // The length counts bytes produced by encoder, not characters, so with a
                // multi-byte encoding it can exceed value.Length.
                headers["Content-Length"] = encoder.GetByteCount(value).ToString();
                body.originalData = value;
            }
        }

        protected ProtocolVersion StringAsVersion(string version)
        {
            switch (version)
            {
                case "0.1":
                    return ProtocolVersion.ZygoV1;
                case "0.2":
                    return ProtocolVersion.ZygoV2;
            }
            throw new System.ArgumentOutOfRangeException(nameof(version), version, null);
        }

        /// <summary>
        /// Reads MaxVersion from the headers: if it is absent the result is ZygoV1, and an
        /// unrecognised string throws from StringAsVersion.
        /// </summary>
        public ProtocolVersion GetVersion()
        {
            if (Headers.ContainsKey("MaxVersion"))
            {
                return StringAsVersion(Headers["MaxVersion"]);
            }
            return ProtocolVersion.ZygoV1;
        }

        /// <summary>
        /// Wraps the body text; Equals and GetHashCode both use originalData, so two Data objects
        /// holding the same text are equal and hash alike.
        /// </summary>
        public class Data
        {
            public string originalData;

            public Data() : this(string.Empty)
            {
            }

            public Data(string data)
            {
                originalData = data;
            }


            public override bool Equals(object obj)
            {
                var another = obj as Data;
                return another != null && originalData.Equals(another.originalData);
            }

            public override int GetHashCode()
            {
                return originalData.GetHashCode();
            }
        }

        public class MessageHeader : Dictionary<string, string>
        {
        }

        /// <summary>
        /// These initializers run before Message's constructor, so headers starts empty and body
        /// starts as empty text, and reading Body before it is set returns string.Empty.
        /// </summary>
        MessageHeader headers = new MessageHeader();
        Data body = new Data();

        protected string messageVersion = "unsupported";
        /// <summary>
        /// Message's constructor replaces this ASCII default with the encoder passed in or its code
        /// page 1252 fallback.
        /// </summary>
        protected Encoding encoder = Encoding.ASCII;
    }
}
