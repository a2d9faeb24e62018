/*
 * Reads and changes one user's call center agent settings through a single per-user HTTP resource.
 * A GET fetches the agent state and per call center availability, and PUTs set either the state or
 * the availability on one call center. Every call builds a fresh BroadWorksWebRequestR21 from the
 * shared connectInfo, which supplies host, credentials, URL base and tenant, and converts the
 * schema CallCenter type to and from XML with the connection's encoding. State values cross
 * between the presence and schema enums through Util.GetAgentState. Failures are logged with the
 * full request and response text and reported as null or false.
 */
using System;
using System.Linq;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R21;
using BS=BroadWorksSchema.Release.R21_0;
using CW=Brivevan.Cs.Lib.Net.Sockets.HTTPProtocolManager;
using PS=Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R21_0.HTTP
{
    public class UserCallCenter : IBwCallCenterAgent
    {

        /// <summary>
        /// Set once in the constructor and only read afterwards; all three requests take host,
        /// user, password, URL base, encoding and tenant from it.
        /// </summary>
        private BroadWorksConnectConfig connectInfo;

        /// <summary>
        /// Placeholder {0} is the user id and {1} the URL base, so string.Format must get them in
        /// that order; with base "xsi" and user "u1" the path is
        /// "/xsi/v2.0/user/u1/services/CallCenter", which is appended to ConnectString().
        /// </summary>
        private const string ccUrlTemplate = "/{1}/v2.0/user/{0}/services/CallCenter";

        internal UserCallCenter(BroadWorksConnectConfig connectConfig)
        {
            connectInfo = connectConfig;
        }

        public PS.CallCenterAgent GetCallCenterAgentState(string userId)
        {
            BroadWorksWebRequestR21 request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + 
                                                                          string.Format(ccUrlTemplate, userId,
                                                                                        connectInfo.BaseXsiActionUrl),
                                                                          connectInfo.HttpConnectConfig.User,
                                                                          connectInfo.HttpConnectConfig.Password,
                                                                          ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, true);
            // A null result, whatever its cause, is taken as failure and sends control to the
            // logging branch below.
            BS.CallCenter retVal = (BS.CallCenter)request.SendReceive(typeof (BS.CallCenter));
            if (retVal != null)
            {
                PS.CallCenterAgentAvailabilityData[] details = null;
                // details stays null, not an empty array, when the reply has no call center list
                // or an empty one, and that null is what the returned agent carries.
                if (retVal.callCenterList != null
                    && retVal.callCenterList.Any())
                {
                    details = new PS.CallCenterAgentAvailabilityData[retVal.callCenterList.Length];
                    for (int i = 0; i < retVal.callCenterList.Length; i++)
                    {
                        // A call center counts as available only when both availableSpecified and
                        // available are true; an entry with the flag absent is reported as
                        // unavailable.
                        details[i] = new PS.CallCenterAgentAvailabilityData(retVal.callCenterList[i].serviceUserId,
                                                                            retVal.callCenterList[i].availableSpecified &&
                                                                            retVal.callCenterList[i].available);
                    }
                }

                // The timestamp is the local UTC clock at the moment of reading, not a value taken
                // from the reply.
                return new PS.CallCenterAgent(Util.GetAgentState(retVal.agentACDState), DateTime.UtcNow,details);
            }
            else
            {
                // Logs request and response text so the failed exchange can be inspected; the
                // method then returns null, which callers must handle.
                BwLog.LogWarningMiddleLevel(string.Format("Error collecting Call Center Agent Status for user: {0}. Request:{1}. Response:{2}.",
                                                           userId, request.RequestString, request.ResponseString()),
                                            connectInfo.TenantId);
                return null;
            }
        }

        public bool SetCallCenterAgentState(string userId, PS.AgentState state)
        {
            BroadWorksWebRequestR21 request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(ccUrlTemplate,
                                                                          userId, connectInfo.BaseXsiActionUrl),
                                                                          connectInfo.HttpConnectConfig.User,
                                                                          connectInfo.HttpConnectConfig.Password,
                                                                          ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);
            BS.CallCenter cc = new BS.CallCenter();
            cc.agentACDState = Util.GetAgentState(state);
            // agentACDStateSpecified pairs with agentACDState in the schema type; setting it true
            // marks the state as present when the object is serialized.
            cc.agentACDStateSpecified = true;

            request.Body = Lib.Xml.SerializeManager.SerializeObject(cc, typeof(BS.CallCenter), connectInfo.Encoding);

            // The response is disposed when the block ends; only status 200 counts as success, so
            // any other code, other 2xx codes included, is logged and returns false.
            using (System.Net.HttpWebResponse response = request.SendReceive())
            {
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting Call Center Agent State ({0}) for user: {1}. Request:{2}. Response:{3}.",
                                               state.ToString(), userId, request.RequestString, request.ResponseString()),
                                            connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        public bool SetCallCenterAgentAvailability(string userId, string callCenterId, bool available)
        {
            BroadWorksWebRequestR21 request = new BroadWorksWebRequestR21(connectInfo.HttpConnectConfig.ConnectString() + string.Format(ccUrlTemplate,
                                                                          userId, connectInfo.BaseXsiActionUrl),
                                                                          connectInfo.HttpConnectConfig.User,
                                                                          connectInfo.HttpConnectConfig.Password,
                                                                          ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);
            BS.CallCenter cc = new BS.CallCenter();
            // The state is marked unspecified so the body carries only the single call center
            // entry, with no agent state beside it.
            cc.agentACDStateSpecified = false;
            BS.CallCenterDetails d = new BS.CallCenterDetails();
            d.available = available;
            d.availableSpecified = true;
            d.serviceUserId = callCenterId;
            cc.callCenterList = new BS.CallCenterDetails[] { d };

            request.Body = Lib.Xml.SerializeManager.SerializeObject(cc, typeof(BS.CallCenter), connectInfo.Encoding);

            using (System.Net.HttpWebResponse response = request.SendReceive())
            {
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    // The log shows Login for available true and Logout for false, plus the call
                    // center id.
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting Call Center Agent Availability for user: {0}, {1} on callcenter {2}. Request:{3}. Response:{4}.",
                                               userId,available?"Login":"Logout",callCenterId, request.RequestString, request.ResponseString()),
                                            connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }
    }
}
