/*
 * Sends one feedback submission as an HTTP GET whose query string carries all values, and reports
 * the outcome through two events. SubmitFeedback stores the values in fields. CreateRequest then
 * builds the URL from the property fragments on the caller's thread, and SendRequest runs later on
 * a thread pool thread. A 200 response raises FeedbackSubmissionSuccess. Any other status, or an
 * exception, is logged and raises FeedbackSubmissionFailed. The request field passes state from
 * CreateRequest to SendRequest.
 */
using System;
using System.Net;
using System.Threading;
using System.Web;
using Brivevan.Cs.Lib.Data;


namespace Brivevan.Cs.App.Zydesk.Features.FeedbackForm
{
    /// <summary>
    /// Interacts with the web service for feedback.
    /// </summary>
    internal class FeedbackRestClient
    {
        #region Feedback tracker uri

        /// <summary>
        /// Aspect adds the "?" that starts the query; every later fragment starts with "&amp;".
        /// </summary>
        private string BaseUri
        {
            get
            {
                return @"https://autoconf.feedback.example:8451/Autoconf/feedback";
            }
        }

        #endregion

        #region Feedback tracker arguments

        private string Aspect
        {
            get
            {
                return "?aspect=Feedback";
            }
        }

        private string User
        {
            get
            {
                // A null or empty user leaves the parameter out entirely; otherwise the value is
                // URL-encoded. Application, version and rating follow the same rule.
                return !String.IsNullOrEmpty(user) ? "&username=" + HttpUtility.UrlEncode(user) : String.Empty;
            }
        }

        private string ClientApplication
        {
            get
            {
                return !String.IsNullOrEmpty(clientApplication) ? "&application=" + HttpUtility.UrlEncode(clientApplication) : String.Empty;
            }
        }

        private string ClientVersion
        {
            get
            {
                return !String.IsNullOrEmpty(clientVersion) ? "&version=" + HttpUtility.UrlEncode(clientVersion) : String.Empty;
            }
        }

        private string SystemInfo
        {
            get
            {
                // Always present with a fixed value.
                return "&system=" + HttpUtility.UrlEncode("Zydesk");
            }
        }

        private string Rating
        {
            get
            {
                // An Unknown rating maps to an empty string and so drops the parameter.
                return !String.IsNullOrEmpty(rating) ? "&rating=" + HttpUtility.UrlEncode(rating) : String.Empty;
            }
        }

        private string Freehand
        {
            get
            {
                // Zero length comments are allowed.
                return "&freehand=" + HttpUtility.UrlEncode(comment);
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Both events are raised from SendRequest on a thread pool thread, not on the caller's
        /// thread.
        /// </summary>
        public event EventHandler FeedbackSubmissionSuccess;

        public event EventHandler FeedbackSubmissionFailed;

        private void OnFeedbackSubmissionSuccess()
        {
            if (FeedbackSubmissionSuccess != null) {
                FeedbackSubmissionSuccess(this, EventArgs.Empty);
            }
        }

        private void OnFeedbackSubmissionFailed()
        {
            if (FeedbackSubmissionFailed != null) {
                FeedbackSubmissionFailed(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Fields

        private string user;

        private string clientApplication;

        private string clientVersion;

        private string rating;

        private string comment;

        /// <summary>
        /// Set by CreateRequest and read later by SendRequest; each call to SubmitFeedback replaces
        /// it.
        /// </summary>
        private HttpWebRequest request;
        private const string logid = "FeedbackForm/RestClient";

        #endregion

        #region Methods

        /// <summary>
        /// Submits the feedback.
        /// </summary>
        /// <param name="rating">The feedback.</param>
        /// <param name="comment">The comment.</param>
        public void SubmitFeedback(string user, string clientApplication, string clientVersion,
            FeedbackForm.Feedback rating, string comment)
        {
            // The fields must be set before CreateRequest, because the URL properties read them.
            this.user = user;
            this.clientApplication = clientApplication;
            this.clientVersion = clientVersion;
            this.rating = ToRating(rating);
            this.comment = comment;

            CreateRequest();

            // The network call runs off the caller's thread; SubmitFeedback returns before any
            // result is known.
            ThreadPool.QueueUserWorkItem(SendRequest);
        }

        private void CreateRequest()
        {
            try {
                // Fragment order: aspect, username, system, application, version, rating,
                // freehand. A happy anonymous submission yields
                // "...?aspect=Feedback&username=anonymous%40site&system=Zydesk&...&rating=1&freehand=...".
                string url = BaseUri + Aspect + User + SystemInfo + ClientApplication + ClientVersion +
                                Rating + Freehand;

                request = (HttpWebRequest)WebRequest.Create(new Uri(url));
                ConfigRequest(request);
            } catch (Exception ex) {
                // If creation fails, the exception is only logged and request keeps its previous
                // value. On a first call that value is null, so GetResponse throws inside
                // SendRequest's try and failure is reported.
                Log.LogExceptionLowLevel(logid, "Failed to create request.", ex);
            }
        }

        private void ConfigRequest(HttpWebRequest request)
        {
            request.Method = "GET";
            // Timeout is in milliseconds, so GetResponse gives up after five seconds.
            request.Timeout = 5000;
            request.KeepAlive = false;
            request.ContentType = "application/x-www-form-urlencoded";
            request.ServicePoint.Expect100Continue = false;
            request.ProtocolVersion = HttpVersion.Version11;
        }

        private void SendRequest(object obj)
        {
            try {
                // Blocks the pool thread until a response arrives or the timeout passes.
                // HttpWebRequest throws WebException for error statuses, so those reach the catch.
                // Only a non-200 status that does not throw reaches the else branch.
                HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse();
                if (httpResponse.StatusCode == HttpStatusCode.OK) {
                    OnFeedbackSubmissionSuccess();
                } else {
                    Log.LogErrorLowLevel(logid, "Failed to send request.");
                    OnFeedbackSubmissionFailed();
                }
            } catch (Exception ex) {
                Log.LogExceptionLowLevel(logid, "Failed to send request.", ex);
                OnFeedbackSubmissionFailed();
            }
        }

        /// <summary>
        /// Happy becomes "1", Unhappy "0", and any other value an empty string, which the Rating
        /// property then leaves out.
        /// </summary>
        private string ToRating(FeedbackForm.Feedback feedback)
        {
            switch (feedback) {
                case FeedbackForm.Feedback.Happy:
                    return "1";
                case FeedbackForm.Feedback.Unhappy:
                    return "0";
                default:
                    return String.Empty;
            }
        }

        #endregion
    }
}
