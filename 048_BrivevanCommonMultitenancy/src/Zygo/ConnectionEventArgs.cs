/*
 * Event payload reporting whether a connection is now up (true) or down (false).
 */
using System;

namespace Brivevan.Common.Multitenancy.Zygo
{
    public class ConnectionEventArgs : EventArgs
    {
        public readonly bool Connected;

        public ConnectionEventArgs(bool connected)
        {
            Connected = connected;
        }
    }
}
