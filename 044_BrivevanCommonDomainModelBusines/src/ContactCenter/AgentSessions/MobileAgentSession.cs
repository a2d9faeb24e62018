/*
 * Memberless AgentSession subtype, serialized as its own data contract type.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.AgentSessions
{
  using System.Runtime.Serialization;

  [DataContract]
  public class MobileAgentSession : AgentSession
  {

  }
}
