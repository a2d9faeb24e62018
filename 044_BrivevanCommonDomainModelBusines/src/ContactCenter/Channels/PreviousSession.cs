/*
 * Earlier session listed in Channel.PreviousSessions: its channel id and flow entries are
 * required, while its notes are optional.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Channels
{
  using System.ComponentModel;
  using System.Collections.Generic;
  using System.Runtime.Serialization;
  using Brivevan.Common.Domain.Model.Business.ContactCenter.Channels.ChannelFlow;

  [DataContract]
  public class PreviousSession
  {
    [DataMember(IsRequired = true)]
    public string ChannelId { get; set; }

    [DataMember(IsRequired = true)]
    public List<IChannelFlowEntry> ChannelFlow { get; set; }

    [DataMember]
    [DefaultValue(null)]
    public List<ChannelNote> Notes { get; set; }
  }
}
