/*
 * Looks up the hoteling hosts a user may use. It sends one authenticated GET to a URL built from
 * the connection settings stored at construction. The reply is deserialized into
 * AvailableHotelingHosts, and the method returns its host user id list, or logs a warning and
 * returns null.
 */
using System;
using Brivevan.Cs.Lib.Net.Sockets;
using System.Xml.Serialization;
using BroadWorksSchema.Release.R20_0;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R20;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R20_0.HTTP
{
    public class DirectoryServicesInterface : IBwDirectory
    {
        #region Private Fields

        private readonly BroadWorksConnectConfig _connectInfo;
        private const string hotelingHostDirectoryUrlTemplate = "/{1}/v2.0/user/{0}/directories/HotelingHosts";

        #endregion Private Fields

        #region "Construction"

        internal DirectoryServicesInterface(BroadWorksConnectConfig connectConfig)
        {
            _connectInfo = connectConfig;
        }

        #endregion

        #region "Public Functions"
        public string[] GetAvailableHotellingHosts(string userId)
        {
            BroadWorksWebRequestR20 req = new BroadWorksWebRequestR20(_connectInfo.HttpConnectConfig.ConnectString() + String.Format(hotelingHostDirectoryUrlTemplate, userId, _connectInfo.BaseXsiActionUrl), _connectInfo.HttpConnectConfig.User, _connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, _connectInfo.TenantId, true);
            // A null cast result means no usable reply, and the method returns null. A non-null
            // reply returns hostUserIdList as is, so callers must also handle a null or empty
            // array.
            AvailableHotelingHosts response = (AvailableHotelingHosts)req.SendReceive(typeof(AvailableHotelingHosts));
            if (response != null)
                return response.hostUserIdList;
            else{
                BwLog.LogWarningMiddleLevel(String.Format("Error collecting available hoteling hosts for user: {0}. Request:{1}. Response:{2}.", userId, req.RequestString, req.ResponseString()), _connectInfo.TenantId);
            }
            return null;
        }


        #endregion
    }
}
