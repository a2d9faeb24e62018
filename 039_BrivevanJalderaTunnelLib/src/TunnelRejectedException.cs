/*
 * Exception type that only passes its message on to the base Exception.
 */
using System;

namespace Brivevan.Jaldera.TunnelLib
{
    public class TunnelRejectedException : Exception
    {
        public TunnelRejectedException(string message) : base(message)
        {
        }
    }
}
