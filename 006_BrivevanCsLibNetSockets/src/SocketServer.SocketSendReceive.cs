/*
 * Defines two exception types, one for failed receives and one for failed sends, each built from a
 * message alone or from a message plus the underlying cause.
 */
namespace Brivevan.Cs.Lib.Net.Sockets
{
    using System;

    public class SocketReceiveException : Exception
    {
        public SocketReceiveException(string msg) : base(msg)
        {
        }

        public SocketReceiveException(string msg, Exception innerException) : base(msg, innerException)
        {
        }
    }
    public class SocketSendException : Exception
    {
        public SocketSendException(string msg) : base(msg)
        {
        }

        public SocketSendException(string msg, Exception innerException) : base(msg, innerException)
        {
        }
    }
}
