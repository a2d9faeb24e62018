/*
 * States a Channel can report through its required State member; Unknown, the first member, is the
 * default value.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Channels
{
  using System.Runtime.Serialization;

  [DataContract]
  public enum ChannelState
  {
    [EnumMember]
    Unknown,

    [EnumMember]
    Establishing,

    [EnumMember]
    Queued,
    
    [EnumMember]
    Transferring,

    [EnumMember]
    Alerting,

    [EnumMember]
    Announcing,

    [EnumMember]
    Accepted,

    [EnumMember]
    Handling,

    [EnumMember]
    Held,
    
    [EnumMember]
    Parked,

    [EnumMember]
    Camped,

    [EnumMember]
    Handled,

    [EnumMember]
    Offering,

    [EnumMember]
    Removed
  }
}
