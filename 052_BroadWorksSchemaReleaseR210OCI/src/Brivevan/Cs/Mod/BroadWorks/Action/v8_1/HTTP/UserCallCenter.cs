/*
 * Reads and updates a user's call-center agent settings through the CallCenter service resource
 * using GET and PUT. The read turns the schema CallCenter object into a CallCenterAgent holding
 * the ACD state mapped by Util.GetAgentState, the current UTC time and per-call-center
 * availability. Each write sends a partial CallCenter body: one carries only the ACD state, the
 * other only one call center's availability. Both writes count only 200 OK as success, and every
 * failure is logged with request and response text.
 */
using System;
using System.Linq;
using System.Text;

using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R17;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

using BroadWorksSchema.Release.R17_sp4;
using System.Xml.Serialization;
using System.Net;

namespace Brivevan.Cs.Mod.BroadWorks.Action.v8_1.HTTP
{
    public class UserCallCenter : IBwCallCenterAgent
    {        
        BroadWorksConnectConfig connectInfo = null;

        /// <summary>
        /// {0} is the user id and {1} the base action path, joined to the host part from
        /// ConnectString().
        /// </summary>
        const string ccUrlTemplate = @"/{1}/v2.0/user/{0}/services/CallCenter";

        internal UserCallCenter(BroadWorksConnectConfig connectConfig)
        {
            connectInfo = connectConfig;
        }

        public CallCenterAgent GetCallCenterAgentState(string userId)
        {
            var request = new BroadWorksWebRequestR17Sp4(connectInfo.HttpConnectConfig.ConnectString() +
                                                         string.Format(ccUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
                                                         connectInfo.HttpConnectConfig.User,
                                                         connectInfo.HttpConnectConfig.Password,
                                                         ZyWebRequest.HttpMethod.GET);

            BroadWorksSchema.Release.R17_sp4.CallCenter agentState = request.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.CallCenter)) as BroadWorksSchema.Release.R17_sp4.CallCenter;
            if (agentState != null)
            {
                CallCenterAgentAvailabilityData[] availableCallcenters = null;
                // availableCallcenters stays null when the list is missing or empty, so callers
                // get null rather than an empty array.
                if (agentState.callCenterList != null && agentState.callCenterList.Any())
                {
                    availableCallcenters = new CallCenterAgentAvailabilityData[agentState.callCenterList.Length];
                    for (int i = 0; i < agentState.callCenterList.Length; i++)
                    {
                        // An entry counts as available only when the server both specified and set
                        // it; an entry with no available element counts as unavailable.
                        availableCallcenters[i] = new CallCenterAgentAvailabilityData(agentState.callCenterList[i].serviceUserId,
                                                                                      agentState.callCenterList[i].availableSpecified && agentState.callCenterList[i].available);
                    }
                }

                // The timestamp is taken here, at read time, rather than from the response.
                return new CallCenterAgent(Util.GetAgentState(agentState.agentACDState),
                                           DateTime.UtcNow,
                                           availableCallcenters);
            }
            else
            {
                // Reached when the response is not a CallCenter object; the method then returns
                // null.
                BwLog.LogWarningMiddleLevel(string.Format("Error collecting Call Center Agent Status for user: {0}. Request:{1}. Response:{2}.", userId, request.RequestString, request.ResponseString()));
            }

            return null;
        }

        public bool SetCallCenterAgentState(string userId, AgentState state)
        {
            var request = new BroadWorksWebRequestR17Sp4(connectInfo.HttpConnectConfig.ConnectString() +
                                                         string.Format(ccUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
                                                         connectInfo.HttpConnectConfig.User,
                                                         connectInfo.HttpConnectConfig.Password,
                                                         ZyWebRequest.HttpMethod.PUT);
            BroadWorksSchema.Release.R17_sp4.CallCenter agentState = new BroadWorksSchema.Release.R17_sp4.CallCenter();
            // Util.GetAgentState is called here with the application state, and in the read with
            // the schema state, converting in each direction.
            agentState.agentACDState = Util.GetAgentState(state);
            // Setting Specified makes the serializer write the state. callCenterList stays null,
            // so no availability entries go into the body.
            agentState.agentACDStateSpecified = true;

            request.Body = SerializeManager.SerializeObject(agentState, typeof(BroadWorksSchema.Release.R17_sp4.CallCenter), connectInfo.Encoding);

            using (HttpWebResponse response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting Call Center Agent State ({0}) for user: {1}. Request:{2}. Response:{3}.", state.ToString(), userId, request.RequestString, request.ResponseString()));
                    return false;
                }
                return true;
            }
        }

        public bool SetCallCenterAgentAvailability(string userId, string callCenterId, bool available)
        {
            var request = new BroadWorksWebRequestR17Sp4(connectInfo.HttpConnectConfig.ConnectString() +
                                                         string.Format(ccUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
                                                         connectInfo.HttpConnectConfig.User,
                                                         connectInfo.HttpConnectConfig.Password,
                                                         ZyWebRequest.HttpMethod.PUT);
            BroadWorksSchema.Release.R17_sp4.CallCenter agentState = new BroadWorksSchema.Release.R17_sp4.CallCenter();
            // With Specified false the ACD state is left out of the body, so the PUT carries only
            // the single call center's availability.
            agentState.agentACDStateSpecified = false;

            CallCenterDetails ccd = new CallCenterDetails();            
            ccd.available = available;
            ccd.availableSpecified = true;
            ccd.serviceUserId = callCenterId ;

            // Only the one call center named by callCenterId is sent; other call centers are not
            // listed in this request.
            agentState.callCenterList = new CallCenterDetails[1] { ccd };

            request.Body = SerializeManager.SerializeObject(agentState, typeof(BroadWorksSchema.Release.R17_sp4.CallCenter), connectInfo.Encoding);

            using (HttpWebResponse response = request.SendReceive())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    // The log labels available=true as Login and false as Logout.
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting Call Center Agent Availability for user: {0}, {1} on callcenter {2}. Request:{3}. Response:{4}.", 
                                                              userId,
                                                              available ? "Login" : "Logout",
                                                              callCenterId,
                                                              request.RequestString, request.ResponseString()));
                    return false;
                }
                return true;
            }
        }
    }
}
