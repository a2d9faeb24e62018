/*
 * Chat type held in ChatChannel.ChatType; Unknown is the default value.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter
{
  using System.Runtime.Serialization;

  [DataContract]
  public enum ChatType
  {
    [EnumMember]
    Unknown,

    [EnumMember]
    Xmpp,

    [EnumMember]
    SfB,

    [EnumMember]
    CustomChat
  }
}
