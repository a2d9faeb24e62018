/*
 * Builds and parses HTTP/1.x messages as text. HTTPMessage holds a start line, a header dictionary
 * and a string body, and SetBody keeps Content-Length equal to the body's byte count in its
 * encoding. HTTPRequest and HTTPResponse differ only in how the start line is split.
 * ParseHTTPRequest and ParseHTTPResponse read from a SocketStringReader in a fixed order: the
 * start line, then header lines up to a blank line through ParseHeader, then as much body as it
 * reports. Output comes either from ToString as one string, or from GetHeadersAsBytes plus
 * GetBodyAsBytes as separate byte arrays.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Brivevan.Cs.Lib.Net.Sockets
{
    public static class HTTPProtocolManager
    {
        public abstract class HTTPMessage
        {
            /// <summary>
            /// This runs before the derived constructor sets messageLine, so nothing here may use
            /// the start line. The given dictionary is stored as it is, not copied, so SetBody
            /// writes Content-Length into the caller's dictionary.
            /// </summary>
            protected HTTPMessage(Dictionary<string, string> headers, string body, Encoding encoding = null)
            {
                this.headers = headers ?? new Dictionary<string, string>();
                _encoding = encoding ?? Encoding.UTF8;
                SetBody(body, _encoding);
            }

            #region Message

            public class HTTPMessageLine
            {
                /// <summary>
                /// The three slots hold the space-separated parts of the start line, and their
                /// meaning depends on the subclass. ToString joins them again with single spaces.
                /// </summary>
                protected string[] messageline = new string[3] { "", "", "" };
                protected const string requestLineSeperator = " ";

                public override string ToString()
                {
                    return messageline[0] + " " + messageline[1] + " " + messageline[2];
                }
            }

            #endregion Message

            #region Request Line

            public class HTTPRequestLine : HTTPMessageLine
            {
                public string Method { get { return messageline[0]; } }

                public string Uri { get { return messageline[1]; } }

                public string Version { get { return messageline[2]; } }

                /// <summary>
                /// Splits on every single space and ignores parts after the third. For example,
                /// "GET /index.html HTTP/1.1" gives Method GET, Uri /index.html and Version
                /// HTTP/1.1. Fewer than three parts throws, and two spaces in a row give an empty
                /// part.
                /// </summary>
                public HTTPRequestLine(string requestLine)
                {
                    var parts = requestLine.Split(requestLineSeperator.ToCharArray());
                    if (parts.Length < 3)
                    {
                        throw new Exception("RequestLine could not be created because input does not have correct syntax. RequestLine = " + requestLine);
                    }
                    messageline[0] = parts[0];
                    messageline[1] = parts[1];
                    messageline[2] = parts[2];
                }
            }

            #endregion Request Line

            #region Response Line

            public class HTTPResponseLine : HTTPMessageLine
            {
                public string StatusCode { get { return messageline[1]; } }
                public string StatusDescription { get { return messageline[2]; } }
                public string Version { get { return messageline[0]; } }

                /// <summary>
                /// The reason phrase may contain spaces, so parts after the third are joined back
                /// onto it. For example, "HTTP/1.1 503 Service Unavailable" splits into four parts
                /// and gives StatusDescription "Service Unavailable".
                /// </summary>
                public HTTPResponseLine(string responseLine)
                {
                    var parts = responseLine.Split(requestLineSeperator.ToCharArray());
                    if (parts.Length < 3)
                    {
                        throw new Exception("ResponseLine could not be created because input does notv have correct syntax. ResponseLine = " + responseLine);
                    }
                    messageline[0] = parts[0];
                    messageline[1] = parts[1];
                    messageline[2] = parts[2];
                    for (int i = 3; i < parts.Length; i++)
                    {
                        messageline[2] += " " + parts[i];
                    }
                }
            }

            #endregion Response Line

            #region Headers

            public const string headerDelimiter = ": ";
            public const string contentLengthHeader = "Content-Length";
            /// <summary>
            /// Replacing the dictionary does not recompute Content-Length; only SetBody does.
            /// </summary>
            public Dictionary<string, string> Headers
            {
                get { return headers; }
                set { headers = value; }
            }

            #endregion Headers

            #region Body

            protected string body;
            public string Body
            {
                get
                {
                    return body;
                }
            }

            /// <summary>
            /// Uses the same encoding the constructor used to size Content-Length, so the array
            /// length matches that header. Returns null when no body was set.
            /// </summary>
            public byte[] GetBodyAsBytes()
            {
                byte[] mResult = null;
                if (body != null)
                {
                    mResult = _encoding.GetBytes(body);
                }
                return mResult;
            }
            #endregion Body
            #region Headers

            /// <summary>
            /// Writes the start line, each header as "Key: Value", and a closing blank line, each
            /// ending in CRLF. The text is encoded as ASCII, so any non-ASCII character becomes
            /// '?'. Any exception is swallowed and null is returned.
            /// </summary>
            public byte[] GetHeadersAsBytes()
            {
                byte[] mResult = null;
                try
                {
                    string messageLineAndHeaders = messageLine.ToString() + "\r\n";
                    foreach (KeyValuePair<string, string> kvp in headers)
                    {
                        messageLineAndHeaders += kvp.Key + headerDelimiter + kvp.Value + "\r\n";
                    }
                    messageLineAndHeaders += "\r\n";
                    mResult = System.Text.Encoding.ASCII.GetBytes(messageLineAndHeaders);
                }
                catch
                {
                }
                return mResult;
            }
            #endregion Headers
            /// <summary>
            /// Content-Length counts encoded bytes, not characters: under UTF-8, "héllo" has 5
            /// characters and gives 6. A null or empty body sets Content-Length to 0 and leaves the
            /// body field unchanged.
            /// </summary>
            public void SetBody(string body, Encoding encoding)
            {
                if (string.IsNullOrEmpty(body))
                {
                    headers[contentLengthHeader] = "0";
                    return;
                }

                this.body = body;
                headers[contentLengthHeader] = encoding.GetByteCount(body).ToString();
            }

            #region Fields

            /// <summary>
            /// Uses the same layout as GetHeadersAsBytes, followed by the body, all as one string
            /// with no encoding applied.
            /// </summary>
            public override string ToString()
            {
                string messageLineAndHeaders = messageLine.ToString() + "\r\n";
                foreach (KeyValuePair<string, string> kvp in headers)
                {
                    messageLineAndHeaders += kvp.Key + headerDelimiter + kvp.Value + "\r\n";
                }
                messageLineAndHeaders += "\r\n";
                if (!string.IsNullOrEmpty(body))
                {
                    messageLineAndHeaders += body;
                }
                return messageLineAndHeaders;
            }
            public const string connectionHeader = "Connection";
            protected HTTPMessageLine messageLine;
            protected Dictionary<string, string> headers = new Dictionary<string, string>();
            protected Encoding _encoding = Encoding.UTF8;

            #endregion Fields
        }
        public class HTTPRequest : HTTPMessage
        {
            public HTTPRequestLine RequestLine
            {
                get { return messageLine as HTTPRequestLine; }
                set { messageLine = value; }
            }
            public HTTPRequest(string requestLine, Dictionary<string, string> headers, string body, System.Text.Encoding encoding = null)
                : base(headers, body, encoding)
            {
                messageLine = new HTTPRequestLine(requestLine);
            }
        }
        public class HTTPResponse : HTTPMessage
        {
            public HTTPResponseLine ResponseLine
            {
                get { return messageLine as HTTPResponseLine; }
                set { messageLine = value; }
            }
            /// <summary>
            /// Each factory sets a fixed status code and reason phrase; Create100Continue is the
            /// only one that never adds Connection: close.
            /// </summary>
            public static HTTPResponse CreateOKResponse(bool useConnectionClose)
            {
                return new HTTPResponse(200, "OK", useConnectionClose);
            }

            public static HTTPResponse CreateInternalServerErrorResponse(bool useConnectionClose)
            {
                return new HTTPResponse(500, "Internal Server Error", useConnectionClose);
            }

            public static HTTPResponse CreateNotImplementedErrorResponse(bool useConnectionClose)
            {
                return new HTTPResponse(501, "Not Implemented", useConnectionClose);
            }

            public static HTTPResponse CreateServiceUnavailableResponse(bool useConnectionClose)
            {
                return new HTTPResponse(503, "Service Unavailable", useConnectionClose);
            }

            public static HTTPResponse CreateBadRequestErrorResponse(bool useConnectionClose)
            {
                return new HTTPResponse(400, "Bad Request", useConnectionClose);
            }

            public static HTTPResponse CreateUnauthorizedErrorResponse(bool useConnectionClose)
            {
                return new HTTPResponse(401, "Unauthorized", useConnectionClose);
            }

            public static HTTPResponse Create100Continue()
            {
                return new HTTPResponse(100, "Continue", false);
            }

            public static HTTPResponse CreateMethodNotAllowedResponse(bool useConnectionClose)
            {
                return new HTTPResponse(405, "Method Not Allowed", useConnectionClose);
            }

            public HTTPResponse(int statusCode, string errorDescription) : this(statusCode, errorDescription, false)
            {
                // method intentionally left empty.
            }

            /// <summary>
            /// Builds a start line of the form "HTTP/1.1 &lt;code&gt; &lt;description&gt;". The
            /// empty body passed to the base constructor has already set Content-Length to 0 by
            /// this point. With useConnectionClose, a "Connection: close" header is added.
            /// </summary>
            public HTTPResponse(int statusCode, string errorDescription, bool useConnectionClose)
                : base(new Dictionary<string, string>(), "")
            {
                this.messageLine = new HTTPResponseLine("HTTP/1.1 " + statusCode.ToString() + " " + errorDescription);
                if (!headers.ContainsKey(HTTPMessage.contentLengthHeader) && statusCode != 100)
                {
                    headers.Add(HTTPMessage.contentLengthHeader, "0");
                }
                if (useConnectionClose)
                {
                    headers.Add(HTTPMessage.connectionHeader, "close");
                }
            }
            public HTTPResponse(
                string resposeLine,
                Dictionary<string, string> headers,
                string body,
                System.Text.Encoding encoding = null)
                : base(headers, body, encoding)
            {
                messageLine = new HTTPResponseLine(resposeLine);
            }

            public override string ToString()
            {
                return base.ToString();
            }
        }

        /// <summary>
        /// Reads the request line, then the headers up to the blank line, then the body only when
        /// Content-Length was positive. RemoveReadContent is called only when the reader is an
        /// UncontroledStringReader, and only after the whole message is read. HTTPRequestLine
        /// throws if the request line has fewer than three parts.
        /// </summary>
        public static HTTPRequest ParseHTTPRequest(SocketStringReader reader)
        {
            string requestLine = reader.ReadLine();
            int bodyLength = 0;
            var headers = ParseHeader(reader, out bodyLength);

            string body = "";
            if (bodyLength > 0)
            {
                body = reader.Read(bodyLength);
            }
            if (reader is UncontroledStringReader mUr)
            {
                mUr.RemoveReadContent();
            }
            return new HTTPRequest(requestLine, headers, body);
        }

        /// <summary>
        /// Follows the same order as ParseHTTPRequest, but splits the start line as a status line.
        /// </summary>
        public static HTTPResponse ParseHTTPResponse(SocketStringReader reader)
        {
            string responseLine = reader.ReadLine();
            int bodyLength = 0;
            var headers = ParseHeader(reader, out bodyLength);

            string body = "";
            if (bodyLength > 0)
            {
                body = reader.Read(bodyLength);
            }
            if (reader is UncontroledStringReader mUr)
            {
                mUr.RemoveReadContent();
            }
            return new HTTPResponse(responseLine, headers, body);
        }

        /// <summary>
        /// Consumes lines up to and including the first one that is empty or only whitespace. Only
        /// Content-Length is kept; it is matched without regard to case and stored under its
        /// canonical name, and every other header line is dropped. For example, "content-length:
        /// 42" gives bodyLength 42, while a value that does not parse leaves it at 0. A second
        /// Content-Length line makes Add throw ArgumentException.
        /// </summary>
        public static Dictionary<string, string> ParseHeader(SocketStringReader reader, out int bodyLength)
        {
            Dictionary<string, string> headers = new Dictionary<string, string>();
            bodyLength = 0;
            
                string line = reader.ReadLine();
                
                while (line.Trim().Length > 0)
                {
                    string[] mLineParts = line.Split(new string[] { HTTPMessage.headerDelimiter }, StringSplitOptions.RemoveEmptyEntries);
                    if (mLineParts.Length == 2 && HTTPMessage.contentLengthHeader.ToLower().Equals(mLineParts[0].ToLower()))
                    {
                        headers.Add(HTTPMessage.contentLengthHeader, mLineParts[1].Trim());
                        int.TryParse(headers[HTTPMessage.contentLengthHeader], out bodyLength);
                    }
                    line = reader.ReadLine();
                }
           
            return headers;
        }
    }
}
