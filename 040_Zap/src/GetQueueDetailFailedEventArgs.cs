using System;

namespace Zap
{
    /// <summary>
    /// Contains event data for GetQueueDetailFailed event.
    /// </summary>
    public class GetQueueDetailFailedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Both strings are stored as given, with no check for null.
        /// </summary>
        private string mStrReason;
        private string mStrRequestedQueuename;

        /// <summary>
        /// Create a new instance of GetQueueDetailFailedEventArgs
        /// </summary>
        /// <param name="reason">Reason queue detail failed</param>
        /// <param name="requestedQueuename">The queue identified in the GetQueueDetail request</param>
        public GetQueueDetailFailedEventArgs(string reason, string requestedQueuename)
        {
            // The requested name is kept so a handler can match this failure to its request even
            // though no queue came back.
            this.mStrReason = reason;
            this.mStrRequestedQueuename = requestedQueuename;
        }

        /// <summary>
        /// Returns as a reason why the GetQueueDetail request failed.
        /// </summary>
        public string Reason
        {
            get
            {
                return this.mStrReason;
            }
        }

        /// <summary>
        /// The queue identified in the GetQueueDetail request.
        /// </summary>
        public string Queuename
        {
            // This is the name the client asked for, not a name confirmed by the server.
            get
            {
                return this.mStrRequestedQueuename;
            }
        }
    }
}
