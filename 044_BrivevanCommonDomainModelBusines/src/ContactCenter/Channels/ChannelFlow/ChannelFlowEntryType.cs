/*
 * Kinds of channel flow entries; Agent and Queue match the two entry classes.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Channels.ChannelFlow
{
  using System.Runtime.Serialization;

  [DataContract]
  public enum ChannelFlowEntryType
  {
    [EnumMember]
    Unknown,

    [EnumMember]
    Agent,

    [EnumMember]
    Queue
  }
}
