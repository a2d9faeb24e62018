/*
 * Turns call forwarding on and off for a user through BroadWorks requests: always, busy, no answer
 * and not reachable forwarding, plus the breakthrough flag for always forwarding. Each method
 * builds one typed request object, sends it with SendReceive against a WebConnectConfig, and
 * treats only an HTTP 200 OK status as success. No method lets an exception reach its caller; the
 * reply text or the exception message is written as a mid-level warning instead. The object-taking
 * overloads unpack a RequestData and return nothing, while the typed overloads take the config and
 * user directly and return true or false.
 */
using System;
using Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallForwardingRequests;
using Brivevan.Cs.Mod.BroadWorks.Com;

namespace Brivevan.Cs.Mod.BroadWorks.Zy
{
    /// <summary>
    /// Holds no fields, so calls for different users share nothing beyond the config object each
    /// caller passes in.
    /// </summary>
    public class Forwarding
    {
        /// <summary>
        /// The argument must be a RequestData, whose User, Destination, Ringsplash, ForwardLevel
        /// and Config feed the request. Anything else, including null, returns at once without
        /// logging. Because the method returns void, a failed call leaves no trace except the
        /// warning in the log.
        /// </summary>
        public static void SetCallForwardingAlways(object obj)
        {
            // Set before the try so the catch can always name the user; if a failure happened
            // before User is read, the log would show an empty user.
            string userIdentifier = "";
            try
            {
                // as gives null instead of throwing when obj is another type, and the next check
                // turns that into a silent return.
                RequestData requestData = obj as RequestData;

                if (requestData == null)
                    return;

                userIdentifier = requestData.User;

                UserCallForwardingAlwaysRequest request = new UserCallForwardingAlwaysRequest()
                {
                    CallForwardingAlways = new UserCallForwardingAlways()
                    {
                        UserID = userIdentifier,
                        Active = true,
                        ForwardNumber = requestData.Destination,
                        RingSplash = requestData.Ringsplash,
                        ForwardLevel = requestData.ForwardLevel
                    }
                };

                // If SendReceive throws, the catch below logs ex.Message rather than any server
                // reply.
                var response = request.SendReceive(requestData.Config);

                // Only exactly 200 counts as success; a 204 No Content or any other 2xx status is
                // logged as an error here.
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting forward for user: {0}. Response:{1}.", userIdentifier, request.ResponseString()));
                }
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error setting forward for user: {0}. Error:{1}.", userIdentifier, ex.Message));
            }
        }

        /// <summary>
        /// Unpacks RequestData and returns silently in the same way as the object-taking
        /// SetCallForwardingAlways, but reads only User and Config; Destination, Ringsplash and
        /// ForwardLevel are ignored.
        /// </summary>
        public static void CancelCallForwardingAlways(object obj)
        {
            string userIdentifier = "";
            try
            {
                RequestData requestData = obj as RequestData;

                if (requestData == null)
                    return;

                userIdentifier = requestData.User;

                // Cancelling sends the same request type with Active false. The empty number,
                // RingSplash false and the external level are fixed values, so the request carries
                // the external level whatever the user had set before.
                UserCallForwardingAlwaysRequest request = new UserCallForwardingAlwaysRequest()
                {
                    CallForwardingAlways = new UserCallForwardingAlways()
                    {
                        UserID = userIdentifier,
                        Active = false,
                        ForwardNumber = "",
                        RingSplash = false,
                        ForwardLevel = Presence.BroadWorksPresence.BroadWorksPresenceData.ForwardingLevel.external
                    }
                };

                var response = request.SendReceive(requestData.Config);

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error canceling forward for user: {0}. Response:{1}.", userIdentifier, request.ResponseString()));
                }
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error canceling forward for user: {0}. Error:{1}.", userIdentifier, ex.Message));
            }
        }

        #region Call forwarding busy
        /// <summary>
        /// Returns true only on a 200 OK status. A non-OK status and an exception both give false,
        /// so only the log tells a rejected request apart from a failure to send it.
        /// </summary>
        public static bool SetCallForwardingBusy(WebConnectConfig connectConfig, string userID, string forwardNumber)
        {
            try
            {
                // forwardNumber goes out unchecked; a null or empty value is left to the request
                // class or the server to accept or refuse.
                CallForwardingBusyRequest request = new CallForwardingBusyRequest()
                {
                    Active = true,
                    UserID = userID,
                    ForwardNumber = forwardNumber
                };

                var response = request.SendReceive(connectConfig);

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting call forwarding busy (to: {0}) for user: {1}. Response:{2}.", forwardNumber, userID, request.ResponseString()));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error setting call forwarding busy (to: {0}) for user: {1}. Error:{2}.", forwardNumber, userID, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Needs no destination, because cancelling sends Active false with an empty ForwardNumber.
        /// </summary>
        public static bool CancelCallForwardingBusy(WebConnectConfig connectConfig, string userID)
        {
            try
            {
                CallForwardingBusyRequest request = new CallForwardingBusyRequest()
                {
                    Active = false,
                    UserID = userID,
                    ForwardNumber = ""
                };

                var response = request.SendReceive(connectConfig);

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error canceling call forwarding busy for user: {0}. Response:{1}.", userID, request.ResponseString()));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error canceling call forwarding busy for user: {0}. Error:{1}.", userID, ex.Message));
                return false;
            }
        }
        #endregion

        #region Call forwarding no answer
        /// <summary>
        /// numberOfRingsBeforeForward is copied into NumberOfRings with no range check here, so any
        /// limit is left to the request class or the server.
        /// </summary>
        public static bool SetCallForwardingNoAnswer(WebConnectConfig connectConfig, string userID, string forwardNumber, int numberOfRingsBeforeForward)
        {
            try
            {
                CallForwardingNoAnswerRequest request = new CallForwardingNoAnswerRequest()
                {
                    Active = true,
                    UserID = userID,
                    ForwardNumber = forwardNumber,
                    NumberOfRings = numberOfRingsBeforeForward
                };

                var response = request.SendReceive(connectConfig);

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting call forwarding no answer (to: {0}) for user: {1}. Response:{2}.", forwardNumber, userID, request.ResponseString()));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error setting call forwarding no answer (to: {0}) for user: {1}. Error:{2}.", forwardNumber, userID, ex.Message));
                return false;
            }
        }

        public static bool CancelCallForwardingNoAnswer(WebConnectConfig connectConfig, string userID)
        {
            try
            {
                // Even the cancel request carries a ring count, fixed at 1, alongside the inactive
                // flag and the empty number.
                CallForwardingNoAnswerRequest request = new CallForwardingNoAnswerRequest()
                {
                    Active = false,
                    UserID = userID,
                    ForwardNumber = "",
                    NumberOfRings = 1
                };

                var response = request.SendReceive(connectConfig);

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error canceling call forwarding no answer for user: {0}. Response:{1}.", userID, request.ResponseString()));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error canceling call forwarding no answer for user: {0}. Error:{1}.", userID, ex.Message));
                return false;
            }
        }
        #endregion

        #region Call forwarding not reachable
        /// <summary>
        /// Follows the same pattern as the busy variant: Active true plus the destination, with
        /// true returned only for 200 OK.
        /// </summary>
        public static bool SetCallForwardingNotReachable(WebConnectConfig connectConfig, string userID, string forwardNumber)
        {
            try
            {
                CallForwardingNotReachableRequest request = new CallForwardingNotReachableRequest()
                {
                    Active = true,
                    UserID = userID,
                    ForwardNumber = forwardNumber
                };

                var response = request.SendReceive(connectConfig);

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting call forwarding not reachable (to: {0}) for user: {1}. Response:{2}.", forwardNumber, userID, request.ResponseString()));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error setting call forwarding not reachable (to: {0}) for user: {1}. Error:{2}.", forwardNumber, userID, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Sends Active false with an empty number and reports whether the server answered 200 OK.
        /// </summary>
        public static bool CancelCallForwardingNotReachable(WebConnectConfig connectConfig, string userID)
        {
            try
            {
                CallForwardingNotReachableRequest request = new CallForwardingNotReachableRequest()
                {
                    Active = false,
                    UserID = userID,
                    ForwardNumber = ""
                };

                var response = request.SendReceive(connectConfig);

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error canceling call forwarding not reachable for user: {0}. Response:{1}.", userID, request.ResponseString()));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error canceling call forwarding not reachable for user: {0}. Error:{1}.", userID, ex.Message));
                return false;
            }
        }
        #endregion

        #region Call forwarding "breakthrough"
        /// <summary>
        /// This "breakthrough" method makes it possible for a user to perform an incoming call, without the call being forwarded
        /// </summary>
        public static void BreakthroughCallForwardingAlways(object obj)
        {
            // Unlike the set and cancel pairs, one method both enables and disables breakthrough:
            // RequestData.Active decides which, yet the log wording says setting in both cases.
            string userIdentifier = "";
            try
            {
                RequestData requestData = obj as RequestData;

                if (requestData == null)
                    return;

                userIdentifier = requestData.User;
                BreakthroughCallForwardingAlwaysRequest request = new BreakthroughCallForwardingAlwaysRequest()
                {
                    Active = requestData.Active,
                    UserID = userIdentifier
                };

                var response = request.SendReceive(requestData.Config);

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting cfa breakthrough for user: {0}. Response:{1}.", userIdentifier, request.ResponseString()));
                }
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error setting cfa breakthrough for user: {0}. Error:{1}.", userIdentifier, ex.Message));
            }
        }

        /// <summary>
        /// Takes a fully built request and bypasses the request's own SendReceive. It forms the URL
        /// by appending data.BaseUrl to connectConfig.ConnectString(), serializes data itself as
        /// the POST body and sends it through a ZyWebRequest.
        /// </summary>
        [Obsolete]
        public static bool SetCallForwardingAlways(WebConnectConfig connectConfig, UserCallForwardingAlwaysRequest data)
        {
            try
            {
                var request = new Com.ZyWebRequest(connectConfig.ConnectString() + data.BaseUrl, Com.ZyWebRequest.HttpMethod.POST);
                // new UTF8Encoding(false) is created without a byte order mark, so no BOM bytes
                // come before the serialized body.
                request.Body = Lib.Xml.SerializeManager.SerializeObject(data, typeof(UserCallForwardingAlwaysRequest), new System.Text.UTF8Encoding(false));

                // The using block disposes the response on every path, including the early return
                // false.
                using (var response = request.SendReceive())
                {
                    if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        // This overload also logs the request text it sent, which the other
                        // overloads do not.
                        BwLog.LogWarningMiddleLevel(string.Format("Error setting forward for user: {0}. Request:{1}. Response:{2}.",
                                            data.CallForwardingAlways.UserID, request.RequestString, request.ResponseString()));
                        return false;
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error setting forward for user: {0}. Error:{1}.",
                                            data.CallForwardingAlways.UserID, ex.Message));
                return false;
            }
        }
        #endregion

        #region Call forwarding always
        /// <summary>
        /// Typed counterpart of the object-taking SetCallForwardingAlways: the same fields come
        /// from parameters, and the result is true only for 200 OK.
        /// </summary>
        public static bool SetCallForwardingAlways(WebConnectConfig connectConfig, string userID, string forwardNumber,
                                           Presence.BroadWorksPresence.BroadWorksPresenceData.ForwardingLevel level, bool ringSplash)
        {
            try
            {
                UserCallForwardingAlwaysRequest request = new UserCallForwardingAlwaysRequest()
                {
                    CallForwardingAlways = new UserCallForwardingAlways()
                    {
                        UserID = userID,
                        Active = true,
                        ForwardNumber = forwardNumber,
                        RingSplash = ringSplash,
                        ForwardLevel = level
                    }
                };

                var response = request.SendReceive(connectConfig);

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting forward for user: {0}. Response:{1}.", userID, request.ResponseString()));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error setting forward for user: {0}. Error:{1}.", userID, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Sends the same fixed cancel values as the object-taking CancelCallForwardingAlways and
        /// returns whether the server answered 200 OK.
        /// </summary>
        public static bool CancelCallForwardingAlways(WebConnectConfig connectConfig, string userID)
        {
            try
            {
                UserCallForwardingAlwaysRequest request = new UserCallForwardingAlwaysRequest()
                {
                    CallForwardingAlways = new UserCallForwardingAlways()
                    {
                        UserID = userID,
                        Active = false,
                        ForwardNumber = "",
                        RingSplash = false,
                        ForwardLevel = Presence.BroadWorksPresence.BroadWorksPresenceData.ForwardingLevel.external
                    }
                };

                var response = request.SendReceive(connectConfig);

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error canceling forward for user: {0}. Response:{1}.", userID, request.ResponseString()));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error canceling forward for user: {0}. Error:{1}.", userID, ex.Message));
                return false;
            }
        }
        #endregion

        #region "breakthrough"
        /// <summary>
        /// active true turns breakthrough on and false turns it off, both through the same request
        /// type; returns true only on 200 OK.
        /// </summary>
        public static bool BreakthroughCallForwardingAlways(WebConnectConfig connectConfig, string userID, bool active)
        {
            try
            {
                BreakthroughCallForwardingAlwaysRequest request = new BreakthroughCallForwardingAlwaysRequest()
                {
                    Active = active,
                    UserID = userID
                };

                var response = request.SendReceive(connectConfig);

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting cfa breakthrough for user: {0}. Response:{1}.", userID, request.ResponseString()));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error setting cfa breakthrough for user: {0}. Error:{1}.", userID, ex.Message));
                return false;
            }
        }
        #endregion
    }
}
