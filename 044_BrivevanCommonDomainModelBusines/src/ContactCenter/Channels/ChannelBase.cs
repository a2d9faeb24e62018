/*
 * Data shared by every Channel subtype: a required id and UTC initiation time, plus an optional
 * last custom queue time.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Channels
{
  using System;
  using System.Runtime.Serialization;
  using System.ComponentModel;

  [DataContract]
  public class ChannelBase
  {
    [DataMember(IsRequired = true)]
    public string Id { get; set; }

    [DataMember(IsRequired = true)]
    public DateTime InitiationTimeUtc { get; set; }

    [DataMember]
    [DefaultValue(null)]
    public DateTime? LastCustomQueueTimeUtc { get; set; }
  }
}
