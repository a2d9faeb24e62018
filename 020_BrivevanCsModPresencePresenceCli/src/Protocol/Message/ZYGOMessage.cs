/*
 * Abstract base for protocol messages that holds a request line, a header dictionary and a body.
 * It keeps the Content-Length header in step with the body's encoded byte count. Subclasses fill
 * RequestLine, Headers and Body through protected setters and must supply ToString. Headers must
 * be assigned before Body, because the Body setter writes into the header dictionary, which starts
 * out null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Brivevan.Cs.Mod.Presence.PresenceClient.Data;

namespace Brivevan.Cs.Mod.Presence.PresenceClient.Protocol.Message
{
    public enum MessageType { UNKNOWN, NOTIFY, SUBSCRIBE, };

    public abstract class ZYGOMessage
    {
        public static String typeKeyDelimiter = ":";

        private MessageLine requestLine;
        public MessageLine RequestLine
        {
            get { return requestLine; }
            protected set { requestLine = value; }
        }

        private MessageHeader headers;
        protected MessageHeader Headers
        {
            get { return headers; }
            set
            {
                // Any incoming Content-Length entry is dropped so that only the Body setter writes
                // it, from the actual body; Remove on a missing key does nothing.
                value.Remove(ZYGO.Headers.ContentLength);
                headers = value;
            }
        }

        private Data body = new Data();
        public String Body {
            get { return body.originalData; }
            protected set
            {
                // A null or empty body is stored as "" with Content-Length "0", so Body never
                // returns null once set.
                if  (String.IsNullOrEmpty(value))
                {
                    headers[ZYGO.Headers.ContentLength] = "0";
                    body.originalData = "";
                }
                else
                {
                    // The length counts encoded bytes, not characters; in code page 1252 every
                    // character is one byte, so "héllo" gives 5, and unmappable characters count
                    // as one '?'.
                    headers[ZYGO.Headers.ContentLength] = encoder.GetByteCount(value).ToString();
                    body.originalData = value;

                }

            }
        }

        /// <summary>
        /// Stays "unsupported" until a subclass assigns a real version.
        /// </summary>
        protected String messageVersion = ZYGO.SupportedVersion.unsupported;
       
        protected MessageType messageType;

        /// <summary>
        /// Characters outside code page 1252 become '?' when encoding, and unmapped bytes become
        /// '?' when decoding, instead of throwing.
        /// </summary>
        protected Encoding encoder = Encoding.GetEncoding(
            1252,
            new EncoderReplacementFallback("?"),
            new DecoderReplacementFallback("?"));

        protected ZYGOMessage() {  }

        public abstract override String ToString();

        // ############ CLASSES ################################

        public class MessageLine
        {
            public String methodName;
            public String targetUri;
            public String protocolVersion;

            public MessageLine(String methodName, String targetUri, String protocolVersion)
            {
                this.methodName = methodName;
                this.targetUri = targetUri;
                this.protocolVersion = protocolVersion;
            }
        }

        public class Data
        {
            public string originalData;

            public Data() : this("") { }
            public Data(string data) {
                originalData = data;
            }
            /// <summary>
            /// Equality and hashing both use the ordinal text of originalData, so equal Data
            /// objects always hash alike.
            /// </summary>
            public override bool Equals(object obj)
            {
                var d = obj as Data;
                return d != null && this.originalData.Equals(d.originalData);
            }
            public override int GetHashCode()
            {
                return originalData.GetHashCode(); 
            }

 
        }

        public class MessageHeader : Dictionary<string, string> { }
    }     

}
