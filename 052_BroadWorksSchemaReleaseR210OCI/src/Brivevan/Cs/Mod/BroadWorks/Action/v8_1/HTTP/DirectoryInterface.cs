/*
 * Fetches a user's group and enterprise directories, and the CallCenters directory queried with
 * user=Agent, through GET requests whose responses are deserialized into schema types. The two
 * directory searches page through results. The first request starts at index 1, and later requests
 * take StartIndex from the running numberOfRecords until totalAvailableRecords is reached or an
 * empty or failed page arrives. Each page's query string comes from
 * DirectorySearchParameters.AsUrlString, and the caller's parameters object is changed in place.
 * All requests go through the private SendReceive helper with the configured credentials.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R17;

using BroadWorksSchema.Release.R17_sp4;

namespace Brivevan.Cs.Mod.BroadWorks.Action.v8_1.HTTP
{
    /// <summary>
    /// Holds no state; every member is static and takes the connect config on each call.
    /// </summary>
    public class DirectoryInterface
    {
        private const string groupUrlTemplate = "/{1}/v2.0/user/{0}/directories/group";
        private const string enterpriseUrlTemplate = "/{1}/v2.0/user/{0}/directories/enterprise";
        /// <summary>
        /// This template already carries its own query string, so it is requested as is, with no
        /// search parameters appended.
        /// </summary>
        private const string agentCallCentersUrlTemplate = "/{1}/v2.0/user/{0}/directories/CallCenters?user=Agent";
   
        public static Group SendGroupDirectorySearchRequest(string userID, BroadWorksConnectConfig connectConfig)
        {
            return SendGroupDirectorySearchRequest(userID, connectConfig, new DirectorySearchParameters());
        }

        public static Group SendGroupDirectorySearchRequest(string userID, BroadWorksConnectConfig connectConfig, DirectorySearchParameters searchParameters)
        {
            Group mainResults = null;

            string url = connectConfig.HttpConnectConfig.ConnectString() + string.Format(groupUrlTemplate, userID, connectConfig.BaseXsiActionUrl);

            BwLog.LogOkMiddleLevel(string.Format("Requesting Group Directory information for user:{0} at BroadWorks address {1}:{2}",
                                                    userID,
                                                    connectConfig.HttpConnectConfig.Address,
                                                    connectConfig.HttpConnectConfig.Port));
            // Records are keyed by userId, so a record that comes back again in an overlapping
            // page replaces the earlier copy instead of being added twice.
            Dictionary<string, UserAdditionalEnterpriseGroupDetails> results = new Dictionary<string, UserAdditionalEnterpriseGroupDetails>();

            if (searchParameters == null)
                searchParameters = new DirectorySearchParameters();

            // StartIndex is forced to 1 whatever the caller passed, and the same parameters object
            // is reused and changed for every later page.
            searchParameters.StartIndex = 1;
            mainResults = SendReceive(url + searchParameters.AsUrlString(), connectConfig, typeof(Group)) as Group;
            // A failed first request leaves an empty Group whose default counts skip the paging
            // below, so the result has no entries.
            if (mainResults == null)
                mainResults = new Group();
            if (mainResults.groupDirectory != null)
                foreach (var c in mainResults.groupDirectory)
                    results[c.userId] = c;

            if (mainResults.numberOfRecords < mainResults.totalAvailableRecords)
            {
                // The first page is stepped back by 10 when it is longer than 10. With 250
                // available and a first page of 100, numberOfRecords drops to 90 and the next
                // request starts at 91. That page of 100 covers 91 to 190, and the count grows by
                // 90 to 180. The next request starts at 181, and its page of 70 reaches 250, which
                // ends the loop at the check below.
                if (mainResults.numberOfRecords > 10)
                    mainResults.numberOfRecords -= 10;
                while (mainResults.numberOfRecords < mainResults.totalAvailableRecords)
                {
                    searchParameters.StartIndex = mainResults.numberOfRecords + 1;

                    Group newResults = SendReceive(url + searchParameters.AsUrlString(), connectConfig, typeof(Group)) as Group;
                    // A missing page or one reporting no records ends paging, keeping whatever has
                    // been collected so far.
                    if (newResults == null || newResults.numberOfRecords <= 0)
                        break;
                    if (newResults.groupDirectory != null && newResults.groupDirectory.Length > 0)
                    {
                        foreach (var c in newResults.groupDirectory)
                            results[c.userId] = c;
                    }

                    // Stops once this page reaches the last available record, measured from its
                    // own start index rather than from the running count.
                    if (searchParameters.StartIndex + newResults.numberOfRecords - 1 >= mainResults.totalAvailableRecords)
                        break;

                    // Moves the next start forward by this page's count, less the same 10-record
                    // overlap when the page is longer than that.
                    mainResults.numberOfRecords += newResults.numberOfRecords > 10 ? newResults.numberOfRecords - 10 : newResults.numberOfRecords;
                }
            }

            // The merged, de-duplicated records replace the first page's array. numberOfRecords
            // keeps its adjusted running value rather than the merged count.
            mainResults.groupDirectory = results.Values.ToArray();

            BwLog.LogOkMiddleLevel(string.Format("BroadWorks Group Directory search returned {0} results",
                                                 mainResults.groupDirectory.Count()));

            return mainResults;
        }

        public static Enterprise SendEnterpriseDirectorySearchRequest(string userID, BroadWorksConnectConfig connectConfig)
        {
            return SendEnterpriseDirectorySearchRequest(userID, connectConfig, new DirectorySearchParameters());
        }

        public static Enterprise SendEnterpriseDirectorySearchRequest(string userID, BroadWorksConnectConfig connectConfig, DirectorySearchParameters searchParameters)
        {            
            string url = connectConfig.HttpConnectConfig.ConnectString() + string.Format(enterpriseUrlTemplate, userID, connectConfig.BaseXsiActionUrl);

            BwLog.LogOkMiddleLevel(string.Format("Requesting Enterprise Directory information for user:{0} at BroadWorks address {1}:{2}",
                                                    userID,
                                                    connectConfig.HttpConnectConfig.Address, 
                                                    connectConfig.HttpConnectConfig.Port));

            // A plain list, so records are appended in page order with no de-duplication. The
            // pages requested here do not overlap.
            List<UserAdditionalEnterpriseGroupDetails> results = new List<UserAdditionalEnterpriseGroupDetails>();

            if (searchParameters == null)
                searchParameters = new DirectorySearchParameters();

            // As in the group search, the caller's StartIndex is overwritten and the object is
            // reused for each page.
            searchParameters.StartIndex = 1;
            Enterprise mainResults = SendReceive(url + searchParameters.AsUrlString(), connectConfig, typeof(Enterprise)) as Enterprise;            
            // A failed first request leaves an empty Enterprise whose default counts skip the
            // loop.
            if (mainResults == null)
                mainResults = new Enterprise();
            if (mainResults.enterpriseDirectory != null)
                results.AddRange(mainResults.enterpriseDirectory);

            while (mainResults.numberOfRecords < mainResults.totalAvailableRecords)
            {
                // numberOfRecords is the running total received. Pages of 100, 100 and 50 against
                // a total of 250 are requested at starts 1, 101 and 201, and the loop ends when
                // the total reaches 250.
                searchParameters.StartIndex = mainResults.numberOfRecords + 1;

                Enterprise newResults = SendReceive(url + searchParameters.AsUrlString(), connectConfig, typeof(Enterprise)) as Enterprise;
                // A missing page or one reporting no records stops paging early with the records
                // gathered so far.
                if (newResults == null || newResults.numberOfRecords <= 0)
                    break;
                mainResults.numberOfRecords += newResults.numberOfRecords;

                if (newResults.enterpriseDirectory != null && newResults.enterpriseDirectory.Length > 0)
                {                    
                    results.AddRange(newResults.enterpriseDirectory);
                }
            }

            mainResults.enterpriseDirectory = results.ToArray();

            // Reports the running numberOfRecords, which is the sum of the page counts, not the
            // length of the merged array.
            BwLog.LogOkMiddleLevel(string.Format("BroadWorks Enterprise Directory search returned {0} results",
                                                 mainResults.numberOfRecords));

            return mainResults;
        }

        /// <summary>
        /// Sends a GET with the configured user and password and returns the deserialized object of
        /// returnType. Callers cast with as, so anything not of the expected type becomes null.
        /// </summary>
        private static Object SendReceive(string url, BroadWorksConnectConfig connectConfig, Type returnType)
        {
            var request = new BroadWorksWebRequestR17Sp4(url,
                                                         connectConfig.HttpConnectConfig.User,
                                                         connectConfig.HttpConnectConfig.Password,
                                                         ZyWebRequest.HttpMethod.GET);
            return request.SendReceive(returnType);
        }

        /// <summary>
        /// Returns null when the response is not a CallCenters object. Unlike the directory
        /// searches, it neither logs nor pages.
        /// </summary>
        public static CallCenters GetAgentsCallCenters(string userID, BroadWorksConnectConfig connectConfig)
        {
            string url = connectConfig.HttpConnectConfig.ConnectString() + 
                string.Format(agentCallCentersUrlTemplate, userID, connectConfig.BaseXsiActionUrl);

            return SendReceive(url, connectConfig, typeof(CallCenters)) as CallCenters;
        }
    }
}
