/*
 * Audio platforms known to the endpoints model; Unknown is the default value and None is a
 * separate member, so an unset value differs from an explicit none.
 */
namespace Brivevan.Common.Domain.Model.Business.Endpoints
{
  using System.Runtime.Serialization;

  [DataContract]
  public enum AudioPlatforms
  {
    [EnumMember]
    Unknown,

    [EnumMember]
    BroadTouch,

    [EnumMember]
    BroadWorks,

    [EnumMember]
    InternalBroadWorks,

    [EnumMember]
    InternalBrivevanMediaServer,

    [EnumMember]
    Cisco,

    [EnumMember]
    Skype,

    [EnumMember]
    Mobile,

    [EnumMember]
    SIP,

    [EnumMember]
    None,

    [EnumMember]
    Avaya
  }
}
