using System;

namespace Zap
{
    /// <summary>
    /// Contains event data for the Connected event.
    /// </summary>
    public class ConnectedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Both values are stored exactly as received, with no check for null or empty, so handlers
        /// must allow for either.
        /// </summary>
        private string mStrNonce;
        private string mStrServerVersion;

        /// <summary>
        /// Create a new instance of ConnectedEventArgs
        /// </summary>
        /// <param name="nonce">Connection nonce</param>
        /// <param name="serverVersion">Server version</param>
        public ConnectedEventArgs(string nonce, string serverVersion)
        {
            // No copy or trimming is made; the nonce reaches handlers unchanged from the caller.
            this.mStrNonce = nonce;
            this.mStrServerVersion = serverVersion;
        }

        /// <summary>
        /// The nonce sent by the Zap Server on a new connection.
        /// </summary>
        public string Nonce
        {
            get
            {
                return this.mStrNonce;
            }
        }


        /// <summary>
        /// The version sent by the Zap Server on a new connection.
        /// </summary>
        public string ServerVersion
        {
            // Read-only after construction, so one instance can be handed to several handlers
            // without the value changing.
            get
            {
                return this.mStrServerVersion;
            }
        }
    }
}
