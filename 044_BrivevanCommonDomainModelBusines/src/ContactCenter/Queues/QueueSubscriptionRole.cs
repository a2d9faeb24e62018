/*
 * Role an agent holds in a queue, stored in QueueAgentSession.QueueRole; Unknown is the default
 * value.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Queues
{
  using System.Runtime.Serialization;

  [DataContract]
  public enum QueueSubscriptionRole
  {
    [EnumMember]
    Unknown,
    [EnumMember]
    Primary,
    [EnumMember]
    Secondary,
    [EnumMember]
    Standby
  }
}
