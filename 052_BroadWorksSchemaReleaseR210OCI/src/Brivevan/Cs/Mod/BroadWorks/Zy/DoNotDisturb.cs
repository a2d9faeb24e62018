/*
 * Sets a user's do not disturb state, made of Active and RingSplash flags, through three overloads
 * of SetDoNotDisturb. Two of them build a UserDoNotDisturbRequest and call its SendReceive. The
 * obsolete one builds and posts the HTTP request itself. The object overload takes a RequestData
 * bundle and returns nothing, so its failures show only in the log.
 */
using System;
using System.Net;
using System.Text;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Zy.Requests.DoNotDisturbRequests;

namespace Brivevan.Cs.Mod.BroadWorks.Zy {
  public class DoNotDisturb {
    /// <summary>
    /// The single object parameter matches the shape of ParameterizedThreadStart and WaitCallback,
    /// so this method can be handed to a thread. An argument that is not a RequestData returns at
    /// once with no log entry.
    /// </summary>
    public static void SetDoNotDisturb(object obj) {
      // Declared and given a value before the try because the catch block reads it, and C#
      // requires a definitely assigned local there.
      string userId = "";
      try {
        var requestData = obj as RequestData;
        if(requestData == null) {
          return;
        }

        userId = requestData.User;
        UserDoNotDisturbRequest threadRequest = new UserDoNotDisturbRequest() {
          UserDoNotDisturb = new UserDoNotDisturb() {
            Active = requestData.Active,
            RingSplash = requestData.Ringsplash,
            UserID = userId
          }
        };
        // The connection settings come from the RequestData bundle rather than from a separate
        // parameter.
        var returnHttp = threadRequest.SendReceive(requestData.Config);
        if(returnHttp.StatusCode != HttpStatusCode.OK) {
          BwLog.LogWarningMiddleLevel(String.Format("Error setting do not disturb for user: {0}. Response:{1}.", userId,
            threadRequest.ResponseString()));
        }
      } catch(Exception e) {
        BwLog.LogWarningMiddleLevel(String.Format("Error setting do not disturb for user: {0}. Error:{1}.", userId,
          e.Message));
      }
    }

    /// <summary>
    /// Wraps active and ringSplash in a nested UserDoNotDisturb object. Only HTTP 200 OK counts as
    /// success.
    /// </summary>
    public static bool SetDoNotDisturb(WebConnectConfig connectConfig, string userID, bool active, bool ringSplash) {
      try {
        UserDoNotDisturbRequest request = new UserDoNotDisturbRequest() {
					UserDoNotDisturb = new UserDoNotDisturb() {
						Active = active,
          RingSplash = ringSplash,
          UserID = userID
        }
        };
        var returnHttp = request.SendReceive(connectConfig);
        if(returnHttp.StatusCode != HttpStatusCode.OK) {
          BwLog.LogWarningMiddleLevel(String.Format("Error setting do not disturb for user: {0}. Response:{1}.",
            userID,
            request.ResponseString()));
          return false;
        }
        return true;
      } catch(Exception e) {
        BwLog.LogWarningMiddleLevel(String.Format("Error setting do not disturb for user: {0}. Error:{1}.", userID,
          e.Message));
        return false;
      }
    }

    /// <summary>
    /// Builds the URL by appending data.BaseUrl to connectConfig.ConnectString() and POSTs the
    /// serialized request. The body is UTF-8 with no byte order mark. The response is disposed by
    /// the using block, and a failure log also includes the request text.
    /// </summary>
    [Obsolete]
    public static bool SetDoNotDisturb(WebConnectConfig connectConfig, UserDoNotDisturbRequest data) {
      try {
        ZyWebRequest request = new ZyWebRequest(
          connectConfig.ConnectString() + data.BaseUrl,
          ZyWebRequest.HttpMethod.POST);
        request.Body = SerializeManager.SerializeObject(data, typeof (UserDoNotDisturbRequest),
          new UTF8Encoding(false));

        using(HttpWebResponse response = request.SendReceive()) {
          if(response.StatusCode != HttpStatusCode.OK) {
            BwLog.LogWarningMiddleLevel(String.Format("Error setting do not disturb for user: {0}. Request:{1}. Response:{2}.",
              data.UserDoNotDisturb.UserID, request.RequestString, request.ResponseString()));
            return false;
          }
          return true;
        }
      } catch(Exception e) {
        BwLog.LogWarningMiddleLevel(String.Format("Error setting do not disturb for user: {0}. Error:{1}.", data.UserDoNotDisturb.UserID,
          e.Message));
        return false;
      }
    }
  }
}
