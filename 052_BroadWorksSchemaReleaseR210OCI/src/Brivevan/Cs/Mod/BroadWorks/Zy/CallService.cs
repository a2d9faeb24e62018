/*
 * Wraps single per-user service changes in calls that return a success flag or the data that was
 * read. Each method builds one request object from its arguments and sends it with the connection
 * settings through SendReceive. It then turns the outcome into true/false, or an object/null, and
 * writes a middle-level warning with the response text or the exception message when the call
 * fails. Paired Set and Cancel methods reuse one request type and differ mainly in the Active
 * flag. Read methods use the typed SendReceive overload and treat a null result as failure. The
 * class keeps no state, so calls are independent of each other and of their order.
 */
using System;
using System.Net;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallServiceRequests;
using Brivevan.Cs.Mod.BroadWorks.Zy.Responses.CallServiceResponses;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using static Brivevan.Cs.Mod.Presence.BroadWorksPresence.SimultaneousRinging;

namespace Brivevan.Cs.Mod.BroadWorks.Zy {
  /// <summary>
  /// Every method wraps its whole body in a catch of Exception, so a failure inside the try block
  /// reaches the caller as false or null rather than as an exception.
  /// </summary>
  public static class CallService {
    /// <summary>
    /// Sends the block calling line ID request with Active true. Success means exactly HTTP 200 OK.
    /// Any other status, including other 2xx codes, is logged with the response text and returns
    /// false.
    /// </summary>
    public static bool SetBlockCallingLineID(WebConnectConfig connectConfig, string userID) {
      try {
        BlockCallingLineIDRequest request = new BlockCallingLineIDRequest() {
          Active = true,
          UserID = userID
        };
        // Only the status code of the returned value is read. The response body for the log is
        // taken from request.ResponseString(), called on the request object after the send.
        var returnHttp = request.SendReceive(connectConfig);
        if(returnHttp.StatusCode != HttpStatusCode.OK) {
          BwLog.LogWarningMiddleLevel(String.Format("Error setting block calling line id for user: {0}. Response:{1}.",
            userID,
            request.ResponseString()));
          return false;
        }
        return true;
      } catch(Exception e) {
        BwLog.LogWarningMiddleLevel(String.Format("Error setting block calling line id for user: {0}. Error:{1}.", userID,
          e.Message));
        return false;
      }
    }

    /// <summary>
    /// Sends the same request type as SetBlockCallingLineID with Active false, and uses the same
    /// success and failure rules.
    /// </summary>
    public static bool CancelBlockCallingLineID(WebConnectConfig connectConfig, string userID) {
      try {
        BlockCallingLineIDRequest request = new BlockCallingLineIDRequest() {
          Active = false,
          UserID = userID
        };
        var returnHttp = request.SendReceive(connectConfig);
        if(returnHttp.StatusCode != HttpStatusCode.OK) {
          BwLog.LogWarningMiddleLevel(String.Format("Error canceling block calling line id for user: {0}. Response:{1}.",
            userID,
            request.ResponseString()));
          return false;
        }
        return true;
      } catch(Exception e) {
        BwLog.LogWarningMiddleLevel(String.Format("Error canceling block calling line id for user: {0}. Error:{1}.",
          userID,
          e.Message));
        return false;
      }
    }

    /// <summary>
    /// The override setting has its own request type, BlockCallingLineIDOverrideRequest, sent here
    /// with Active true.
    /// </summary>
    public static bool SetBlockCallingLineIDOverride(WebConnectConfig connectConfig, string userID) {
      try {
        BlockCallingLineIDOverrideRequest request = new BlockCallingLineIDOverrideRequest() {
          Active = true,
          UserID = userID
        };
        var returnHttp = request.SendReceive(connectConfig);
        if(returnHttp.StatusCode != HttpStatusCode.OK) {
          BwLog.LogWarningMiddleLevel(String.Format("Error setting block calling line id override for user: {0}. Response:{1}.",
            userID,
            request.ResponseString()));
          return false;
        }
        return true;
      } catch(Exception e) {
        BwLog.LogWarningMiddleLevel(String.Format("Error setting block calling line id override for user: {0}. Error:{1}.",
          userID,
          e.Message));
        return false;
      }
    }

    /// <summary>
    /// Sends Active false for the override. The log text says "resetting" rather than "canceling",
    /// which matters when searching logs.
    /// </summary>
    public static bool CancelBlockCallingLineIDOverride(WebConnectConfig connectConfig, string userID) {
      try {
        BlockCallingLineIDOverrideRequest request = new BlockCallingLineIDOverrideRequest() {
          Active = false,
          UserID = userID
        };
        var returnHttp = request.SendReceive(connectConfig);
        if(returnHttp.StatusCode != HttpStatusCode.OK) {
          BwLog.LogWarningMiddleLevel(String.Format("Error resetting block calling line id override for user: {0}. Response:{1}.",
            userID,
            request.ResponseString()));
          return false;
        }
        return true;
      } catch(Exception e) {
        BwLog.LogWarningMiddleLevel(String.Format("Error resetting block calling line id override for user: {0}. Error:{1}.",
          userID,
          e.Message));
        return false;
      }
    }

    /// <summary>
    /// Sends Active true together with the remote office number. In both log messages the number is
    /// the first format argument and the user ID the second, the reverse of the other messages in
    /// this class.
    /// </summary>
    public static bool SetRemoteOffice(WebConnectConfig connectConfig, string userID, string remoteOfficeNumber) {
      try {
        RemoteOfficeRequest request = new RemoteOfficeRequest() {
          Active = true,
          UserID = userID,
          RemoteOfficeNumber = remoteOfficeNumber
        };
        var returnHttp = request.SendReceive(connectConfig);
        if(returnHttp.StatusCode != HttpStatusCode.OK) {
          BwLog.LogWarningMiddleLevel(String.Format("Error setting remote office (nr: {0}) for user: {1}. Response:{2}.",
            remoteOfficeNumber, userID,
            request.ResponseString()));
          return false;
        }
        return true;
      } catch(Exception e) {
        BwLog.LogWarningMiddleLevel(String.Format("Error setting remote office (nr: {0}) for user: {1}. Error:{2}.",
          remoteOfficeNumber, userID,
          e.Message));
        return false;
      }
    }

    /// <summary>
    /// Turning remote office off sends Active false and gives the number field a value explicitly
    /// instead of leaving it at its default.
    /// </summary>
    public static bool CancelRemoteOffice(WebConnectConfig connectConfig, string userID) {
      try {
        RemoteOfficeRequest request = new RemoteOfficeRequest() {
          Active = false,
          UserID = userID,
          RemoteOfficeNumber = ""
        };
        var returnHttp = request.SendReceive(connectConfig);
        if(returnHttp.StatusCode != HttpStatusCode.OK) {
          BwLog.LogWarningMiddleLevel(String.Format("Error canceling remote office for user: {0}. Response:{1}.", userID,
            request.ResponseString()));
          return false;
        }
        return true;
      } catch(Exception e) {
        BwLog.LogWarningMiddleLevel(String.Format("Error canceling remote office for user: {0}. Error:{1}.", userID,
          e.Message));
        return false;
      }
    }

    /// <summary>
    /// Sets only the user ID and no Active flag, so this is a one-shot action rather than an on/off
    /// toggle.
    /// </summary>
    public static bool DeleteVoiceMailMessages(WebConnectConfig connectConfig, string userID) {
      try {
        DeleteVoiceMailMessagesRequest request = new DeleteVoiceMailMessagesRequest() {
          UserID = userID
        };
        var returnHttp = request.SendReceive(connectConfig);
        if(returnHttp.StatusCode != HttpStatusCode.OK) {
          BwLog.LogWarningMiddleLevel(String.Format("Error deleting voice mail messages for user: {0}. Response:{1}.",
            userID,
            request.ResponseString()));
          return false;
        }
        return true;
      } catch(Exception e) {
        BwLog.LogWarningMiddleLevel(String.Format("Error deleting voice mail messages for user: {0}. Error:{1}.", userID,
          e.Message));
        return false;
      }
    }

    /// <summary>
    /// Assigns ringIfBusy and the addresses array to the request as given. This method does not
    /// check the array for null or empty before sending.
    /// </summary>
    public static bool SetSimultaneousRinging(WebConnectConfig connectConfig, string userID, bool ringIfBusy, SimultaneousRingingAddress[] addresses) {
      try {
        SimultaneousRingingRequest request = new SimultaneousRingingRequest() {
          Active = true,
          UserID = userID,
          RingIfBusy = ringIfBusy,
          Addresses = addresses
        };
        var returnHttp = request.SendReceive(connectConfig);
        if(returnHttp.StatusCode != HttpStatusCode.OK) {
          BwLog.LogWarningMiddleLevel(String.Format("Error setting simultaneous ringing for user: {0}. Response:{1}.",
            userID,
            request.ResponseString()));
          return false;
        }
        return true;
      } catch(Exception e) {
        BwLog.LogWarningMiddleLevel(String.Format("Error setting simultaneous ringing for user: {0}. Error:{1}.", userID,
          e.Message));
        return false;
      }
    }

    /// <summary>
    /// Shares SimultaneousRingingRequest with the Set method. Here Active and RingIfBusy are false
    /// and Addresses is null, so no addresses travel with the request.
    /// </summary>
    public static bool CancelSimultaneousRinging(WebConnectConfig connectConfig, string userID) {
      try {
        SimultaneousRingingRequest request = new SimultaneousRingingRequest() {
          Active = false,
          UserID = userID,
          RingIfBusy = false,
          Addresses = null
        };
        var returnHttp = request.SendReceive(connectConfig);
        if(returnHttp.StatusCode != HttpStatusCode.OK) {
          BwLog.LogWarningMiddleLevel(String.Format("Error canceling simultaneous ringing for user: {0}. Response:{1}.",
            userID,
            request.ResponseString()));
          return false;
        }
        return true;
      } catch(Exception e) {
        BwLog.LogWarningMiddleLevel(String.Format("Error canceling simultaneous ringing for user: {0}. Error:{1}.", userID,
          e.Message));
        return false;
      }
    }

    /// <summary>
    /// The two nullable limit arguments pass straight into the request. For example, (true, 12)
    /// sets AssociationLimitEnabled to true and AssociationLimitInHours to 12, while (null, null)
    /// leaves both unset. Failure logs include the host ID as well as the user ID.
    /// </summary>
    public static bool SetHotelingGuestAssociation(WebConnectConfig connectConfig, string userID, string hotelingHostUserId, bool? associationLimitEnabled, int? associationLimitInHours) {
      try {
        HotelingGuestRequest request = new HotelingGuestRequest() {
          Active = true,
          UserID = userID,
          HotelingHostUserId = hotelingHostUserId,
          AssociationLimitEnabled = associationLimitEnabled,
          AssociationLimitInHours = associationLimitInHours
        };
        var returnHttp = request.SendReceive(connectConfig);
        if(returnHttp.StatusCode != HttpStatusCode.OK) {
          BwLog.LogWarningMiddleLevel(
            String.Format("Error setting hoteling guest association for user: {0} to hoteling host: {1}. Response:{2}.",
              userID,
              hotelingHostUserId,
              request.ResponseString()));
          return false;
        }
        return true;
      } catch(Exception e) {
        BwLog.LogWarningMiddleLevel(
          String.Format("Error setting hoteling guest association for user: {0} to hoteling host: {1}. Error:{2}.", userID,
            hotelingHostUserId,
            e.Message));
        return false;
      }
    }

    /// <summary>
    /// Sends Active false with only the user ID. The host and limit fields stay at their defaults,
    /// so the caller does not need to know the host.
    /// </summary>
    public static bool RemoveHotelingGuestAssociation(WebConnectConfig connectConfig, string userID) {
      try {
        HotelingGuestRequest request = new HotelingGuestRequest() {
          Active = false,
          UserID = userID
        };
        var returnHttp = request.SendReceive(connectConfig);
        if(returnHttp.StatusCode != HttpStatusCode.OK) {
          BwLog.LogWarningMiddleLevel(
            String.Format("Error removing hoteling guest association for user: {0}. Response:{1}.",
              userID,
              request.ResponseString()));
          return false;
        }
        return true;
      } catch(Exception e) {
        BwLog.LogWarningMiddleLevel(String.Format("Error removing hoteling guest association for user: {0}. Error:{1}.",
          userID,
          e.Message));
        return false;
      }
    }

    /// <summary>
    /// Uses the typed overload and casts its result. A null result is logged and returns null. A
    /// result of another type makes the cast throw InvalidCastException, which the catch also turns
    /// into null. A null return can also come from a successful response whose HotelingHost is
    /// null.
    /// </summary>
    public static HotelingHost GetHotelingHost(WebConnectConfig connectConfig, string userID) {
      try {
        GetHotelingHostRequest request = new GetHotelingHostRequest() {
          UserID = userID
        };
        GetHotelingHostResponse response =
          (GetHotelingHostResponse) request.SendReceive(connectConfig, typeof(GetHotelingHostResponse));
        if(response == null) {
          BwLog.LogWarningMiddleLevel(String.Format("Error collecting hoteling host for user: {0}. Response:{1}", userID, request.ResponseString()));
          return null;
        }
        return response.HotelingHost;
      } catch(Exception e) {
        BwLog.LogWarningMiddleLevel(String.Format("Error collecting hoteling host for user: {0}. Error:{1}", userID, e.Message));
        return null;
      }
    }

    /// <summary>
    /// Sends Active true. The nullable limit arguments behave as they do in
    /// SetHotelingGuestAssociation.
    /// </summary>
    public static bool EnableHotelingHost(WebConnectConfig connectConfig, string userID, bool? associationLimitEnabled, int? associationLimitInHours) {
      try {
        HotelingHostRequest request = new HotelingHostRequest() {
          Active = true,
          UserID = userID,
          AssociationLimitEnabled = associationLimitEnabled,
          AssociationLimitInHours = associationLimitInHours
        };
        var returnHttp = request.SendReceive(connectConfig);
        if(returnHttp.StatusCode != HttpStatusCode.OK) {
          BwLog.LogWarningMiddleLevel(String.Format("Error enabling hoteling host for user: {0}. Response:{1}.",
            userID,
            request.ResponseString()));
          return false;
        }
        return true;
      } catch(Exception e) {
        BwLog.LogWarningMiddleLevel(String.Format("Error enabling hoteling host for user: {0}. Error:{1}.", userID,
          e.Message));
        return false;
      }
    }

    /// <summary>
    /// Sends Active false with only the user ID, leaving the limit fields unset.
    /// </summary>
    public static bool DisableHotelingHost(WebConnectConfig connectConfig, string userID) {
      try {
        HotelingHostRequest request = new HotelingHostRequest() {
          Active = false,
          UserID = userID
        };
        var returnHttp = request.SendReceive(connectConfig);
        if(returnHttp.StatusCode != HttpStatusCode.OK) {
          BwLog.LogWarningMiddleLevel(String.Format("Error disabling hoteling host for user: {0}. Response:{1}.", userID,
            request.ResponseString()));
          return false;
        }
        return true;
      } catch(Exception e) {
        BwLog.LogWarningMiddleLevel(String.Format("Error disabling hoteling host for user: {0}. Error:{1}.", userID,
          e.Message));
        return false;
      }
    }

    /// <summary>
    /// Uses a separate request type that carries only the user ID and no Active flag, so it is a
    /// one-shot action like DeleteVoiceMailMessages.
    /// </summary>
    public static bool RemoveAssociationFromHost(WebConnectConfig connectConfig, string userID) {
      try {
        RemoveAssociationFromHotelingHostRequest request = new RemoveAssociationFromHotelingHostRequest() {
          UserID = userID
        };
        var returnHttp = request.SendReceive(connectConfig);
        if(returnHttp.StatusCode != HttpStatusCode.OK) {
          BwLog.LogWarningMiddleLevel(String.Format("Error removing guest association from hoteling host for user: {0}. Response:{1}.",
            userID,
            request.ResponseString()));
          return false;
        }
        return true;
      } catch(Exception e) {
        BwLog.LogWarningMiddleLevel(String.Format("Error removing guest association from hoteling host for user: {0}. Error:{1}.",
          userID,
          e.Message));
        return false;
      }
    }

    /// <summary>
    /// Unlike GetHotelingHost, the typed result here is RecordingConfig itself rather than a
    /// response wrapper. The returned object therefore has the type SetRecordingConfig accepts. A
    /// failed cast throws and ends in the catch, returning null.
    /// </summary>
    public static RecordingConfig GetRecordingConfig(WebConnectConfig connectConfig, string userId) {
			try {
				GetRecordingConfigRequest request = new GetRecordingConfigRequest() {
					UserID = userId
				};
				RecordingConfig response =
					(RecordingConfig)request.SendReceive(connectConfig, typeof(RecordingConfig));
				if(response == null) {
					BwLog.LogWarningMiddleLevel(String.Format("Error collecting recording config for user: {0}. Response:{1}.",
						userId,
						request.ResponseString()));
					return null;
				}
				return response;
			} catch(Exception e) {
				BwLog.LogWarningMiddleLevel(
					String.Format("Error collecting recording config for user: {0}. Error:{1}.", userId,
						e.Message));
				return null;
      }
		}

    /// <summary>
    /// Sends the whole RecordingConfig object supplied by the caller, unchanged, with the user ID.
    /// </summary>
    public static bool SetRecordingConfig(WebConnectConfig connectConfig, string userId, RecordingConfig recordingConfig) {
      try {
        SetRecordingConfigRequest request = new SetRecordingConfigRequest() {
          UserID = userId,
          RecordingConfig = recordingConfig
        };
        var returnHttp = request.SendReceive(connectConfig);
        if(returnHttp.StatusCode != HttpStatusCode.OK) {
          BwLog.LogWarningMiddleLevel(String.Format("Error setting recording config for user: {0}. Response:{1}.",
            userId,
            request.ResponseString()));
          return false;
        }
        return true;
      } catch(Exception e) {
        BwLog.LogWarningMiddleLevel(String.Format("Error setting recording config for user: {0}. Error:{1}.", userId,
          e.Message));
        return false;
      }
    }

	  /// <summary>
	  /// Follows the same send-and-check-200 pattern with a PersonalAssistant object. Only HTTP 200
	  /// OK counts as success.
	  /// </summary>
	  public static bool SetPersonalAssistant(WebConnectConfig connectConfig, string userId, PersonalAssistant pa) {
		  try {
			  SetPersonalAssistantRequest request = new SetPersonalAssistantRequest() {
				  UserID = userId,
				  PersonalAssistant = pa
			  };
				var returnHttp = request.SendReceive(connectConfig);
				if(returnHttp.StatusCode != HttpStatusCode.OK) {
					BwLog.LogWarningMiddleLevel(String.Format("Error setting personal assistant state for user: {0}. Response:{1}.",
						userId,
						request.ResponseString()));
					return false;
				}
				return true;
			} catch(Exception e) {
				BwLog.LogWarningMiddleLevel(String.Format("Error setting personal assistant state for user: {0}. Error:{1}.", userId,
					e.Message));
				return false;
			}
		}
	}
}
