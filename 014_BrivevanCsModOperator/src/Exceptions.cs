/*
 * Declares five exception types that derive directly from Exception and add no state of their own;
 * each constructor only forwards its message, and where given an inner exception, to the base
 * constructor, so callers can catch each failure by type.
 */
using System;

namespace Brivevan.Cs.Mod.Operator
{
    public class ListenerException : Exception
    {
        public ListenerException(string message) : base(message) { }
        public ListenerException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class LoginException : Exception
    {
        public LoginException(string message) : base(message) { }
        public LoginException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Only type here without an inner-exception constructor, so it cannot carry a wrapped cause.
    /// </summary>
    public class MultiLogoutException : Exception
    {
        public MultiLogoutException(string message) : base(message) { }
    }

    public class MessageHeaderException : Exception
    {
        public MessageHeaderException(string message) : base(message) { }
        public MessageHeaderException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class MessageBodyException : Exception
    {
        public MessageBodyException(string message) : base(message) { }
        public MessageBodyException(string message, Exception innerException) : base(message, innerException) { }
    }
}
