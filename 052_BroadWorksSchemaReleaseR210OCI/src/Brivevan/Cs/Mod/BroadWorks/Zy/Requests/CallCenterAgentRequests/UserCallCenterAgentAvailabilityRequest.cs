/*
 * A request for a call center agent's availability. Its path is valid only when both the
 * availability data and a user id are set.
 */
using System;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallCenterAgentRequests
{
  public class UserCallCenterAgentAvailabilityRequest : ZyBWRequest
  {
    /// <summary>
    /// Throws instead of returning a path when CallcenterAgentAvailability is null or UserID is
    /// null or empty.
    /// </summary>
    public override string BaseUrl
    {
      get
      {
        if (CallcenterAgentAvailability != null && !String.IsNullOrEmpty(UserID))
        {
          return "/CallCenterAgentAvailability";
        }
        throw new Exception("BaseUrl of CallCenterAgentAvailabilityRequest is incorrect, User id is invalid");
      }
    }

    public UserCallCenterAgentAvailabilityRequest()
      : base(ZyBWRequestType.CallCenterAgentAvailability) { }

    public string UserID { get; set; }
    public CallCenterAgentAvailabilityData CallcenterAgentAvailability { get; set; }
  }
}
