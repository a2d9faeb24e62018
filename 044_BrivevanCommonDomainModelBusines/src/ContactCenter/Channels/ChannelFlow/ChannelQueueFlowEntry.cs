/*
 * Flow entry recording a channel's stay in one queue: the queue, why and when it was enqueued, and
 * when it was dequeued.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Channels.ChannelFlow
{
  using System;
  using System.ComponentModel;
  using System.Runtime.Serialization;
  using Brivevan.Common.Domain.Model.Business.ContactCenter.Queues;

  [DataContract]
  public class ChannelQueueFlowEntry : IChannelFlowEntry
  {
    /// <summary>
    /// The getter always returns Queue and the setter discards its input, so the value is written
    /// on serialization but has no effect when read back.
    /// </summary>
    [DataMember(IsRequired = true)]
    public ChannelFlowEntryType ChannelFlowEntryType { get => ChannelFlowEntryType.Queue; set { } }

    [DataMember(IsRequired = true)]
    public Queue Queue { get; set; }

    [DataMember]
    [DefaultValue(null)]
    public object EnqueuedReasonMetadata { get; set; }

    [DataMember]
    [DefaultValue(ChannelEnqueueReason.Unknown)]
    public ChannelEnqueueReason EnqueuedReason { get; set; }

    [DataMember(IsRequired = true)]
    public DateTime EnqueueTimeUtc { get; set; }

    [DataMember]
    [DefaultValue(null)]
    public DateTime? DequeueTimeUtc { get; set; }
  }
}
