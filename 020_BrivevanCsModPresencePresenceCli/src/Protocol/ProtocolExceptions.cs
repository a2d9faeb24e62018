/*
 * Exception types for the message protocol. Since both subclasses derive from ZYGOException,
 * PresenceClient's receive loop catches parse and unsupported errors with one catch clause.
 */
using System;

namespace Brivevan.Cs.Mod.Presence.PresenceClient.Protocol
{
    public class ZYGOException : Exception
    {
        public ZYGOException(string message) : base(message) { }
    }

    public class ZYGOParseException : ZYGOException
    {
        public ZYGOParseException(string message) : base(message) { }
    }

    public class ZYGOUnsupportedException : ZYGOException
    {
        public ZYGOUnsupportedException(string message) : base(message) { }
    }
}
