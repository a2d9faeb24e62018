/*
 * Reads hoteling host lists through two lookups, one scoped to a user and one without a user. Each
 * builds a request, calls the typed SendReceive overload, casts the result and returns the array
 * from the response. On a null result, or on any exception including a failed cast, it logs a
 * warning and returns null.
 */
using System;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Zy.Requests.DirectoryServiceRequests;
using Brivevan.Cs.Mod.BroadWorks.Zy.Responses.DirectoryServiceResponses;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Zy {
  public static class DirectoryService {
     /// <summary>
     /// A null return means the lookup failed. On success the array comes from
     /// response.AvailableHotelingHosts unchecked, so its length and null state depend on the
     /// response.
     /// </summary>
     public static HotelingHost[] GetAvailableHotelingHosts(WebConnectConfig connectConfig, string userID) {
      try {
        GetAvailableHotelingHostsRequest request = new GetAvailableHotelingHostsRequest() {
          UserID = userID
        };
        GetAvailableHotelingHostsResponse response = (GetAvailableHotelingHostsResponse) request.SendReceive(connectConfig, typeof(GetAvailableHotelingHostsResponse));
        if(response == null) {
          BwLog.LogWarningMiddleLevel(String.Format("Error getting available hoteling hosts for user: {0}. Response:{1}", userID, request.ResponseString()));
          return null;
        }
        return response.AvailableHotelingHosts;
      } catch(Exception e) {
         BwLog.LogWarningMiddleLevel(String.Format("Error getting available hoteling hosts for user: {0}. Error:{1}.", userID, e.Message));
        return null;
      }
    }

    /// <summary>
    /// The request is built with no fields set, so the log messages have no user to name and carry
    /// only the response text or error message.
    /// </summary>
    public static HotelingHost[] GetAllHotelingHosts(WebConnectConfig connectConfig) {
      try {
        GetAllHotelingHostsRequest request = new GetAllHotelingHostsRequest();
        GetAllHotelingHostsResponse response = (GetAllHotelingHostsResponse)request.SendReceive(connectConfig, typeof(GetAllHotelingHostsResponse));
        if (response == null) {
          BwLog.LogWarningMiddleLevel(String.Format("Error getting all hoteling hosts. Response:{0}", request.ResponseString()));
          return null;
        }
        return response.AllHotelingHosts;
      } catch (Exception e) {
        BwLog.LogWarningMiddleLevel(String.Format("Error getting all hoteling hosts. Error:{0}.", e.Message));
        return null;
      }
    }
  }
}
