/*
 * Direction of a channel: incoming or outgoing, with Unknown as the default value.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Channels
{
  using System.Runtime.Serialization;

  [DataContract]
  public enum ChannelDirection
  {
    [EnumMember]
    Unknown,

    [EnumMember]
    Incoming,

    [EnumMember]
    Outgoing,
  }
}
