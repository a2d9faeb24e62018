/*
 * Sends call-control commands for a user to a BroadWorks Xsi-Actions HTTP interface, and passes
 * forwarding and do-not-disturb changes to background workers. Each call operation builds a URI
 * from the scheme, server, port and fixed base path, then goes through performRequest, which wraps
 * performRequestForResult. That method sends the request with Basic authentication built from the
 * user set by Init and the stored password, optionally through a configured proxy, and returns the
 * response body, or null on any failure. Forwarding and DND calls fill a RequestData with the
 * forwarding connection config and queue a handler on the thread pool, so they return before the
 * change is made. The explicit ICallController members map the generic interface onto these
 * operations, and several of them just return fixed values or do nothing.
 */
using System;
using System.Text;
using System.Web;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Lib.Data;
using System.Net;
using System.Collections.Generic;
using Brivevan.Cs.Mod.BroadWorks.Com;
using System.Threading;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;


namespace Brivevan.Cs.Mod.Operator.PBX.Broadworks
{
    /// <summary>
    /// Broadworks xsi-actions/v2.0 connector
    /// </summary>
    public class CallController : ICallController
    {
        /// <summary>
        /// Tag passed to every Log call in this class.
        /// </summary>
        private const string LOGID = "BroadWorks.CallController";

        /// <summary>
        /// Account name used in the Basic authorization header of every request. It stays empty
        /// until Init is called, so requests made before then send an empty name.
        /// </summary>
        string user = "";
        /// <summary>
        /// HTTP verb for Talk, Hold and Attendedtransfer: PUT, or POST when the constructor gets
        /// forcePost.
        /// </summary>
        private string put;
        /// <summary>
        /// Suffix that Dial and BlindTransfer append after the domain they add to a number:
        /// ";user=phone" when appendUser is set, otherwise empty.
        /// </summary>
        private string userString;
        private string password = "";
        private string server;
        private string port;
        /// <summary>
        /// URI scheme, "https" or "http", chosen once in the constructor.
        /// </summary>
        private string http;
        private string internetProxyAddress;
        private int internetProxyPort;
        private string internetProxyUser;
        private string internetProxyPassword;
        /// <summary>
        /// Path prefix placed between host:port and "/user" in every Xsi URI.
        /// </summary>
        private string baseString = "/com.broadsoft.xsi-actions/v2.0";
        /// <summary>
        /// Connection settings handed to the queued forwarding and DND handlers; built once in the
        /// constructor.
        /// </summary>
        private WebConnectConfig forwardingConfig;

        /// <summary>
        /// Only read and written through CanFreeSeating; starts as true.
        /// </summary>
        private bool canFreeSeating = true;

        public string Password { set { password = value; } get { return password; } }

        /// <summary>
        /// Stores the connection settings and precomputes scheme, verb and suffix. For example,
        /// useHttps=true, forcePost=false and appendUser=true give "https", "PUT" and
        /// ";user=phone". The main port stays text and is inserted into URIs without being parsed.
        /// </summary>
        public CallController(string server, string port, string password, string forwardingServerAddress, string forwardingServerPort,
            string internetProxyAddress, int internetProxyPort, string internetProxyUser, string internetProxyPassword,
            bool useHttps, bool forcePost, bool appendUser)
        {
            this.password = password;
            this.server = server;
            this.port = port;
            int port2;
            // A forwardingServerPort that is not an integer (null, empty, "abc") falls back to
            // 49311; the main port gets no such check.
            if (!int.TryParse(forwardingServerPort, out port2))
                port2 = 49311;
            this.internetProxyAddress = internetProxyAddress;
            this.internetProxyPort = internetProxyPort;
            this.internetProxyUser = internetProxyUser;
            this.internetProxyPassword = internetProxyPassword;
            http = useHttps ? "https" : "http";
            put = forcePost ? "POST" : "PUT";
            userString = appendUser ? ";user=phone" : "";
            forwardingConfig = new WebConnectConfig(forwardingServerAddress, port2, false);
        }

        /// <summary>
        /// Sets the account used to authenticate all later requests; calling it again switches the
        /// account for calls made after that.
        /// </summary>
        public void Init(string userid)
        {
            user = userid;
        }

        /// <summary>
        /// Delegates to the variant that puts the destination in the URI path.
        /// </summary>
        public bool Dial(string userID, string number)  // newCall - This operation originates a new call to a given address
        {
            return Dial_xsi10(userID, number);
        }

        /// <summary>
        /// This operation originates a new call to a given address
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        public bool Dial_xsi10(string userID, string number)
        {
            // The domain is the text after the first '@' in userID. For userID "1001@dom" and
            // number "2002" with appendUser, the URI ends
            // "/user/1001@dom/calls/new/2002@dom;user=phone". A userID without '@' returns false
            // and sends nothing.
            string[] sdata = userID.Split('@');
            if (sdata.Length > 1)
            {
                number = number + "@" + sdata[1] + userString;
                string uri = String.Format("{0}://{1}:{2}{3}/user/{4}/calls/new/{5}", http, server, port, baseString, userID, number);

                // Authentication uses the Init account; userID only selects the path.
                return performRequest(user, password, uri, "POST");
            }
            return false;
        }

        /// <summary>
        /// This operation creates a new call to a given address
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        public bool Dial_xsi20(string userID, string number)
        {
            string[] sdata = userID.Split('@');
            if (sdata.Length > 1)
            {
                number = number + "@" + sdata[1] + userString;
                // Same domain rule as Dial_xsi10, but the address goes in the "address" query
                // parameter instead of a path segment.
                string uri = String.Format("{0}://{1}:{2}{3}/user/{4}/calls/new?address={5}", http, server, port, baseString, userID, number);

                return performRequest(user, password, uri, "POST");
            }

            return false;
        }

        /// <summary>
        /// The callID goes into the path as given, and no domain is added. The verb follows
        /// forcePost.
        /// </summary>
        public bool Talk(string userID, string callID)  // Talk - This operation resumes talking on the given call.
        {
            string uri = String.Format("{0}://{1}:{2}{3}/user/{4}/calls/{5}/talk", http, server, port, baseString, userID, callID);

            return performRequest(user, password, uri, put);
        }

        /// <summary>
        /// Always sent as POST, whatever forcePost says.
        /// </summary>
        public bool Pick(string userID) // Call pickup - This operation picks up an alerting call.
        {
            string uri = String.Format("{0}://{1}:{2}{3}/user/{4}/calls/callpickup", http, server, port, baseString, userID);

            return performRequest(user, password, uri, "POST");
        }

        public bool Hold(string userID, string callID) // Call hold - This operation puts the given call on hold.
        {
            // The URI ends in "?" with an empty query; the verb follows forcePost.
            string uri = String.Format("{0}://{1}:{2}{3}/user/{4}/calls/{5}/hold?", http, server, port, baseString, userID, callID);

            return performRequest(user, password, uri, put);
        }

        /// <summary>
        /// Set Call Forward Always and Ringsplash
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="phoneForward"></param>
        public void CallForwardingAlways(string userID, PhoneForward phoneForward)
        {
            // Returns as soon as the work item is queued, so the caller gets no result, and
            // exceptions in the handler never reach this method.
            Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallForwardingRequests.UserCallForwardingAlwaysRequest c = new Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallForwardingRequests.UserCallForwardingAlwaysRequest();

            Brivevan.Cs.Mod.BroadWorks.Zy.RequestData data = new Brivevan.Cs.Mod.BroadWorks.Zy.RequestData();
            data.Config = forwardingConfig;
            data.User = userID;
            // The destination comes from PhoneNumber here, while CallForwardingAlwaysDisable reads
            // phoneForward.Destination.
            data.Destination = phoneForward.PhoneNumber;
            data.ForwardLevel = ToForwardingLevel(phoneForward.ForwardLevel);
            data.Ringsplash = phoneForward.Ringsplash;

            // CallForwardingAlwaysDisable queues this same handler; the two differ only in which
            // PhoneForward field supplies Destination.
            ThreadPool.QueueUserWorkItem(new WaitCallback(Brivevan.Cs.Mod.BroadWorks.Zy.Forwarding.SetCallForwardingAlways), data);
        }

        /// <summary>
        /// Set Call Do Not disturb and Ringsplash
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="enabled"></param>
        /// <param name="ringsplash"></param>
        public void DoNotDisturb(string userID, bool enabled, bool ringsplash)
        {
            // Same queued pattern as the forwarding methods: Active carries the enabled flag, and
            // no destination or level is set.
            Brivevan.Cs.Mod.BroadWorks.Zy.Requests.DoNotDisturbRequests.UserDoNotDisturbRequest c = new Brivevan.Cs.Mod.BroadWorks.Zy.Requests.DoNotDisturbRequests.UserDoNotDisturbRequest();

            Brivevan.Cs.Mod.BroadWorks.Zy.RequestData data = new Brivevan.Cs.Mod.BroadWorks.Zy.RequestData();
            data.Config = forwardingConfig;
            data.User = userID;
            data.Active = enabled;
            data.Ringsplash = ringsplash;

            ThreadPool.QueueUserWorkItem(new WaitCallback(Brivevan.Cs.Mod.BroadWorks.Zy.DoNotDisturb.SetDoNotDisturb), data);
        }

        /// <summary>
        /// Maps the three known levels by name. Any other value yields Unknown instead of throwing.
        /// </summary>
        private BroadWorksPresenceData.ForwardingLevel ToForwardingLevel(InnerTypes.ForwardLevel level)
        {
            switch (level)
            {
                case InnerTypes.ForwardLevel.Calendar:
                    return BroadWorksPresenceData.ForwardingLevel.Calendar;
                case InnerTypes.ForwardLevel.Normal:
                    return BroadWorksPresenceData.ForwardingLevel.Normal;
                case InnerTypes.ForwardLevel.Permanent:
                    return BroadWorksPresenceData.ForwardingLevel.Permanent;
            }

            return BroadWorksPresenceData.ForwardingLevel.Unknown;
        }

        /// <summary>
        /// Builds the same RequestData as CallForwardingAlways, except that Destination is taken
        /// from phoneForward.Destination.
        /// </summary>
        public void CallForwardingAlwaysDisable(string userID, PhoneForward phoneForward)
        {
            Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallForwardingRequests.UserCallForwardingAlwaysRequest c = new Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallForwardingRequests.UserCallForwardingAlwaysRequest();

            Brivevan.Cs.Mod.BroadWorks.Zy.RequestData data = new Brivevan.Cs.Mod.BroadWorks.Zy.RequestData();
            data.Config = forwardingConfig;
            data.User = userID;
            data.Destination = phoneForward.Destination;
            data.ForwardLevel = ToForwardingLevel(phoneForward.ForwardLevel);
            data.Ringsplash = phoneForward.Ringsplash;

            ThreadPool.QueueUserWorkItem(new WaitCallback(Brivevan.Cs.Mod.BroadWorks.Zy.Forwarding.SetCallForwardingAlways), data);
        }

        /// <summary>
        /// The domain rule matches Dial. With user "1001@dom", number "2002" becomes "2002@dom"
        /// plus the suffix after "/blind-transfer/". Without '@' in userID it returns false and
        /// sends nothing.
        /// </summary>
        public bool BlindTransfer(string userID, string callID, string number) // Call transfer - blind - This operation transfers the connected call leg to the specified number
        {
            string[] sdata = userID.Split('@');
            if (sdata.Length > 1)
            {
                string uri = String.Format("{0}://{1}:{2}{3}/user/{4}/calls/{5}/blind-transfer/{6}", http, server, port, baseString, userID, callID, number + "@" + sdata[1] + userString);

                return performRequest(user, password, uri, "POST");
            }
            return false;
        }

        /// <summary>
        /// The destination number is used as given, with no domain or suffix added; always POST.
        /// </summary>
        public bool TransferToVoiceMail(string userID, string callID,string destinationNumber) // This operation transfers the call over to a subscriber's voice mail.
        {
            string uri = String.Format("{0}://{1}:{2}{3}/user/{4}/calls/{5}/vm-transfer/{6}", http, server, port, baseString, userID, callID,destinationNumber);

            return performRequest(user, password, uri, "POST");
        }

        /// <summary>
        /// callID1 goes in the call path and callID2 is the trailing segment; the verb follows
        /// forcePost.
        /// </summary>
        public bool Attendedtransfer(string userID, string callID1, string callID2) // Call transfer - This operation transfers the first call to the party of the second call.
        {
            string uri = String.Format("{0}://{1}:{2}{3}/user/{4}/calls/{5}/consult-transfer/{6}", http, server, port, baseString, userID, callID1, callID2);

            return performRequest(user, password, uri, put);
        }

        /// <summary>
        /// Ends the call by sending DELETE to the call's own resource.
        /// </summary>
        public bool EndCall(string userID, string callID)  // endCall - This operation ends an existing call.
        {
            string uri = String.Format("{0}://{1}:{2}{3}/user/{4}/calls/{5}", http, server, port, baseString, userID, callID);

            return performRequest(user, password, uri, "DELETE");
        }

        /// <summary>
        /// The URI names the account stored by Init, not the userID argument. The XML body sets the
        /// ACD state. Always sent as PUT.
        /// </summary>
        public bool SubscribeCC(string userID) // Sets the call center ACD state to Available.
        {
            string parameters = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><CallCenter xmlns=\"http://schema.broadsoft.com/xsi-actions\"><acdState>Available</acdState></CallCenter>";
            string uri = String.Format("{0}://{1}:{2}{3}/user/{4}/services/callcenter", http, server, port, baseString, user);

            // Passing a body makes performRequestForResult write it to the request stream before
            // it reads the response.
            return performRequest(user, password, uri, "PUT", parameters);
        }

        public bool UnsubscribeCC(string userID) // Sets the call center ACD state to Sign-Out.
        {
            string parameters = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><CallCenter xmlns=\"http://schema.broadsoft.com/xsi-actions\"><acdState>Sign-Out</acdState></CallCenter>";
            string uri = String.Format("{0}://{1}:{2}{3}/user/{4}/services/callcenter", http, server, port, baseString, user);

            return performRequest(user, password, uri, "PUT", parameters);
        }

        /// <summary>
        /// Fetches the call center resource and pulls out acdState by text search, not XML parsing.
        /// The tag is matched case-insensitively. For example,
        /// "&lt;acdState&gt;Sign-In&lt;/acdState&gt;" becomes "sign-in" and maps to Available.
        /// </summary>
        public HuntgroupState CCGetState(string userID)
        {
            string uri = String.Format("{0}://{1}:{2}{3}/user/{4}/services/callcenter", http, server, port, baseString, user);
            string um = performRequestForResult(user, password, uri, "GET", null);
            // Null covers transport errors, HTTP error statuses and a missing response stream; all
            // map to ServiceNotAvailable.
            if (um == null)
                return HuntgroupState.ServiceNotAvailable;

            um = um.ToLower();
            int start = um.IndexOf("<acdstate>");
            if (start < 0)
            {
                Log.LogErrorLowLevel(LOGID, "acdState not found in result: " + um);
                return HuntgroupState.ServiceNotAvailable;
            }

            int end = um.IndexOf("</acdstate>", start);
            if (end < 0)
            {
                Log.LogErrorLowLevel(LOGID, "acdState end tag not found in result: " + um);
                return HuntgroupState.ServiceNotAvailable;
            }

            // Moves start past the opening tag. For "<x><acdstate>available</acdstate>" the tag is
            // at 3, so start becomes 13, end is 22, and Substring(13, 9) yields "available".
            start += "<acdstate>".Length;
            string state = um.Substring(start, end - start);
            // Only the first acdState is used; a later one only causes a warning.
            if (um.IndexOf("<acdstate>", end) > 0)
                Log.LogWarningLowLevel(LOGID, "<acdState> appears multiple times in result! Ignoring duplicate entries: " + um);

            // wrap-up counts as Available. Any other state is logged and falls through to Offline,
            // so a well-formed but unknown value never gives ServiceNotAvailable.
            switch (state)
            {
                case "sign-out":
                case "unavailable":
                    return HuntgroupState.Offline;
                case "sign-in":
                case "available":
                case "wrap-up":
                    return HuntgroupState.Available;
            }

            Log.LogErrorLowLevel(LOGID, "Unknown acdstate found: " + state);
            return HuntgroupState.Offline;
        }

        /// <summary>
        /// Checks whether the Init credentials can read the user's profile. It returns true once
        /// the body is read, whatever that body contains, and false on an exception or a missing
        /// stream. The Uri is built before the try block, so a malformed server or port string
        /// throws out of this method instead of returning false.
        /// </summary>
        public bool CanGetProfile()
        {
            string uri = String.Format("{0}://{1}:{2}{3}/user/{4}/profile", http, server, port, baseString, user);
            string userpwd = user + ":" + password;

            // Encoding.ASCII turns any non-ASCII character in the user or password into '?' before
            // base64 encoding.
            string encodetuserpwd = Convert.ToBase64String(Encoding.ASCII.GetBytes(userpwd));

            HttpWebRequest WebRequestObject = (HttpWebRequest)WebRequest.Create(new Uri(uri));
            WebRequestObject.Method = "GET";

            Log.LogOkMiddleLevel(LOGID, "Sending request: GET " + uri);

            WebRequestObject.Headers.Add("Authorization: Basic " + encodetuserpwd);

            AttachProxy(WebRequestObject);

            HttpWebResponse response = null;
            Stream ReceiveStream = null;
            StreamReader streamreader = null;
            try
            {
                // GetResponse throws WebException for HTTP error statuses, which lands in the
                // catch block, so any 4xx or 5xx reply yields false.
                using (response = (HttpWebResponse)WebRequestObject.GetResponse())
                {
                    using (ReceiveStream = (response).GetResponseStream())
                    {
                        if (ReceiveStream != null)
                        {
                            using (streamreader = new StreamReader(ReceiveStream, Encoding.UTF8))
                            {
                                string um = streamreader.ReadToEnd();


                                return true;
                            }
                        }
                        else
                        {
                            Log.LogWarningLowLevel(LOGID, "CanGetProfile failed due to response stream error");
                            return false;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Log.LogExceptionMiddleLevel(LOGID, "BroadWorks returned error.", ex);
            }
            finally
            {
                if (WebRequestObject != null)
                {
                    WebRequestObject.Abort();
                    WebRequestObject = null;
                }

                if (streamreader != null)
                {
                    streamreader.Close();
                    streamreader.Dispose();
                }
                if (ReceiveStream != null)
                {
                    ReceiveStream.Close();
                    ReceiveStream.Dispose();
                }
                if (response != null)
                {
                    response.Close();
                }
            }

            return false;
        }

        /// <summary>
        /// Overload without a request body, used by the call operations.
        /// </summary>
        public bool performRequest(string user, string password, string url, string method)
        {
            return performRequest(user, password, url, method, null);
        }

        public bool performRequest(string user, string password, string url, string method, string parameters)
        {
            // Success means a body was read. An empty body "" still counts as true, while HTTP
            // errors give null and so false.
            return performRequestForResult(user, password, url, method, parameters) != null;
        }

        /// <summary>
        /// Returns the response body text, or null after any exception or when there is no response
        /// stream; callers cannot tell these failures apart.
        /// </summary>
        public string performRequestForResult(string user, string password, string url, string method, string parameters)
        {
            Log.LogOkMiddleLevel(LOGID, "sending request: " + method + " " + url);

            string userpwd = user + ":" + password;

            string encodetuserpwd = Convert.ToBase64String(Encoding.ASCII.GetBytes(userpwd));

            HttpWebRequest WebRequestObject = null;
            HttpWebResponse response = null;
            Stream ReceiveStream = null;
            StreamReader streamreader = null;
            try
            {
                // Unlike CanGetProfile, the Uri is created inside the try block, so a malformed
                // URL is logged and yields null instead of throwing.
                WebRequestObject = (HttpWebRequest)WebRequest.Create(new Uri(url));

                WebRequestObject.Method = method;
                WebRequestObject.Headers.Add("Authorization: Basic " + encodetuserpwd);
                AttachProxy(WebRequestObject);

                // The body has to be written before GetResponse, because that call sends the
                // request. Only non-null parameters are written.
                if (parameters != null)
                {
                    using (Stream stream = WebRequestObject.GetRequestStream())
                    {
                        // Body bytes are UTF-8, which matches the encoding declared in the XML
                        // prologue that SubscribeCC and UnsubscribeCC pass.
                        UTF8Encoding encd = new UTF8Encoding();
                        byte[] data = encd.GetBytes(parameters);
                        stream.Write(data, 0, data.Length);
                    }
                }

                // HTTP error statuses throw here, so the method returns null for them.
                using (response = (HttpWebResponse)WebRequestObject.GetResponse())
                {
                    using (ReceiveStream = (response).GetResponseStream())
                    {
                        if (ReceiveStream != null)
                        {
                            using (streamreader = new StreamReader(ReceiveStream, Encoding.UTF8))
                            {
                                string um = streamreader.ReadToEnd();

                                return um;
                            }
                        }
                        else
                        {
                            Log.LogWarningLowLevel(LOGID, "performRequestForResult failed du to response stream error");
                            return null;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(LOGID, "Error returned from BroadWorks", ex);
            }
            finally
            {
                if (WebRequestObject != null)
                {
                    WebRequestObject.Abort();
                    WebRequestObject = null;
                }
                if (streamreader != null)
                {
                    streamreader.Close();
                    streamreader.Dispose();
                }
                if (ReceiveStream != null)
                {
                    ReceiveStream.Close();
                    ReceiveStream.Dispose();
                }
                if (response != null)
                {
                    response.Close();
                }
            }
            return null;
        }

        /// <summary>
        /// A proxy is set only when an address is present and the port is positive; otherwise the
        /// request keeps its default proxy. Credentials are attached only when both the proxy user
        /// and password are non-null.
        /// </summary>
        private void AttachProxy(HttpWebRequest request)
        {
            if ((internetProxyAddress != null) && (internetProxyPort > 0))
            {
                WebProxy prx = new WebProxy(internetProxyAddress, internetProxyPort);
                if (internetProxyUser != null && internetProxyPassword != null)
                    prx.Credentials = new System.Net.NetworkCredential(internetProxyUser, internetProxyPassword);

                request.Proxy = prx;
            }
        }

        #region ICallController Members

        /// <summary>
        /// Attention, DTMF and permanent forward are reported as unsupported, and their matching
        /// members below do nothing.
        /// </summary>
        bool ICallController.AttentionEnabled
        {
            get { return false; }
        }

        bool ICallController.DTMFEnabled
        {
            get { return false; }
        }

        bool ICallController.PermanentForwardEnabled
        {
            get { return false; }
        }

        /// <summary>
        /// Settable from outside, but FreeSeatingGetHosts and FreeSeatingSetGuest return an empty
        /// list and false whatever this value is.
        /// </summary>
        public bool CanFreeSeating
        {
            get { return canFreeSeating; }
            set { this.canFreeSeating = value; }
        }

        /// <summary>
        /// Always returns an empty array; recipients are ignored.
        /// </summary>
        OperatorUser[] ICallController.GetUserInfo(string user, string[] recipients)
        {
            return new OperatorUser[0];
        }

        void ICallController.Attention(string user, string[] recipients, string msg, string prompt)
        {
            return;
        }

        void ICallController.BreakthroughForward(string user, PhoneForward forawrd, bool active)
        {
            return;
        }

        /// <summary>
        /// The bool from Dial is dropped. These void interface members give the caller no sign of
        /// success or failure.
        /// </summary>
        void ICallController.Dial(string user, string number)
        {
            Dial(user, number);
        }

        void ICallController.DTMF(string user, string callid, string dtmf)
        {
            return;
        }

        void ICallController.End(string user, string callid)
        {
            EndCall(user, callid);
        }

        void ICallController.ForwardSet(string user, PhoneForward forward)
        {
            CallForwardingAlways(user, forward);
        }

        void ICallController.ForwardCancel(string user, PhoneForward forward)
        {
            CallForwardingAlwaysDisable(user, forward);
        }

        void ICallController.Hold(string user, string callid)
        {
            Hold(user, callid);
        }

        /// <summary>
        /// Maps to Talk on callid, not to the callpickup Pick method; otheruser and destination are
        /// ignored.
        /// </summary>
        void ICallController.Pick(string user, string otheruser, string callid, string destination)
        {
            Talk(user, callid);
        }

        /// <summary>
        /// Redirect and TransferBlind both go through BlindTransfer, so both need a userID
        /// containing '@'.
        /// </summary>
        void ICallController.Redirect(string user, string callid, string number)
        {
            BlindTransfer(user, callid, number);
        }

        /// <summary>
        /// Resume uses the same talk request as Pick.
        /// </summary>
        void ICallController.Resume(string user, string callid)
        {
            Talk(user, callid);
        }

        void ICallController.TransferConsult(string user, string callid1, string callid2)
        {
            Attendedtransfer(user, callid1, callid2);
        }

        void ICallController.TransferBlind(string user, string callid, string number)
        {
            BlindTransfer(user, callid, number);
        }

        /// <summary>
        /// Ringsplash, do-not-disturb, voicemail transfer and forwarding are reported as supported;
        /// each is backed by a method above.
        /// </summary>
        bool ICallController.CanRingsplash
        {
            get { return true; }
        }

        bool ICallController.CanDoNotDisturb
        {
            get { return true; }
        }

        void ICallController.DNDSet(string user, bool enabled, bool ringsplash)
        {
            this.DoNotDisturb(user, enabled, ringsplash);
        }

        bool ICallController.CanTransferToVoiceMail
        {
            get { return true; }
        }

        bool ICallController.CanForward
        {
            get { return true; }
        }

        void ICallController.TransferToVoiceMail(string userid, string callid, string destinationnumber)
        {
            this.TransferToVoiceMail(userid, callid, destinationnumber);
        }

        /// <summary>
        /// SubscribeCC builds its URI from the Init account, so the user passed here does not
        /// change which account is signed in.
        /// </summary>
        bool ICallController.HuntgroupSignIn(string user)
        {
            return SubscribeCC(user);
        }

        bool ICallController.HuntgroupSignOut(string user)
        {
            return UnsubscribeCC(user);
        }

        /// <summary>
        /// Returns a new empty list on each call; FreeSeatingSetGuest below always returns false.
        /// </summary>
        List<FreeSeatingHost> ICallController.FreeSeatingGetHosts(string user)
        {
            return new List<FreeSeatingHost>();
        }

        bool ICallController.FreeSeatingSetGuest(string user, bool active, bool associationLimitEnabled, int associationLimitInHours, string hostId)
        {
            return false;
        }

        #endregion
    }
}
