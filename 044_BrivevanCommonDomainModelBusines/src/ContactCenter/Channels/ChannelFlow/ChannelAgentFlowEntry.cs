/*
 * Flow entry recording one agent's handling of a channel, with a required agent and start time and
 * an optional stop time.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Channels.ChannelFlow
{
  using System;
  using System.ComponentModel;
  using System.Runtime.Serialization;
  using Brivevan.Common.Domain.Model.Business.Organization.Persons;

  [DataContract]
  public class ChannelAgentFlowEntry : IChannelFlowEntry
  {
    /// <summary>
    /// Always returns Agent and has no DataMember, so it is not serialized.
    /// </summary>
    public ChannelFlowEntryType ChannelFlowEntryType => ChannelFlowEntryType.Agent;

    [DataMember(IsRequired = true)]
    public User Agent { get; set; }

    [DataMember(IsRequired = true)]
    public DateTime StartedHandlingTimeUtc { get; set; }

    [DataMember]
    [DefaultValue(null)]
    public DateTime? StoppedHandlingTimeUtc { get; set; }
  }
}
