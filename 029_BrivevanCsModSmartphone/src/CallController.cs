/*
 * Sends call-control commands to a gatekeeper service as HTTP GET requests, each built from the
 * base URL plus a path and a query string. Dial and Pick build their URL and pass it to
 * performRequest. performRequest reduces the outcome of performRequestForResult to a boolean,
 * which both callers ignore. performRequestForResult logs the URL, reads the whole response body
 * as UTF-8, and returns null when the response has no stream or any exception is thrown.
 */
using System.IO;
using System.Net;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Smartphone
{
    class CallController
    {
        private static readonly string LOGID = "smartphone.callcontroller";

        private string gatekeeperBaseUrl;

        public CallController(string gatekeeperBaseUrl)
        {
            this.gatekeeperBaseUrl = gatekeeperBaseUrl;
        }

        public void Dial(string user, string number)
        {
            // User and number are URL-encoded, so characters such as '&', '+' or
            // '#' stay part of their values.
            string url = gatekeeperBaseUrl + "/dial?user=" + System.Uri.EscapeDataString(user) + "&target=" + System.Uri.EscapeDataString(number);
            performRequest(url);
        }

        public void DTMF(string user, string dtmf)
        {
        }

        public void Pick(string user)
        {
            string url = gatekeeperBaseUrl + "/pick?user=" + user;
            performRequest(url);
        }

        /// <summary>
        /// True whenever a body string came back, even an empty one; false when the stream was
        /// missing or the request threw.
        /// </summary>
        public bool performRequest(string url)
        {
			return performRequestForResult(url) != null;
        }

		public string performRequestForResult(string url)
		{
			Log.LogOkMiddleLevel(LOGID, "sending request: GET  " + url);

			HttpWebResponse response = null;
			Stream stream = null;
			StreamReader sr = null;
			try
            {
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Method = "GET";
                request.KeepAlive = false;
                request.ContentType = "application/x-www-form-urlencoded";
				// GetResponse throws a WebException for error status codes, so those responses
				// also end in the catch block and yield null.
				using (response = (HttpWebResponse)request.GetResponse())
				{
					using (stream = response.GetResponseStream())
					{
						if (stream != null)
						{
							using (sr = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8))
							{
								return sr.ReadToEnd();
							}
						}
						Log.LogWarningLowLevel(LOGID, "performRequestForResult failed due to repsonse stream error");
						return null;
					}
				}
			}
            catch (System.Exception error)
            {
				Log.LogExceptionLowLevel(LOGID, string.Format("Error returned from GateKeeper on url: {0}. Error: ", url), error);
            }
            finally
            {
				// After a normal return these objects were already disposed by the using blocks,
				// so these calls repeat the cleanup; when an exception is thrown, only the objects
				// created before it are non-null here.
				if (sr != null)
				{
					sr.Close();
					sr.Dispose();
				}
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
                if (response != null)
                {
                    response.Close();
                }
            }
			return null;
        }
    }
}
