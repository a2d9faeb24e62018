/*
 * Event payload carrying one info string, fixed at construction.
 */
using System;
using System.Net.Sockets;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Metadata;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting;

namespace Brivevan.Cs.Mod.Switch
{
    public class ClientInfoEventArgs : EventArgs
    {
        private string info;

        #region format methods

        public static ClientInfoEventArgs Format(string s, params object[] args)
        {
            return new ClientInfoEventArgs(string.Format(s, args));
        }

        #endregion


        public string Info
        {
            get { return info; }
        }


        public ClientInfoEventArgs(string info)
        {
            this.info = info;
        }
    }

}
