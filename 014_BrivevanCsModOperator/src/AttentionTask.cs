namespace Brivevan.Cs.Mod.Operator
{
    /// <summary>
    /// A background task to send an attention.
    /// </summary>
    /// <seealso cref="Brivevan.Cs.Lib.Data.BackgroundTask" />
    internal class AttentionTask
        : Lib.Data.BackgroundTask
    {
        #region private variables

        /// <summary>
        /// The callcenter.
        /// </summary>
        CallCenter callcenter;

        /// <summary>
        /// The message.
        /// </summary>
        AttentionMessage message;

        #endregion
        #region public methods and constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AttentionTask"/> class.
        /// </summary>
        /// <param name="callcenter">The callcenter running localy.</param>
        /// <param name="message">The message.</param>
        /// <param name="description">The task description.</param>
        public AttentionTask(CallCenter callcenter, AttentionMessage message, string description)
            : base("attention " + message.Message, description)
        {
            // Limits and estimates go to the base background task; their units are defined by
            // BackgroundTask.
            this.maxtime = 10000;
            this.showprogress = true;
            this.timesestimate = 2000;
            this.callcenter = callcenter;
            this.message = message;
        }

        #endregion
        #region public overridden methods

        /// <summary>
        /// Background task.
        /// </summary>
        public override void RunTask()
        {
            // Runs on the background task, so the call center must accept calls from a thread
            // other than the UI thread.
            callcenter.Attention(message.Recipients, message.Message, message.Sound, message.Prompt);
        }

        #endregion
    }
}
