/*
 * Changes a BroadWorks call center agent's global state or its availability in one call center.
 * Each method builds a request object, sends it with the given connection config and returns true
 * only when the HTTP status is 200 OK. On any other status, or if an exception is thrown, it logs
 * a middle-level warning and returns false, so callers must check the result.
 */
using System;
using System.Net;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallCenterAgentRequests;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Zy
{
    public class CallCenterAgent
    {
        public static bool SetCallCenterAgentState(WebConnectConfig connectConfig, string userID, AgentState state)
        {

            try
            {
                // The user ID sits inside the nested state object here, whereas the availability
                // request below puts it on the outer request.
                var request = new UserCallCenterAgentStateRequest
                    {
                        UserCallCenterAgentState = new UserCallCenterAgentState
                            {
                                UserID = userID,
                                AgentState = state
                            }
                    };
                var postUrl = connectConfig.ConnectString() + request.BaseUrl;
                var response = request.SendReceive(connectConfig);

                // Any status other than exactly 200, including other 2xx codes, counts as failure;
                // the logged body comes from request.ResponseString().
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting call center agent state for user: {0}. Response:{1}.", userID, request.ResponseString()));
                    return false;
                }
                
                return true;
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, so the stack trace is lost.
                BwLog.LogWarningMiddleLevel(string.Format("Error setting call center agent state for user: {0}. Error:{1}.", userID, ex.Message));
                return false;
            }

            
        }

        /// <summary>
        /// The available flag is copied into LoggedIn for the one call center given by
        /// callCenterID.
        /// </summary>
        public static bool SetCallCenterAgentAvailability(WebConnectConfig connectConfig, string userID, string callCenterID, bool available)
        {
            
            try
            {
                var request = new UserCallCenterAgentAvailabilityRequest
                    {
                        UserID = userID,
                        CallcenterAgentAvailability = new CallCenterAgentAvailabilityData()
                            {
                                CallcenterID = callCenterID,
                                LoggedIn = available
                            }
                    };
                var postUrl = connectConfig.ConnectString() + request.BaseUrl;
                var response = request.SendReceive(connectConfig);

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting call center agent availability for user: {0}. Response:{1}.", userID, request.ResponseString()));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error setting call center agent availability for user: {0}. Error:{1}.", userID, ex.Message));
                return false;
            }
            
        }

    }
}
