/*
 * A request that carries a UserCallCenterAgentState and is sent to /CallCenterAgentState.
 */
using System;

namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallCenterAgentRequests
{
  public class UserCallCenterAgentStateRequest : ZyBWRequest
  {
    /// <summary>
    /// Throws unless the state is set and its UserID is non-empty. The parameterless constructor
    /// leaves the state null, so it must be assigned before this property is read.
    /// </summary>
    public override string BaseUrl
    {
      get 
      {
        if (UserCallCenterAgentState != null && !string.IsNullOrEmpty(UserCallCenterAgentState.UserID))
        {
          return "/CallCenterAgentState";
        }
        throw new Exception("BaseUrl of UserCallCenterAgentRequest is incorrect, User id is invalid");
      }
    }

    public UserCallCenterAgentStateRequest()
      : base(ZyBWRequestType.CallCenterAgentState) {}

    public UserCallCenterAgentStateRequest(UserCallCenterAgentState uccas)
      : base(ZyBWRequestType.CallCenterAgentState)
    {
      this.UserCallCenterAgentState = uccas;
    }
    public UserCallCenterAgentState UserCallCenterAgentState { get; set; }
  }
}
