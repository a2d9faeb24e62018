/*
 * Purpose of a dialout, stored in DialoutChannel.DialoutType; Unknown is the default value.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Channels
{
  using System.Runtime.Serialization;

  [DataContract]
  public enum DialoutType
  {
    [EnumMember]
    Unknown,

    [EnumMember]
    CallbackRequest,

    [EnumMember]
    Secretary,

    [EnumMember]
    Campaign
  }
}
