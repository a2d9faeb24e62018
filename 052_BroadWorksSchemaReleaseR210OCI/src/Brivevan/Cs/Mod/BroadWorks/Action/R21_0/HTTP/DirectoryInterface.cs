/*
 * Fetches a user's group and enterprise directory listings and the call centers an agent belongs
 * to, all through Xsi GET requests. The directory searches page through results. The first request
 * uses start index 1, and more requests follow until the running record count reaches the reported
 * total. Each page's entries are merged into one list, which replaces the directory array of the
 * first response before it is returned. All requests go through one private helper that issues an
 * authenticated GET and deserializes the reply into the requested schema type.
 */
using System;
using System.Collections.Generic;
using BroadWorksSchema.Release.R21_0;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R21;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R21_0.HTTP
{
    public class DirectoryInterface
    {
        #region constants

        private const string groupUrlTemplate = @"/{1}/v2.0/user/{0}/directories/group";
        private const string enterpriseUrlTemplate = @"/{1}/v2.0/user/{0}/directories/enterprise";
        /// <summary>
        /// This template already carries its query string, so nothing is appended to it.
        /// </summary>
        private const string agentCallCentersUrlTemplate = @"/{1}/v2.0/user/{0}/directories/CallCenters?user=Agent";

        #endregion //constants

        #region static methods

        public static Group SendGroupDirectorySearchRequest(string userID, BroadWorksConnectConfig connectConfig)
        {
            // Delegates with fresh default search parameters, so the query carries only the base
            // fields plus empty yahooId and mobile values.
            return SendGroupDirectorySearchRequest(userID, connectConfig, new DirectorySearchParameters());

        }

        public static Group SendGroupDirectorySearchRequest(string userID, BroadWorksConnectConfig connectConfig, DirectorySearchParameters searchParameters)
        {
            Group searchResults = null;
            // The URL has no query here. Each page request appends the parameters' current query
            // string, which includes the start index.
            string url = connectConfig.HttpConnectConfig.ConnectString() + string.Format(DirectoryInterface.groupUrlTemplate, userID, connectConfig.BaseXsiActionUrl);

            BwLog.LogOkMiddleLevel(string.Format("Requesting Group Directory information for user:{0} at BroadWorks address {1}:{2}", userID, connectConfig.HttpConnectConfig.Address, connectConfig.HttpConnectConfig.Port), connectConfig.TenantId);

            List<UserAdditionalEnterpriseGroupDetails> userList = new List<UserAdditionalEnterpriseGroupDetails>();

            // A null parameter object is replaced. A caller's object is changed in place: its
            // StartIndex ends up holding the last page's start.
            if (searchParameters == null) searchParameters = new DirectorySearchParameters();
            searchParameters.StartIndex = 1;

            searchResults = (Group)DirectoryInterface.SendReceive(url + searchParameters.AsUrlString(), connectConfig, typeof(Group));
            if (searchResults.groupDirectory != null) userList.AddRange(searchResults.groupDirectory);

            // The first response's numberOfRecords serves as the running total. For example, with
            // a total of 250 and pages of 100, the loop requests StartIndex 101 and then 201, and
            // stops once the count reaches 250.
            while (searchResults.numberOfRecords < searchResults.totalAvailableRecords)
            {
                searchParameters.StartIndex = searchResults.numberOfRecords + 1;
                Group searchResultsSubset = (Group)DirectoryInterface.SendReceive(url + searchParameters.AsUrlString(), connectConfig, typeof(Group));

                // A page that returns zero records ends the paging.
                searchResults.numberOfRecords = searchResults.numberOfRecords + searchResultsSubset.numberOfRecords;
                // A page with no entries adds nothing to the list, but its reported count still
                // goes into the total.
                if (searchResultsSubset.groupDirectory != null && searchResultsSubset.groupDirectory.Length > 0) userList.AddRange(searchResultsSubset.groupDirectory);
                // Without this break, a page reporting zero records would leave the count
                // unchanged, and the loop would request the same start index again and again.
                if (searchResultsSubset.numberOfRecords <= 0) break;
            }

            // The returned object is the first page's response, now holding every page's entries.
            searchResults.groupDirectory = userList.ToArray();

            // The logged figure is the summed numberOfRecords reported by the pages, not the
            // length of the merged list.
            BwLog.LogOkMiddleLevel(string.Format("BroadWorks Group Directory search returned {0} results", searchResults.numberOfRecords), connectConfig.TenantId);
            return searchResults;
        }

        public static Enterprise SendEnterpriseDirectorySearchRequest(string userID, BroadWorksConnectConfig connectConfig)
        {
            return SendEnterpriseDirectorySearchRequest(userID, connectConfig, new DirectorySearchParameters());
        }

        /// <summary>
        /// Pages exactly like the group search, but it reads and replaces the enterpriseDirectory
        /// array.
        /// </summary>
        public static Enterprise SendEnterpriseDirectorySearchRequest(string userID, BroadWorksConnectConfig connectConfig, DirectorySearchParameters searchParameters)
        {
            string url = connectConfig.HttpConnectConfig.ConnectString() + string.Format(DirectoryInterface.enterpriseUrlTemplate, userID, connectConfig.BaseXsiActionUrl);

            BwLog.LogOkMiddleLevel(string.Format("Requesting Enterprise Directory information for user:{0} at BroadWorks address {1}:{2}", userID, connectConfig.HttpConnectConfig.Address, connectConfig.HttpConnectConfig.Port), connectConfig.TenantId);

            List<UserAdditionalEnterpriseGroupDetails> userList = new List<UserAdditionalEnterpriseGroupDetails>();

            if (searchParameters == null) searchParameters = new DirectorySearchParameters();
            searchParameters.StartIndex = 1;

            Enterprise searchResults = (Enterprise)DirectoryInterface.SendReceive(url + searchParameters.AsUrlString(), connectConfig, typeof(Enterprise));

            if (searchResults.enterpriseDirectory != null) userList.AddRange(searchResults.enterpriseDirectory);

            while (searchResults.numberOfRecords < searchResults.totalAvailableRecords)
            {
                searchParameters.StartIndex = searchResults.numberOfRecords + 1;
                Enterprise searchResultsSubset = (Enterprise)DirectoryInterface.SendReceive(url + searchParameters.AsUrlString(), connectConfig, typeof(Enterprise));

                // A page reporting zero records ends the paging.
                searchResults.numberOfRecords = searchResults.numberOfRecords + searchResultsSubset.numberOfRecords;

                if (searchResultsSubset.enterpriseDirectory != null && searchResultsSubset.enterpriseDirectory.Length > 0) userList.AddRange(searchResultsSubset.enterpriseDirectory);
                if (searchResultsSubset.numberOfRecords <= 0) break;

            } //while

            searchResults.enterpriseDirectory = userList.ToArray();

            BwLog.LogOkMiddleLevel(string.Format("BroadWorks Enterprise Directory search returned {0} results", searchResults.numberOfRecords), connectConfig.TenantId);
            return searchResults;
        }


        /// <summary>
        /// Shared GET helper. It returns the deserialized reply as an object, and callers cast it
        /// to the type they passed in.
        /// </summary>
        private static object SendReceive(string url, BroadWorksConnectConfig connectConfig, Type returnType)
        {
            var xsiEnterprise = new BroadWorksWebRequestR21(url, connectConfig.HttpConnectConfig.User, connectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectConfig.TenantId, true);
            return xsiEnterprise.SendReceive(returnType);
        }

        #region CallCenters
        /// <summary>
        /// A single request with no paging. The result is returned as deserialized, without a null
        /// check or logging.
        /// </summary>
        public static BroadWorksSchema.Release.R21_0.CallCenters GetAgentsCallCenters(string userID, BroadWorksConnectConfig connectConfig)
        {
            string url = connectConfig.HttpConnectConfig.ConnectString() + string.Format(DirectoryInterface.agentCallCentersUrlTemplate, userID, connectConfig.BaseXsiActionUrl);
            return (BroadWorksSchema.Release.R21_0.CallCenters)DirectoryInterface.SendReceive(url, connectConfig, typeof(BroadWorksSchema.Release.R21_0.CallCenters));
        }
        #endregion //CallCenters

        #endregion //static methods
    }
}
