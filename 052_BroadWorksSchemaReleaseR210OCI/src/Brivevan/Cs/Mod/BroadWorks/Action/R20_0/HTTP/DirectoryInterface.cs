using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using BroadWorksSchema.Release.R20_0;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R20;
using Brivevan.Cs.Lib.Xml;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R20_0.HTTP
{
    /// <summary>
    /// Summary description for DirectoryInterface.
    /// </summary>
    public class DirectoryInterface
    {
        /// <summary>
        /// Each template takes the user id as {0} and the base Xsi action path as {1}; the call
        /// centre one already carries a query string, so nothing more may be appended with a
        /// leading "?".
        /// </summary>
        private const string groupUrlTemplate = "/{1}/v2.0/user/{0}/directories/group";
        private const string enterpriseUrlTemplate = "/{1}/v2.0/user/{0}/directories/enterprise";
        private const string agentCallCentersUrlTemplate = "/{1}/v2.0/user/{0}/directories/CallCenters?user=Agent";
        /// <summary>
        /// Sends a request to the server regarding the Group Directory 
        /// </summary>
        /// <param name="userID">The user to search for</param>
        /// <param name="connectConfig">The BroadWorks connection configuration</param>
        public static Group SendGroupDirectorySearchRequest(string userID, BroadWorksConnectConfig connectConfig)
        {
            return SendGroupDirectorySearchRequest(userID, connectConfig, new DirectorySearchParameters());
        }

        /// <summary>
        /// Sends a request to the server regarding the Group Directory providing Search parameters
        /// </summary>
        /// <param name="userID">The user to search for</param>
        /// <param name="connectConfig">The BroadWorks connection configuration</param>
        /// <param name="searchParameters">The object parameters to limit BroadWorks search results</param>
        public static Group SendGroupDirectorySearchRequest(string userID, BroadWorksConnectConfig connectConfig, DirectorySearchParameters searchParameters)
        {
            Group result = null;
            string url = connectConfig.HttpConnectConfig.ConnectString() + String.Format(groupUrlTemplate, userID, connectConfig.BaseXsiActionUrl);
            BwLog.LogOkMiddleLevel(String.Format("Requesting Group Directory information for user:{0} at BroadWorks address {1}:{2}", userID, connectConfig.HttpConnectConfig.Address, connectConfig.HttpConnectConfig.Port), connectConfig.TenantId);
            List<UserAdditionalEnterpriseGroupDetails> singleResult = new List<UserAdditionalEnterpriseGroupDetails>();
            // A null parameter object falls back to an unfiltered search of the whole group
            // directory.
            if (searchParameters == null)
                searchParameters = new DirectorySearchParameters();
            // The caller's object is changed in place: StartIndex is reset to 1 here and moved on
            // for each page, so it ends pointing at the last page requested.
            searchParameters.StartIndex = 1;
            result = (Group)SendReceive(url + searchParameters.AsUrlString(), connectConfig, typeof(Group));
            // The server may leave the directory array null when nothing matches; only the counts
            // are then relied on.
            if (result.groupDirectory != null)
                singleResult.AddRange(result.groupDirectory);
            // Pages until the running count reaches the server total. Example: total 120 with 50
            // per page asks for start 1, 51 and 101, and numberOfRecords ends at 120. A page that
            // returns zero records ends the paging.
            while (result.numberOfRecords < result.totalAvailableRecords)
            {
                // StartIndex is one-based, so the next page starts just after the records already
                // counted.
                searchParameters.StartIndex = result.numberOfRecords + 1;
                Group partResult = (Group)SendReceive(url + searchParameters.AsUrlString(), connectConfig, typeof(Group));
                result.numberOfRecords += partResult.numberOfRecords;
                if (partResult.groupDirectory != null && partResult.groupDirectory.Length != 0)
                {
                    singleResult.AddRange(partResult.groupDirectory);
                }
                if (partResult.numberOfRecords <= 0)
                {
                    break;
                }

            }
            // The first page's object is reused as the result, holding every page's entries and
            // the summed record count.
            result.groupDirectory = singleResult.ToArray();
            BwLog.LogOkMiddleLevel(String.Format("BroadWorks Group Directory search returned {0} results", result.numberOfRecords), connectConfig.TenantId);
            return result;
        }

        /// <summary>
        /// Sends a request to the server regarding the Enterprise Directory
        /// </summary>
        /// <param name="userID">The user to search for</param>
        /// <param name="connectConfig">The BroadWorks connection configuration</param>
        public static Enterprise SendEnterpriseDirectorySearchRequest(string userID, BroadWorksConnectConfig connectConfig)
        {
            return SendEnterpriseDirectorySearchRequest(userID, connectConfig, new DirectorySearchParameters());
        }
        
        /// <summary>
        /// Sends a request to the server regarding the Enterprise Directory providing Search parameters
        /// </summary>
        /// <param name="userID">The user to search for</param>
        /// <param name="connectConfig">The BroadWorks connection configuration</param>
        /// <param name="searchParameters">The object parameters to limit BroadWorks search results</param>
        public static Enterprise SendEnterpriseDirectorySearchRequest(string userID, BroadWorksConnectConfig connectConfig, DirectorySearchParameters searchParameters)
        {
            string url = connectConfig.HttpConnectConfig.ConnectString() + String.Format(enterpriseUrlTemplate, userID, connectConfig.BaseXsiActionUrl);
            BwLog.LogOkMiddleLevel(String.Format("Requesting Enterprise Directory information for user:{0} at BroadWorks address {1}:{2}", userID, connectConfig.HttpConnectConfig.Address, connectConfig.HttpConnectConfig.Port), connectConfig.TenantId);
            List<UserAdditionalEnterpriseGroupDetails> singleResult = new List<UserAdditionalEnterpriseGroupDetails>();
            // Same paging as the group search; the caller's search object is likewise changed in
            // place.
            if (searchParameters == null)
                searchParameters = new DirectorySearchParameters();
            searchParameters.StartIndex = 1;
            Enterprise result = (Enterprise)SendReceive(url + searchParameters.AsUrlString(), connectConfig, typeof(Enterprise));
            if (result.enterpriseDirectory != null)
                singleResult.AddRange(result.enterpriseDirectory);
            // Stops once the summed page counts reach the server total; a zero-record page ends
            // the paging.
            while (result.numberOfRecords < result.totalAvailableRecords)
            {
                searchParameters.StartIndex = result.numberOfRecords + 1;
                Enterprise partResult = (Enterprise)SendReceive(url + searchParameters.AsUrlString(), connectConfig, typeof(Enterprise));
                result.numberOfRecords += partResult.numberOfRecords;
                if (partResult.enterpriseDirectory != null && partResult.enterpriseDirectory.Length != 0)
                {
                    singleResult.AddRange(partResult.enterpriseDirectory);
                }
                if (partResult.numberOfRecords <= 0)
                {
                    break;
                }
            }
            result.enterpriseDirectory = singleResult.ToArray();
            BwLog.LogOkMiddleLevel(String.Format("BroadWorks Enterprise Directory search returned {0} results", result.numberOfRecords), connectConfig.TenantId);
            return result;
        }

        /// <summary>
        /// Every directory call goes through here as a GET; the result must be cast to the type
        /// that was asked for.
        /// </summary>
        private static Object SendReceive(string url, BroadWorksConnectConfig connectConfig, Type returnType)
        {
            BroadWorksWebRequestR20 req = new BroadWorksWebRequestR20(url, connectConfig.HttpConnectConfig.User, connectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectConfig.TenantId, true);
            Object directory = req.SendReceive(returnType);
            return directory;
        }

        public static BroadWorksSchema.Release.R20_0.CallCenters GetAgentsCallCenters(string userID, BroadWorksConnectConfig connectConfig)
        {
            // No paging or search filter is applied; the single response is returned as the server
            // sends it.
            string url = connectConfig.HttpConnectConfig.ConnectString() + string.Format(agentCallCentersUrlTemplate, userID, connectConfig.BaseXsiActionUrl);
            return (BroadWorksSchema.Release.R20_0.CallCenters)SendReceive(url, connectConfig, typeof(BroadWorksSchema.Release.R20_0.CallCenters));
        }
    }

}
