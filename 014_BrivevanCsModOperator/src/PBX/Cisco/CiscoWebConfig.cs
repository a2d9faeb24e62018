/*
 * Holds the CUX host and a scheme flag and turns them into the base URI that
 * CUXRequests.SendRequest puts in front of every call. Instance creates one shared object on its
 * first read. SetCiscoWebConfig must run before CuxUri, because a null host makes StartsWith throw
 * NullReferenceException.
 */
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    public class CiscoWebConfig
    {
        private string host;
        private bool https;

        private static string logId = "CiscoWebConfig";

        private static CiscoWebConfig instance = null;

        /// <summary>
        /// Returns singelton instance of CiscoWebConfig.
        /// </summary>
        public static CiscoWebConfig Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CiscoWebConfig();
                    Log.LogOkLowLevel(logId, $"Created new instance of CiscoWebConfig.");
                }
                return instance;
            }
        }

        public CiscoWebConfig()
        {
        }

        public void SetCiscoWebConfig(string host, bool https)
        {
            this.host = host;
            this.https = https;
            Log.LogOkLowLevel(logId, $"SetCiscoWebConfig. host = {host}");
        }

        public string CuxUri()
        {
            if (host.StartsWith("http://") || host.StartsWith("https://"))
            {
                if (host.EndsWith("/"))
                {
                    return host;
                }
                else
                {
                    return host+"/";
                }
            }
            else
            {
                string prefix = https ? "https://" : "http://";
                return prefix+host.TrimEnd('/')+"/CiscoUserProxy/";
            }
        }
    }
}
