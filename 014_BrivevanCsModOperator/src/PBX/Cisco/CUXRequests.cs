/*
 * Builds and sends one HTTP call to the CUX endpoint per request object. A subclass fixes the
 * request type in its constructor and overrides Request, the query fragment, and Key, an MD5 hex
 * digest. The caller sets fields through the properties and then calls SendRequest with a
 * CiscoWebConfig. SendRequest joins the base URI, CallActionMap.Get(requestType), Request and
 * HashKey, applies fixed HTTP settings and returns the response. Each field has two forms: a query
 * form, URL-encoded and prefixed with "&name=", and a key form, the raw value prefixed by its
 * name. Both forms are empty when the field is null or empty.
 */
using System.Net;
using System.Text;
using System.Web;

namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    public abstract class CUXRequests
    {
        #region Private Members
        public CUXRequestType requestType;
        /// <summary>
        /// Holds the request most recently built by SendRequest; each call replaces it.
        /// </summary>
        private HttpWebRequest request = null;

        #endregion

        #region Public variables for the requests

        public string user;
        public string destination;
        public string sourceAddress;
        public string terminalName;
        public string callId;
        public string callId1;
        public string callId2;
        public string dtmf;

        #endregion

        #region Constructor
        /// <summary>
        /// A base for all CUX requests.
        /// The constructor receives the type of the request (e.g. Dial).
        /// The SendRequest (see below) uses the properties to build and send the request.
        /// </summary>
        /// <param name="type">Type of the request (Dial, Hold, etc.)</param>
        public CUXRequests(CUXRequestType type)
        {
            this.requestType = type;
        }
        #endregion
        
        /// <summary>
        /// Example: a HoldRequest with User "1001" and CallId "42" sends base URI +
        /// CallActionMap.Get(Hold) + "&amp;user=1001&amp;callId=42&amp;key=" + digest. Parameters
        /// travel only in the URL, and no body is written before GetResponse. GetResponse throws
        /// WebException on a timeout or an error status, and the caller must dispose the returned
        /// response.
        /// </summary>
        public HttpWebResponse SendRequest(CiscoWebConfig config)
        {
            // Create a request using a URL that can receive a post. 
            string requrest = config.CuxUri() + CallActionMap.Get(requestType) + Request + HashKey;
            
            request = (HttpWebRequest)WebRequest.Create(requrest);

            ConfigRequest(request);

            // Send the request
            return (HttpWebResponse)request.GetResponse();
        }
        #region getters and setters

        public string User
        {
            // The query form is URL-encoded, so a value "a b" becomes "&user=a+b". UserKey keeps
            // the raw value, so the hash input contains "usera b"; the other field pairs below
            // behave the same way.
            get { return (string.IsNullOrEmpty(user)) ? string.Empty : "&user=" + HttpUtility.UrlEncode(user); }
            set { user = value; }
        }

        public string UserKey
        {
            get { return (string.IsNullOrEmpty(user)) ? string.Empty : "user" + user; }
        }

        public string Destination
        {
            get { return (string.IsNullOrEmpty(destination)) ? string.Empty : "&destination=" + HttpUtility.UrlEncode(destination); }
            set { destination = value; }
        }

        public string DestinationKey
        {
            get { return (string.IsNullOrEmpty(destination)) ? string.Empty : "destination" + destination; }
        }

        public string SourceAddress
        {
            get { return (string.IsNullOrEmpty(sourceAddress)) ? string.Empty : "&sourceAddress=" + HttpUtility.UrlEncode(sourceAddress); }
            set { sourceAddress = value; }
        }

        public string SourceAddressKey
        {
            get { return (string.IsNullOrEmpty(sourceAddress)) ? string.Empty : "sourceAddress" + sourceAddress; }
        }

        public string TerminalName
        {
            get { return (string.IsNullOrEmpty(terminalName)) ? string.Empty : "&terminalName=" + HttpUtility.UrlEncode(terminalName); }
            set { terminalName = value; }
        }

        public string TerminalNameKey
        {
            get { return (string.IsNullOrEmpty(terminalName)) ? string.Empty : "terminalName" + terminalName; }
        }

        public string CallId
        {
            get { return (string.IsNullOrEmpty(callId)) ? string.Empty : "&callId=" + HttpUtility.UrlEncode(callId); }
            set { callId = value; }
        }

        public string CallIdKey
        {
            get { return (string.IsNullOrEmpty(callId)) ? string.Empty : "callId" + callId; }
        }

        public string CallId1
        {
            get { return (string.IsNullOrEmpty(callId1)) ? string.Empty : "&callId1=" + HttpUtility.UrlEncode(callId1); }
            set { callId1 = value; }
        }

        public string CallId1Key
        {
            get { return (string.IsNullOrEmpty(callId1)) ? string.Empty : "callId1" + callId1; }
        }

        public string CallId2
        {
            get { return (string.IsNullOrEmpty(callId2)) ? string.Empty : "&callId2=" + HttpUtility.UrlEncode(callId2); }
            set { callId2 = value; }
        }

        public string CallId2Key
        {
            get { return (string.IsNullOrEmpty(callId2)) ? string.Empty : "callId2" + callId2; }
        }

        public string Dtmf
        {
            get { return (string.IsNullOrEmpty(dtmf)) ? string.Empty : "&dtmf=" + HttpUtility.UrlEncode(dtmf); }
            set { dtmf = value; }
        }

        public string DtmfKey
        {
            get { return (string.IsNullOrEmpty(dtmf)) ? string.Empty : "dtmf" + dtmf; }
        }

        public string HashKey
        {
            // Every subclass shown builds Key with CalculateHashKey, which always returns 32 hex
            // characters, so the key parameter is present for all of them. Key is evaluated twice
            // here, so the digest is computed twice.
            get { return (string.IsNullOrEmpty(Key)) ? string.Empty : "&key=" + Key; }
        }

        public abstract string Request { get; }

        public abstract string Key { get; }

        #endregion


        private void ConfigRequest(HttpWebRequest request)
        {
            request.Method = "POST";
            // The timeout is in milliseconds: 5000 gives GetResponse five seconds before it throws
            // WebException.
            request.Timeout = 5000;

            // KeepAlive false closes the connection after each request. Expect100Continue is set
            // on the ServicePoint, which is shared by requests to the same host, so the setting
            // also reaches them.
            request.KeepAlive = false;
            request.ContentType = "application/xml; charset=UTF-8";
            request.ServicePoint.Expect100Continue = false;
            request.ProtocolVersion = HttpVersion.Version11;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of toHash with MD5 and writes each of the 16 bytes as two
        /// lowercase hex digits, giving 32 characters; for example, byte 0x0A becomes "0a".
        /// Reordering the parts that a subclass concatenates in Key gives a different digest.
        /// </summary>
        public string CalculateHashKey(string toHash)
        {
            byte[] encoded = Encoding.UTF8.GetBytes(toHash);
            byte[] hash = (new System.Security.Cryptography.MD5CryptoServiceProvider()).ComputeHash(encoded);

            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                builder.Append(hash[i].ToString("x2"));
            }
            return builder.ToString();
        }
    }
    
}
