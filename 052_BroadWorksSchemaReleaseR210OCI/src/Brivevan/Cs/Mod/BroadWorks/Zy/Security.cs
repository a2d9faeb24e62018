/*
 * Checks a user's password by sending it in an authentication request. Only an HTTP 200 OK reply
 * returns true; any other status, or any exception, is logged and returns false.
 */
using System;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Zy.Requests.SecurityRequests;

namespace Brivevan.Cs.Mod.BroadWorks.Zy
{
    public class Security
    {
        public static bool AuthenticateUser(WebConnectConfig connectConfig, string userID, string password)
        {
            try
            {
                AuthenticateRequest request = new AuthenticateRequest();
                request.UserID = userID;
                // The password is converted to bytes with the request's own Encoding and then
                // Base64-encoded. A null password makes GetBytes throw, which ends as false.
                request.Secret = Convert.ToBase64String(request.Encoding.GetBytes(password));

                var response = request.SendReceive(connectConfig);

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error authenticating user: {0}. Response:{1}.", userID, request.ResponseString()));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error authenticating user: {0}. Error:{1}.", userID, ex.Message));
                return false;
            }
        }
    }
}
