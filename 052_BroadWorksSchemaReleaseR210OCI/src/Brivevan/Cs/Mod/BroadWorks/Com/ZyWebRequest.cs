using System;
using System.IO;
using System.Net;
using System.Text;
using Brivevan.Cs.Lib.Xml;

namespace Brivevan.Cs.Mod.BroadWorks.Com
{
    /// <summary>
    /// One HTTP exchange with the BroadWorks proxy: Body goes out as UTF-8 XML, and the reply body
    /// is kept for ResponseString.
    /// </summary>
    public class ZyWebRequest
    {
        public enum HttpMethod
        {
            POST
        }

        private static readonly Encoding encoding = new UTF8Encoding(false);
        private readonly string url;
        private readonly HttpMethod method;
        private string responseString;

        public ZyWebRequest(string url, HttpMethod method)
        {
            this.url = url;
            this.method = method;
        }

        public string Body { get; set; }

        public string RequestString
        {
            get { return Body; }
        }

        /// <summary>
        /// Sends the request and returns the reply, also when its status is not 200. Throws
        /// ZyWebException when no reply comes.
        /// </summary>
        public HttpWebResponse SendReceive()
        {
            var request = (HttpWebRequest) WebRequest.Create(url);
            request.Method = method.ToString();
            HttpWebResponse response;
            try
            {
                if (Body != null)
                {
                    byte[] data = encoding.GetBytes(Body);
                    request.ContentType = "text/xml; charset=utf-8";
                    request.ContentLength = data.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                }
                response = (HttpWebResponse) request.GetResponse();
            }
            catch (WebException ex)
            {
                response = ex.Response as HttpWebResponse;
                if (response == null)
                {
                    throw new ZyWebException(ex.Message, ex);
                }
            }
            using (var reader = new StreamReader(response.GetResponseStream(), encoding))
            {
                responseString = reader.ReadToEnd();
            }
            return response;
        }

        /// <summary>
        /// Sends the request and reads a 200 reply as returnType; gives null for another status or
        /// a reply that is not returnType.
        /// </summary>
        public object SendReceive(Type returnType)
        {
            if (SendReceive().StatusCode != HttpStatusCode.OK)
            {
                return null;
            }
            return SerializeManager.DeserializeObject(responseString, returnType, encoding);
        }

        /// <summary>
        /// The body of the last reply; null before one has come.
        /// </summary>
        public string ResponseString()
        {
            return responseString;
        }
    }

    public class ZyWebException : Exception
    {
        public ZyWebException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
