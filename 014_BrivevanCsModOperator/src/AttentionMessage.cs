using System.Collections.Generic;


namespace Brivevan.Cs.Mod.Operator
{
    /// <summary>
    /// A message to be sent to PBX Server.
    /// </summary>
    public struct AttentionMessage
    {
        #region private variables

        /// <summary>
        /// The recipients.
        /// </summary>
        private System.Collections.Generic.List<string> recipients;

        #endregion
        #region public variables and properties

        /// <summary>
        /// A collection of all DN's to receive the message.
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> Recipients
        {
            get
            {
                // Returns the internal list itself; a default-constructed struct holds a null list
                // here.
                return recipients;
            }
        }
        /// <summary>
        /// The message.
        /// </summary>
        public readonly string Message;

        /// <summary>
        /// The prompt.
        /// </summary>
        public readonly string Prompt;

        /// <summary>
        /// The sound file entry.
        /// </summary>
        public readonly string Sound;

        #endregion
        #region public methods and constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Brivevan.Cs.Mod.Operator.AttentionMessage" /> struct.
        /// </summary>
        /// <param name="recipients">The recipients.</param>
        /// <param name="message">The message.</param>
        /// <param name="prompt">The prompt.</param>
        /// <param name="sound">The sound file entry.</param>
        public AttentionMessage(System.Collections.Generic.IEnumerable<string> recipients, string message, string prompt, string sound)
        {
            // The recipients are copied into a new list here, so later changes to the caller's
            // sequence do not alter this message; a null sequence throws.
            this.recipients = new System.Collections.Generic.List<string>(recipients);
            Message = message;
            Prompt = prompt;
            Sound = sound;
        }

        #endregion
    }
}
