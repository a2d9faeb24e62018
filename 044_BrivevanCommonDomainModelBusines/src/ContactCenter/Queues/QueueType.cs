/*
 * Media kind a queue serves; Unknown is the default value of the enum.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Queues
{
  using System.Runtime.Serialization;

  [DataContract]
  public enum QueueType
  {
    [EnumMember]
    Unknown,

    [EnumMember]
    Audio,

    [EnumMember]
    Chat,

    [EnumMember]
    Mail,

    [EnumMember]
    SocialMedia
  }
}
