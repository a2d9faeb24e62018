using System;
using System.Collections.Generic;
using System.Net;

namespace Brivevan.Cs.Lib.Configuration
{
    /// <summary>
    /// In tunnel mode the program reaches its backends (database, calendar gateway) through local
    /// endpoints of the tunnel to the tunnel server; this converter maps a backend endpoint to its
    /// local one. This part holds the mapping that the calendar's absence calls use; opening the
    /// tunnel at login (tunnel mode) adds the mappings and sets TunnelActive, and is not written
    /// here, so without it the converter stays inactive and calls go to the backend directly.
    /// </summary>
    public partial class TunnelItemConverter
    {
        private static readonly TunnelItemConverter instance = new TunnelItemConverter();

        private readonly Dictionary<IPEndPoint, IPEndPoint> clientports = new Dictionary<IPEndPoint, IPEndPoint>();

        public static TunnelItemConverter Instance
        {
            get { return instance; }
        }

        public bool TunnelActive { get; protected set; }

        /// <summary>
        /// Host and port of a URL such as "http://10.0.0.5:8080/tgi-bin/..."; without a port in the
        /// URL the given default port, or the scheme's, is used.
        /// </summary>
        public void ExtractIPandPort(string url, string defaultPort, ref string ip, ref string port)
        {
            Uri uri = new Uri(url);
            ip = uri.Host;
            port = uri.IsDefaultPort && !string.IsNullOrEmpty(defaultPort) ? defaultPort : uri.Port.ToString();
        }

        /// <summary>
        /// The local endpoint of the tunnel for a backend endpoint; false, with the backend
        /// endpoint itself, when the tunnel has none.
        /// </summary>
        public bool Tunnel(string ip, string port, out string localip, out string localport)
        {
            localip = ip;
            localport = port;
            IPEndPoint local;
            lock (this.clientports)
            {
                if (!this.TunnelActive || !this.clientports.TryGetValue(new IPEndPoint(IPAddress.Parse(ip), int.Parse(port)), out local))
                {
                    return false;
                }
            }
            localip = local.Address.ToString();
            localport = local.Port.ToString();
            return true;
        }

        /// <summary>
        /// Releases the local endpoint that was given for the backend endpoint.
        /// </summary>
        public void RemoveClientPort(IPEndPoint endpoint)
        {
            lock (this.clientports)
            {
                this.clientports.Remove(endpoint);
            }
        }
    }
}
