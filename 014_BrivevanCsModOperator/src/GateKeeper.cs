/*
 * Asks a remote HTTP service whether a caller may access subjects for a given aspect.
 * SecurityAccess builds a GET query URL from the base URL, hands it to performRequestForResult,
 * and scans the plain-text reply for "invalid" or "granted". performRequestForResult keeps
 * lastTimeout and waitAfterTimeout across calls, so after a WebException every request is skipped
 * and returns null until the backoff period has passed.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
using System.Web;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Operator
{
    public class GateKeeper
    {
        string gateKeeperBaseUrl;
        const string logId = "GateKeeper";

		/// <summary>
		/// Per-request timeout in milliseconds (15 s); also used to decide how long to back off
		/// after a failure.
		/// </summary>
		int webTimeout = 15 * 1000;

        /// <summary>
        /// MinValue makes the first request always go out, since the time elapsed since it exceeds
        /// any backoff.
        /// </summary>
        DateTime lastTimeout = DateTime.MinValue;
        TimeSpan waitAfterTimeout = TimeSpan.FromSeconds(minTimeoutSec);

		const int minTimeoutSec = 10;
		const int maxTimeoutSec = 60;

        public GateKeeper(string gateKeeperBaseUrl)
        {
            this.gateKeeperBaseUrl = gateKeeperBaseUrl;
        }

        /// <summary>
        /// Returns true only when the reply contains "granted" and no case-insensitive "invalid".
        /// succeeded becomes false only when no reply came back; an exception, including one from
        /// an empty base URL, returns false with succeeded left true.
        /// </summary>
        public bool SecurityAccess(string owndn, string userdn, string aspect, out bool succeeded)
        {
            succeeded = true;
            try
            {
                string url = gateKeeperBaseUrl.Trim();
                if (url[url.Length - 1] != '/')
                {
                    url += "/";
                }
                url += "SecurityAccess?calling=" + HttpUtility.UrlEncode(owndn);
                url += "&subjects=" + HttpUtility.UrlEncode(userdn);
                url += "&aspect=" + aspect;

                string result = performRequestForResult(url);
                if (result != null)
                {
                    if (result.ToLower().Contains("invalid"))
                    {
                        string fmt = $"SecurityAccess failed for url: {url}, Error: {result}";
                        Log.LogErrorLowLevel(logId, fmt);
                        return false;
                    }
                    // This check is case-sensitive, unlike the "invalid" check above.
                    return result.Contains("granted");
                }
                Log.LogErrorLowLevel(logId, $"SecurityAccess: GateKeeper unreachable!");
                succeeded = false;
                return false;
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(logId, $"SecurityAccess, error for owndn = {owndn}, userdn = {userdn}, aspect = {aspect}", e);
            }
            return false;
        }

        /// <summary>
        /// Sends one GET and returns the whole UTF-8 body, or null if the request was skipped for
        /// backoff, the response had no stream, or any exception was caught.
        /// </summary>
        public string performRequestForResult(string url)
        {
            StreamReader reader = null;
            Stream streamResponse = null;
            DateTime timeNow = DateTime.Now;
            WebRequest request = null;
            HttpWebResponse response = null;
            try
            {
                if (timeNow - lastTimeout > waitAfterTimeout)
                {
                    Log.LogOkMiddleLevel(logId, $"Sending request: url = {url}");
                    request = HttpWebRequest.Create(new Uri(url));
                    request.Timeout = webTimeout;
                    var httprequest = (HttpWebRequest)request;
                    httprequest.Method = "GET";
                    httprequest.KeepAlive = false;
                    httprequest.ContentType = "application/x-www-form-urlencoded";
                    using (response = (HttpWebResponse)httprequest.GetResponse())
                    {
                        using (streamResponse = response.GetResponseStream())
                        {
                            if (streamResponse != null)
                            {
                                using (reader = new StreamReader(streamResponse, Encoding.UTF8))
                                {
                                    return reader.ReadToEnd();
                                }
                            }
                            else
                            {
                                Log.LogWarningLowLevel(logId, $"Not Sending request (due to stream reader error): url = {url}");
                                return null;
                            }
                        }
                    }
                }
                Log.LogOkMiddleLevel(logId, $"Not Sending request (due to timeout): url = {url}");
                return null;
            }
            catch (WebException e)
            {
                // Backoff length depends on how long the failed call took: with webTimeout at
                // 15000 ms the cut-off is 16 s, so a call that failed after 20 s waits 60 s before
                // the next attempt, while one refused after 0.5 s waits 10 s.
                lastTimeout = DateTime.Now;

                TimeSpan delta = lastTimeout - timeNow;
                if (delta > TimeSpan.FromMilliseconds(webTimeout + 1000))
                {
                    waitAfterTimeout = TimeSpan.FromSeconds(maxTimeoutSec);
                }
                else
                {
                    waitAfterTimeout = TimeSpan.FromSeconds(minTimeoutSec);
                }
                string fmt = $"Web Error returned from GateKeeper on url: {url}, timeout = {delta.TotalSeconds} sec. Error: ";
                Log.LogExceptionLowLevel(logId, fmt, e);
            }
            catch (Exception e)
            {
                string fmt = $"Error returned from GateKeeper on url: {url}. Error: ";
                Log.LogExceptionLowLevel(logId, fmt, e);
            }
            finally
            {
                // Closes the reader, stream and response and aborts the request if they were
                // created, including after the returns inside the using blocks.
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                    reader = null;
                }
                if (streamResponse != null)
                {
                    streamResponse.Close();
                    streamResponse.Dispose();
                    reader = null;
                }
                if (request != null)
                {
                    request.Abort();
                    request = null;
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
