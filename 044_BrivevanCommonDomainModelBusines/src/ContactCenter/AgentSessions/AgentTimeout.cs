/*
 * Memberless class; AgentSession.Timeouts holds a value of this type.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.AgentSessions
{
  public class AgentTimeout
  {

  }
}
