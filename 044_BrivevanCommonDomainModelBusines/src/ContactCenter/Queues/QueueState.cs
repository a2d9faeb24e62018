/*
 * Queue availability: open, closed or standby activated, with Unknown as the default value.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Queues
{
  using System.Runtime.Serialization;

  [DataContract]
  public enum QueueState
  {
    [EnumMember]
    Unknown,

    [EnumMember]
    Open,

    [EnumMember]
    Closed,

    [EnumMember]
    StandbyActivated
  }
}
