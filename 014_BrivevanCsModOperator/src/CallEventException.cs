using System;


namespace Brivevan.Cs.Mod.Operator
{
    /// <summary>
    /// Exception FOR PBXConnection object.
    /// </summary>
    public class CallEventException
        : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CallEventException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public CallEventException(string message)
            : base(message)
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CallEventException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public CallEventException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
