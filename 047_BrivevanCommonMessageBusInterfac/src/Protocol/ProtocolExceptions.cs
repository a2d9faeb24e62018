/*
 * Exception types for the message protocol: a common base carrying only a message text, with
 * subtypes for parse failures and for unsupported methods or versions.
 */
using System;

namespace Brivevan.Common.MessageBus.Interface.Protocol
{
    class ZYGOException : System.Exception
    {
        public ZYGOException(string message) : base(message) { }
    }

    class ZYGOParseException : ZYGOException
    {
        public ZYGOParseException(string message) : base(message) { }
    }

    class ZYGOUnsupportedException : ZYGOException
    {
        public ZYGOUnsupportedException(string message) : base(message) { }
    }
}
