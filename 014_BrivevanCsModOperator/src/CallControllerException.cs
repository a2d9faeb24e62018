using System;


namespace Brivevan.Cs.Mod.Operator
{
    /// <summary>
    /// Exception FOR CallController object.
    /// </summary>
    public class CallControllerException
        : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CallControllerException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public CallControllerException(string message)
            : base(message)
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CallControllerException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public CallControllerException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
