/*
 * Exception carrying only a message, raised for unusable BroadWorks protocol data.
 */
using System;

namespace Brivevan.Cs.Mod.BroadWorks.Event
{
    public class BroadWorksProtocolException : Exception
    {
        public BroadWorksProtocolException(string error)
            : base(error)
        {
        }
    }
}
