namespace Brivevan.Common.Domain.Model.Business.ContactCenter.AgentSessions
{
  using System.ComponentModel;
  using System.Runtime.Serialization;
  using Brivevan.Common.Domain.Model.Business.ContactCenter.Channels;
  using Brivevan.Common.Domain.Model.Business.ContactCenter.Queues;

  /// <summary>
  /// An agent session within one queue. QueueRole defaults to Unknown when it is not sent.
  /// </summary>
  [DataContract]
  public class QueueAgentSession : AgentSession
  {
    /// <summary>
    /// The role that the agent has within the queue
    /// </summary>
    [DataMember]
    [DefaultValue(QueueSubscriptionRole.Unknown)]
    public QueueSubscriptionRole QueueRole { get; set; }
  }
}
