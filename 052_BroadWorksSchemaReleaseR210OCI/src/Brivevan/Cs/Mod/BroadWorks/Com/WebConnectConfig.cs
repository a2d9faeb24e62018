namespace Brivevan.Cs.Mod.BroadWorks.Com
{
    /// <summary>
    /// Where the BroadWorks proxy answers: host, port and whether it speaks https.
    /// </summary>
    public class WebConnectConfig
    {
        private readonly string host;
        private readonly int port;
        private readonly bool https;

        public WebConnectConfig(string host, int port, bool https)
        {
            this.host = host;
            this.port = port;
            this.https = https;
        }

        /// <summary>
        /// The address the request paths are appended to, for example http://127.0.0.1:49311.
        /// </summary>
        public string ConnectString()
        {
            return (https ? "https" : "http") + "://" + host + ":" + port;
        }
    }
}
