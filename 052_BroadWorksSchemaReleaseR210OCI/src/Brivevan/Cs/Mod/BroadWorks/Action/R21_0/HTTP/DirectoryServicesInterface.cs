/*
 * Lists the hoteling hosts a user can pick from, using a single Xsi GET request. The request is
 * built from connection settings supplied at construction. When the reply cannot be read into the
 * R21 AvailableHotelingHosts type, the request and response are logged and null is returned.
 */
using System;
using Brivevan.Cs.Mod.BroadWorks.Com;	

namespace Brivevan.Cs.Mod.BroadWorks.Action.R21_0.HTTP
{
    public class DirectoryServicesInterface : IBwDirectory
    {
        readonly private BroadWorksConnectConfig _connectInfo;

        /// <summary>
        /// {0} takes the user id and {1} the base action path, matching the Format argument order
        /// below.
        /// </summary>
        const string hotelingHostDirectoryUrlTemplate = @"/{1}/v2.0/user/{0}/directories/HotelingHosts";

        internal DirectoryServicesInterface(BroadWorksConnectConfig connectConfig)
        {
            this._connectInfo = connectConfig;
        }

        public string[] GetAvailableHotellingHosts(string userId)
        {
            var xsiGetAvailableHosts = new Com.R21.BroadWorksWebRequestR21(
                _connectInfo.HttpConnectConfig.ConnectString() + string.Format(hotelingHostDirectoryUrlTemplate, userId, _connectInfo.BaseXsiActionUrl),
                _connectInfo.HttpConnectConfig.User,
                _connectInfo.HttpConnectConfig.Password,
                ZyWebRequest.HttpMethod.GET,
                _connectInfo.TenantId,
                true);

            BroadWorksSchema.Release.R21_0.AvailableHotelingHosts availHosts = (BroadWorksSchema.Release.R21_0.AvailableHotelingHosts)xsiGetAvailableHosts.SendReceive(typeof(BroadWorksSchema.Release.R21_0.AvailableHotelingHosts));
            if (availHosts != null)
            {
                // Returns the host user id array exactly as deserialized, without copying or
                // filtering.
                return availHosts.hostUserIdList;
            }
            else
            {
                // Logs the raw request and response text. Callers receive null, which they must
                // tell apart from a reply that lists no hosts.
                BwLog.LogWarningMiddleLevel(string.Format("Error collecting available hoteling hosts for user: {0}. Request:{1}. Response:{2}.", userId, xsiGetAvailableHosts.RequestString, xsiGetAvailableHosts.ResponseString()), _connectInfo.TenantId);
                return null;
            }
        }
    }
}
