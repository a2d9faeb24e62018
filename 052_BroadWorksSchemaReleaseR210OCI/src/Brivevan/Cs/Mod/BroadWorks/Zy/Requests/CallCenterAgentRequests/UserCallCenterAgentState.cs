/*
 * Pairs an agent state with a user id. The copying constructor takes AgentState and
 * StateLastModified from an existing agent object.
 */
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallCenterAgentRequests
{
  public class UserCallCenterAgentState : Presence.BroadWorksPresence.CallCenterAgent
  {
    /// <summary>
    /// cca is dereferenced here and must not be null.
    /// </summary>
    public UserCallCenterAgentState(string userID, Presence.BroadWorksPresence.CallCenterAgent cca)
      : base(cca.AgentState, cca.StateLastModified)
    {
      UserID = userID;
    }

    public UserCallCenterAgentState() { }
    public string UserID { get; set; }
  }
}
