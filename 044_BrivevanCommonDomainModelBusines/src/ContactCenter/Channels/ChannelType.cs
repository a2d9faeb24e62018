/*
 * Media kind stored in the required Channel.Type; Unknown is the default, and the other names
 * mirror the Channel subclasses.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Channels
{
  using System.Runtime.Serialization;

  [DataContract]
  public enum ChannelType
  {
    [EnumMember]
    Unknown,

    [EnumMember]
    Audio,

    [EnumMember]
    Dialout,

    [EnumMember]
    Chat,
    
    [EnumMember]
    Mail,

    [EnumMember]
    Social
  }
}
