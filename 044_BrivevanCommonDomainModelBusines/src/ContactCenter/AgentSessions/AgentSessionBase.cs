namespace Brivevan.Common.Domain.Model.Business.ContactCenter.AgentSessions
{
  using System;
  using System.Runtime.Serialization;
  using System.ComponentModel;

  /// <summary>
  /// Agent state as is known about the agent
  /// </summary>
  [DataContract]
  public class AgentSessionBase
  {
    /// <summary>
    /// This is the agent session id (not the same as the configured absolute id) that will be assigned when an agent becomes active
    /// </summary>
    [DataMember(IsRequired = true)]
    public int Id { get; set; }

    /// <summary>
    /// This is the DN of the user that the session is against. Agents are agents, and not people per se.
    /// </summary>
    [DataMember(IsRequired = true)]
    public string UserDn { get; set; }

    /// <summary>
    /// The ID of the agent that the session is against
    /// </summary>
    [DataMember]
    [DefaultValue(null)]
    public Guid? UserId { get; set; }
  }
}
