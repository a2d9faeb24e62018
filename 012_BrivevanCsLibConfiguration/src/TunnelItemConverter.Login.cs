using System.Net;

using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Configuration
{
    /// <summary>
    /// The login side of the converter (tunnel mode). Opening the tunnel needs the tunnel client
    /// core (sessions, client sockets) that no part of the tree holds (see 039), so InitTunnel
    /// reports the tunnel as not available and the converter stays inactive; the login then ends
    /// with its "tunnel server not running" message.
    /// </summary>
    public partial class TunnelItemConverter
    {
        private const string logId = "TunnelItemConverter";

        public enum TunnelConnectionState
        {
            Connected,
            Disconnected
        }

        public delegate void TunnelStateEventHandler(object sender, TunnelConnectionState state);

        /// <summary>Raised when an open tunnel connects or disconnects.</summary>
        public event TunnelStateEventHandler TunnelStateChangedEvent;

        private string dialogHeader, dialogDisconnected, dialogRestart;

        public bool InitTunnel(string serverAddress, string serverPort, string autoConfHost, string autoConfPort, string exponent, string modulus, string loginName, string loginPassword)
        {
            Log.LogWarningTopLevel(logId, string.Format("InitTunnel {0}:{1}: no tunnel client is available, the tunnel is not opened", serverAddress, serverPort));
            return false;
        }

        /// <summary>The database server the tunnel server names for the production database; null, as no tunnel is open.</summary>
        public IPEndPoint GetSqlZyProdInstanceEndPoint()
        {
            return null;
        }

        /// <summary>The database server the tunnel server names for the statistics database; null, as no tunnel is open.</summary>
        public IPEndPoint GetSqlZyStatInstanceEndPoint()
        {
            return null;
        }

        /// <summary>The texts of the dialog shown when an open tunnel disconnects.</summary>
        public void InitTunnelConnectedDialog(string header, string disconnected, string restart)
        {
            dialogHeader = header;
            dialogDisconnected = disconnected;
            dialogRestart = restart;
        }

        protected void OnTunnelStateChanged(TunnelConnectionState state)
        {
            TunnelStateChangedEvent?.Invoke(this, state);
        }
    }
}
