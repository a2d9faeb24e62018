/*
 * Reads and changes a user's call center agent settings over HTTP, with one request per call. Each
 * method builds the same user-level CallCenter URL from the shared connection config and sends it
 * through BroadWorksWebRequestR20 with the config's credentials and tenant. It then turns the
 * outcome into a return value: a CallCenterAgent for the GET, or a bool for each of the two PUTs.
 * Failures are logged with the request and response text and reported to the caller as null or
 * false. The connection config is the only state, set once and only read afterwards.
 */
using System;
using System.Linq;
using System.Text;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R20;
using BroadWorksSchema.Release.R20_0.Ocip;
using Brivevan.Cs.Lib.Xml;
using System.Net;
using BroadWorksSchema.Release.R20_0;
using Brivevan.Cs.Mod.BroadWorks.Com.HTTP;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R20_0.HTTP
{
    public class UserCallCenter : IBwCallCenterAgent
    {
        #region Data

        /// <summary>
        /// Set once by the constructor and read by each method for host, credentials, Xsi base
        /// path, tenant and body encoding.
        /// </summary>
        private BroadWorksConnectConfig connectInfo;

        #endregion

        #region Constructors

        internal UserCallCenter(BroadWorksConnectConfig connectConfig)
        {
            this.connectInfo = connectConfig;
        }

        #endregion

        #region GetCallCenterAgentState

        /// <summary>
        /// {0} is the user id and {1} the Xsi base path. For example, user "u1" with base "xsi"
        /// gives /xsi/v2.0/user/u1/services/CallCenter, which is appended to the host's
        /// ConnectString(). The user id is inserted as given, without encoding.
        /// </summary>
        const string ccUrlTemplate = @"/{1}/v2.0/user/{0}/services/CallCenter";

        public CallCenterAgent GetCallCenterAgentState(string userId)
        {
            // Request

            string requestUri = connectInfo.HttpConnectConfig.ConnectString() + String.Format(ccUrlTemplate, userId, connectInfo.BaseXsiActionUrl);

            BroadWorksWebRequestR20 requestXml =
                new BroadWorksWebRequestR20(requestUri, connectInfo.HttpConnectConfig.User,
                    connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, true);

            // The typed SendReceive hands back the deserialized CallCenter document; a null result
            // is treated below as failure.
            CallCenter response = (CallCenter)requestXml.SendReceive(typeof(CallCenter));

            // Check Server response

            if (response != null)
            {
                // Stays null, not an empty array, when the server lists no call centers, so
                // callers of CallCenterAgent must handle a null list.
                CallCenterAgentAvailabilityData[] callCenters = null;

                if (response.callCenterList != null && response.callCenterList.Any())
                {
                    callCenters = new CallCenterAgentAvailabilityData[response.callCenterList.Length];

                    for (int i = 0; i < response.callCenterList.Length; i++)
                    {
                        // A call center whose available flag was omitted counts as unavailable,
                        // because availableSpecified is tested before available is read.
                        callCenters[i] = new CallCenterAgentAvailabilityData(response.callCenterList[i].serviceUserId, response.callCenterList[i].availableSpecified && response.callCenterList[i].available);
                    }
                }

                // The timestamp is the local UTC time of this read, not a time reported by the
                // server.
                return new CallCenterAgent(Util.GetAgentState(response.agentACDState), (DateTime?)DateTime.UtcNow, callCenters);
            }
            else
            {
                BwLog.LogWarningMiddleLevel(String.Format("Error collecting Call Center Agent Status for user: {0}. Request:{1}. Response:{2}.", userId, requestXml.RequestString, requestXml.ResponseString()), connectInfo.TenantId);
                return null;
            }
        }

        #endregion

        #region SetCallCenterAgentState

        public bool SetCallCenterAgentState(string userId, AgentState state)
        {
            // Request

            string requestUri = connectInfo.HttpConnectConfig.ConnectString() + String.Format(ccUrlTemplate, userId, connectInfo.BaseXsiActionUrl);

            BroadWorksWebRequestR20 requestXml =
                new BroadWorksWebRequestR20(requestUri, connectInfo.HttpConnectConfig.User,
                    connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);

            // Only the ACD state is filled in. Setting agentACDStateSpecified is what makes the
            // serializer write the state element, which it would otherwise leave out of the body.
            CallCenter ccRequest = new CallCenter();
            ccRequest.agentACDState = Util.GetAgentState(state);
            ccRequest.agentACDStateSpecified = true;
            requestXml.Body = Brivevan.Cs.Lib.Xml.SerializeManager.SerializeObject(ccRequest, typeof(CallCenter), connectInfo.Encoding);

            // Only 200 OK counts as success; any other status is logged with the request and
            // response text and returns false.
            using (HttpWebResponse response = requestXml.SendReceive())
            {
                // Check success

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error setting Call Center Agent State ({0}) for user: {1}. Request:{2}. Response:{3}.", state.ToString(), userId, requestXml.RequestString, requestXml.ResponseString()), connectInfo.TenantId);
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        #endregion

        #region SetCallCenterAgentAvailability

        public bool SetCallCenterAgentAvailability(string userId, string callCenterId, bool available)
        {
            // Request

            string requestUri = connectInfo.HttpConnectConfig.ConnectString() + String.Format(ccUrlTemplate, userId, connectInfo.BaseXsiActionUrl);

            BroadWorksWebRequestR20 requestXml =
                new BroadWorksWebRequestR20(requestUri, connectInfo.HttpConnectConfig.User,
                    connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);

            CallCenter ccRequest = new CallCenter();
            // Leaving the state unspecified keeps it out of the body, so this PUT carries only
            // availability and not the agent state.
            ccRequest.agentACDStateSpecified = false;
            CallCenterDetails details = new global::BroadWorksSchema.Release.R20_0.CallCenterDetails();
            details.available = available;
            details.availableSpecified = true;
            details.serviceUserId = callCenterId;
            // A single-entry list names only the one call center; other call centers of the user
            // are not included in the body.
            ccRequest.callCenterList = new CallCenterDetails[] { details };
            requestXml.Body = Brivevan.Cs.Lib.Xml.SerializeManager.SerializeObject(ccRequest, typeof(CallCenter), connectInfo.Encoding);

            using (HttpWebResponse response = requestXml.SendReceive())
            {
                // Check success

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    // The available flag chooses the Login or Logout wording for the log text
                    // only.
                    BwLog.LogWarningMiddleLevel(String.Format("Error setting Call Center Agent Availability for user: {0}, {1} on callcenter {2}. Request:{3}. Response:{4}.", userId, available ? "Login" : "Logout", callCenterId, requestXml.RequestString, requestXml.ResponseString()), connectInfo.TenantId);
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        #endregion
    }
}
