/*
 * Talks to the queue handler over HTTP. The constructor builds a GetFeed URL and a ReplyFeed URL
 * from the host and port. The public GetFeed and ReplyFeed methods build a request entity and
 * queue a private worker on the thread pool, then return. Each worker POSTs the entity as UTF-8
 * XML, reads and parses the XML response, and raises one success or error event on that pool
 * thread. The workers share lastresultstring, laststatusdesc and lastsocialmediaentity. ReplyFeed
 * takes the queue, tag and social type from the entity stored by the last successful GetFeed, so a
 * fetch must finish first.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.SocialMediaInterface;

namespace Brivevan.Cs.Mod.SwitchSocial
{
    /// <summary>
    /// Class for handling abstract data transportation with SocialQueueHandler
    /// </summary>
    public class SocialTransporter
    {
        /// <summary>
        /// Event raised if getting the feed is succesfull
        /// </summary>
        public event EventHandler SocialGet;

        /// <summary>
        /// Event raised if an error occurs getting the feed
        /// </summary>
        public event EventHandler<SocialErrorEventArgs> SocialError;

        /// <summary>
        /// Event raised if an item was not found, particular with GetFeed
        /// </summary>
        public event EventHandler<SocialErrorEventArgs> SocialNotFound;

        /// <summary>
        /// Event raised if replying to the feed is succesfull
        /// </summary>
        public event EventHandler SocialReply;

        /// <summary>
        /// Event raised if an error occurs while replying to the feed
        /// </summary>
        public event EventHandler<SocialErrorEventArgs> SocialReplyError;

        /// <summary>
        /// Property for the XML data in string format returned from the last request
        /// </summary>
        public string lastResultString
        {
            // Text of the last response body; each worker clears it when it starts.
            get { return lastresultstring; }
        }

        /// <summary>
        /// Property for the SocialMediaEntity last returned from GetFeed
        /// </summary>
        public SocialMediaEntity LastSocialMediaEntity
        {
            // Null until a GetFeed succeeds, and set back to null at the start of each GetFeed
            // worker.
            get { return lastsocialmediaentity; }
        }

        /// <summary>
        /// These four are set once in the constructor.
        /// </summary>
        private string SocialQueueHandlerHostName = "";
        private string SocialQueueHandlerClientPort = "";
        private string GetUrl = "";
        private string ReplyUrl = "";

        /// <summary>
        /// Status description of the last response that had a body stream. The workers do not clear
        /// it, so an error raised before any response arrives carries the value from an earlier
        /// call.
        /// </summary>
        private string laststatusdesc = "";
        private string lastresultstring = "";
        private SocialMediaEntity lastsocialmediaentity;
        /// <summary>
        /// Turns SocialMediaEntity into XML for requests and parses response XML back.
        /// </summary>
        private readonly ISocialMediaParser _parser = new DataParserBase();
        private const string logId = "SocialTransporter";
        private const string Http = "http://";
        private const string Get = "/GetFeed";
        private const string Reply = "/ReplyFeed";

        /// <summary>
        /// Constructor of the SocialTransporter. Takes the hostname and clientport as arguments
        /// </summary>
        /// <param name="socialQueueHandlerHostName">The hostname (not ip) SocialQueueHandler is running on</param>
        /// <param name="socialQueueHandlerClientPort">The port SocialQueueHandler has opened for GetFeed and ReplyFeed</param>
        public SocialTransporter(string socialQueueHandlerHostName, string socialQueueHandlerClientPort)
        {
            SocialQueueHandlerHostName = socialQueueHandlerHostName;
            SocialQueueHandlerClientPort = socialQueueHandlerClientPort;
            GetUrl = Http + SocialQueueHandlerHostName + ":" + SocialQueueHandlerClientPort + Get;
            ReplyUrl = Http + SocialQueueHandlerHostName + ":" + SocialQueueHandlerClientPort +
                       Reply;
        }

        public void Localize(string opentext, string savetext, string canceltext, string opensavetitle,
            string opensavemessage)
        {
          
        }

       /// <summary>
        /// Get the feed with the zytag 
        /// </summary>
        /// <param name="queue">The queue the feed belongs to</param>
        /// <param name="zytag">The unique ZyTag that needs the reply</param>
        public void GetFeed(string queue, string zytag)
        {
            // Only the tag and queue name are sent. The result arrives later through SocialGet,
            // SocialError or SocialNotFound on a pool thread.
            var NewSocial = new SocialMediaEntity();
            NewSocial.Zytag = zytag;
            NewSocial.Queuename = queue;
            ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(GetFeed, NewSocial));
        }

        /// <summary>
        /// Reply to the last fetched feed
        /// </summary>
        /// <param name="message">The message to send as a reply</param>
        public void ReplyFeed(string message)
        {

            // Requires a successful GetFeed first. lastsocialmediaentity is null before the first
            // fetch and after any failed one, and then SocialReplyError is raised on the
            // caller's thread.
            var lastEntity = lastsocialmediaentity;
            if (lastEntity == null)
            {
                OnSocialReplyError("NoFeed", "No feed has been fetched to reply to");
                return;
            }
            // The field is read once into a local variable because a GetFeed worker on another
            // thread can set it to null; the check and the copies then use the same object.
            var NewSocial = new SocialMediaEntity();
            NewSocial.Message = message;
            NewSocial.Queuename = lastEntity.Queuename;
            NewSocial.Zytag = lastEntity.Zytag;
            NewSocial.SocialType = lastEntity.SocialType;
            ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(ReplyFeed, NewSocial));
        }

        /// <summary>
        /// Worker for replies. On success it raises SocialReply; on every failure path it raises
        /// SocialReplyError.
        /// </summary>
        private void ReplyFeed(object data)
        {
            // Cleared so that a failing run cannot report an earlier response's text.
            lastresultstring = "";

            HttpWebResponse response = null;
            Stream responseStream = null;
            StreamReader reader = null;
            try
            {
                var socialMediaEntity = (SocialMediaEntity) data;

                WebRequest request = WebRequest.Create(new Uri(ReplyUrl));
                // 40000 ms, which is 40 seconds, for getting the request stream and the response.
                request.Timeout = 40000;
                Log.LogOkLowLevel(logId,
                    string.Format("Begin reply to SocialQueueHandler with ZyTag: {0}, Url: {1}",
                        socialMediaEntity.Zytag, ReplyUrl));

                // ContentLength must be the UTF-8 byte count, not the character count; for
                // example, "é" is one character but two bytes.
                byte[] byteArray = Encoding.UTF8.GetBytes(_parser.SerializeXml(socialMediaEntity).ToString());
                request.Method = "POST";
                // GetFeed sends the same UTF-8 bytes but declares "application/xml" with no
                // charset.
                request.ContentType = "application/xml;charset=UTF-8";
                request.ContentLength = byteArray.Length;
                // The body has to be fully written before GetResponse sends the request.
                using (Stream newStream = request.GetRequestStream())
                {
                    newStream.Write(byteArray, 0, byteArray.Length);
                    newStream.Close();
                }

                // MailEntity starts non-null, so when there is no response stream the success test
                // fails only because lastresultstring stays empty.
                var MailEntity = new SocialMediaEntity();
                using (response = (HttpWebResponse)request.GetResponse())
                {
                    using (responseStream = response.GetResponseStream())
                    {
                        if (responseStream != null)
                        {
                            laststatusdesc = response.StatusDescription;
                            using (reader = new StreamReader(responseStream, Encoding.UTF8))
                            {
                                // Reads in chunks of up to 256 characters. For example, a
                                // 600-character body is read as 256, 256 and 88, and the fourth
                                // read returns 0, which ends the loop.
                                var buffer = new char[256];
                                int count = reader.Read(buffer, 0, 256);
                                while (count > 0)
                                {
                                    lastresultstring = lastresultstring + new string(buffer, 0, count);
                                    count = reader.Read(buffer, 0, 256);
                                }
                                // A null result casts to null and fails the success test. A result
                                // of another type throws InvalidCastException, which the general
                                // catch handles.
                                MailEntity = (SocialMediaEntity) _parser.DeserializeXml(lastresultstring);
                            }
                        }
                        else
                            Log.LogWarningLowLevel(logId, string.Format("ReplyFeed failed due to repsonse stream error"));
                    }
                }

                Log.LogOkLowLevel(logId, string.Format("Done replying to feed to SocialQueueHandler"));

                // Success needs both a parsed entity and a non-empty response body.
                if (MailEntity != null && !string.IsNullOrEmpty(lastresultstring))
                {
                    OnSocialReply();
                }
                else
                {
                    Log.LogErrorLowLevel(logId,
                        string.Format("Replying to feed on SocialQueueHandler failed: {0}", laststatusdesc));
                    // The error type here is the response text, which can be empty, and the
                    // description is the status text.
                    OnSocialReplyError(lastresultstring, laststatusdesc);
                }
            }
            catch (WebException ex)
            {
                // Covers timeouts, name-resolution failures and non-success HTTP status codes,
                // which GetResponse throws. For example, a server 500 gives the type
                // "ProtocolError" and the server's status description as the text.
                Log.LogExceptionLowLevel(logId,
                    string.Format("Replying to feed on SocialQueueHandler failed: {0}", ex.Status), ex);
                var errorResponse = ex.Response as HttpWebResponse;
                OnSocialReplyError(ex.Status.ToString(), errorResponse != null ? errorResponse.StatusDescription : ex.Message);
            }
            catch (Exception ex)
            {
                // Covers any other failure, such as a bad URI, a parse error or an invalid cast.
                // The error type is laststatusdesc, which can come from an earlier call.
                Log.LogExceptionLowLevel(logId,
                    string.Format("Replying to feed on SocialQueueHandler failed: {0}", laststatusdesc), ex);
                OnSocialReplyError(laststatusdesc, ex.Message);
            }
            finally
            {
                // These variables still refer to objects that the using blocks have already
                // disposed, so this closes them a second time. Close and Dispose on these stream,
                // reader and response types may be called more than once.
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                if (responseStream != null)
                {
                    responseStream.Close();
                    responseStream.Dispose();
                }
                if (response != null)
                {
                    response.Close();
                }
            }
        }

        /// <summary>
        /// Worker for fetches. Clearing the stored entity first means ReplyFeed reports NoFeed
        /// while this fetch runs and after it fails.
        /// </summary>
        private void GetFeed(object data)
        {
            lastsocialmediaentity = null;
            lastresultstring = "";

            HttpWebResponse response = null;
            Stream responseStream = null;
            StreamReader reader = null;
            try
            {
                var socialMediaEntity = (SocialMediaEntity) data;

                WebRequest request = WebRequest.Create(new Uri(GetUrl));
                request.Timeout = 40000;
                Log.LogOkLowLevel(logId,
                    string.Format("Begin getting feed from SocialQueueHandler with ZyTag: {0}, Url: {1}",
                        socialMediaEntity.Zytag, GetUrl));

                // The request body is the serialized entity, which holds only the tag and queue
                // name.
                byte[] byteArray = Encoding.UTF8.GetBytes(_parser.SerializeXml(socialMediaEntity).ToString());
                request.Method = "POST";
                request.ContentType = "application/xml";
                request.ContentLength = byteArray.Length;
                using (Stream newStream = request.GetRequestStream())
                {
                    newStream.Write(byteArray, 0, byteArray.Length);
                    newStream.Close();
                }

                using (response = (HttpWebResponse) request.GetResponse())
                {
                    using (responseStream = response.GetResponseStream())
                    {
                        if (responseStream != null)
                        {
                            laststatusdesc = response.StatusDescription;
                            using (reader = new StreamReader(responseStream, Encoding.UTF8))
                            {
                                // Unlike ReplyFeed, this reads the whole body in one call.
                                lastresultstring = reader.ReadToEnd();
                                lastsocialmediaentity =
                                    (SocialMediaEntity) _parser.DeserializeXml(lastresultstring);
                            }
                        }
                        else
                            Log.LogWarningLowLevel(logId, string.Format("GetFeed failed due to repsonse stream error"));
                    }
                }

                Log.LogOkLowLevel(logId, string.Format("Done fetching feed from SocialQueueHandler"));

                // OnSocialGet runs inside the try block, so an exception thrown by a SocialGet
                // subscriber is caught below and reported as SocialError.
                if (lastsocialmediaentity != null && !string.IsNullOrEmpty(lastresultstring))
                    OnSocialGet();
                else
                {
                    Log.LogErrorLowLevel(logId,
                        string.Format("Fetching mail from MailQueueHandler failed: {0}", laststatusdesc));
                    // The argument order differs from ReplyFeed: here the type is the status text
                    // and the description is the response body.
                    OnSocialError(laststatusdesc, lastresultstring);
                }
            }
            catch (WebException ex)
            {
                Log.LogExceptionLowLevel(logId,
                    string.Format("Fetching mail from MailQueueHandler failed: {0}", ex.Status), ex);
                // A 404 is raised as SocialNotFound and any other web failure as SocialError. For
                // example, a server 404 gives SocialNotFound("ProtocolError", the server's status
                // description).
                var errorResponse = ex.Response as HttpWebResponse;
                string errorDesc = errorResponse != null ? errorResponse.StatusDescription : ex.Message;
                bool notFound = errorResponse != null && errorResponse.StatusCode == HttpStatusCode.NotFound;
                // The error response is closed only after its description and status code have
                // been read, which is why those two are read first.
                if (errorResponse != null)
                    errorResponse.Close();
                if (notFound)
                    OnSocialNotFound(ex.Status.ToString(), errorDesc);
                else
                    OnSocialError(ex.Status.ToString(), errorDesc);
            }
            catch (Exception ex)
            {
                // Any non-web failure, including a parse or cast error, is raised as SocialError
                // with the exception message as the description.
                Log.LogExceptionLowLevel(logId,
                    string.Format("Fetching mail from MailQueueHandler failed: {0}", laststatusdesc), ex);
                OnSocialError(laststatusdesc, ex.Message);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                if (responseStream != null)
                {
                    responseStream.Close();
                    responseStream.Dispose();
                }
                if (response != null)
                {
                    response.Close();
                }
            }
        }

        /// <summary>
        /// Each raise helper does nothing when there are no subscribers and calls the handlers on
        /// the current thread, which is the worker's pool thread.
        /// </summary>
        private void OnSocialGet()
        {
            if (SocialGet != null)
                SocialGet(this, EventArgs.Empty);
        }

        private void OnSocialReply()
        {
            if (SocialReply != null)
                SocialReply(this, EventArgs.Empty);
        }

        /// <summary>
        /// Also called directly from the public ReplyFeed, so this event can fire on the caller's
        /// thread.
        /// </summary>
        private void OnSocialReplyError(string errortype, string errordesc)
        {
            if (SocialReplyError != null)
                SocialReplyError(this, new SocialErrorEventArgs(errortype, errordesc));
        }

        private void OnSocialError(string errortype, string errordesc)
        {
            if (SocialError != null)
                SocialError(this, new SocialErrorEventArgs(errortype, errordesc));
        }
        /// <summary>
        /// Raised only from the GetFeed worker, for HTTP 404.
        /// </summary>
        private void OnSocialNotFound(string errortype, string errordesc)
        {
            if (SocialNotFound != null)
                SocialNotFound(this, new SocialErrorEventArgs(errortype, errordesc));
        }
    }
}
