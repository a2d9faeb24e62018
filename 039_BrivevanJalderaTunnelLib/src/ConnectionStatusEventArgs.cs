/*
 * Event payload that carries a message string and a ConnectionState value, both set once in the
 * constructor and exposed through read-only properties.
 */
using System;

namespace Brivevan.Jaldera.TunnelLib
{
    public class ConnectionStatusEventArgs:EventArgs
    {
        private string msg;
        private ConnectionState connectionStatus;

        public ConnectionStatusEventArgs(string s, ConnectionState connectionStatus) :base()
        {
            msg = s;
            this.connectionStatus = connectionStatus;
        }
        public string Message { get { return msg; } }
        public ConnectionState ConnectionStatus { get { return connectionStatus; } }
    }
}
