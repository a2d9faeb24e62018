using System;
using System.Collections.Generic;

using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R17;
using Brivevan.Cs.Mod.BroadWorks.Data;

namespace Brivevan.Cs.Mod.BroadWorks.Action.v8_1.HTTP
{
    public class DirectoryServicesInterface : IBwDirectory
    {
        private BroadWorksConnectConfig connectInfo;

        private const string hotelingHostDirectoryUrlTemplate = "/{1}/v2.0/user/{0}/directories/HotelingHosts";

        internal DirectoryServicesInterface(BroadWorksConnectConfig connectConfig)
        {
            connectInfo = connectConfig;
        }

        /// <summary>
        /// Get list of available hoteling hosts for specified user, list contains name of users who are configured as hoteling hosts and 
        /// service prider has setup profile for this user, and is therefore the right value to use as guests hosts setting.
        /// </summary>
        /// <param name="userId">User account with right to access hoteling host database.</param>
        /// <returns>List of hoteling hosts, or null if not successful.</returns>
        public string[] GetAvailableHotellingHosts(string userId)
        {
            // {0} is the user id and {1} the base Xsi-Actions path, matching the other templates'
            // convention.
            BroadWorksWebRequestR17Sp4 request = new BroadWorksWebRequestR17Sp4(connectInfo.HttpConnectConfig.ConnectString() +
                String.Format(hotelingHostDirectoryUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
                    connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET);

            BroadWorksSchema.Release.R17_sp4.AvailableHotelingHosts availableHotelingHost = (BroadWorksSchema.Release.R17_sp4.AvailableHotelingHosts)
                request.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.AvailableHotelingHosts));

            if (availableHotelingHost != null)
            {
                // hostUserIdList may itself be null when the server lists no hosts, so a null
                // return does not always mean an error.
                return availableHotelingHost.hostUserIdList;
            }

            BwLog.LogWarningMiddleLevel(String.Format("Error collecting available hoteling hosts for user: {0}. Request:{1}. Response:{2}.",userId, request.RequestString, request.ResponseString()));
            return null;
        }
    }
}
