namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Channels
{
  using System;
  using System.ComponentModel;
  using System.Runtime.Serialization;
  using System.Collections.Generic;
  using Brivevan.Common.Domain.Model.Business.Endpoints;
  using Brivevan.Common.Domain.Model.Business.ContactCenter.Queues;
  using Brivevan.Common.Domain.Model.Business.ContactCenter.Channels.ChannelFlow;

  /// <summary>
  /// A channel is a connection between an agent and a remote endpoint, for example a  person the agent is communicating with on the phone.
  /// Normal scenario, this channel is in charge of transporting chat session data, audio(or video) streams, telephony-events etc. Basically 
  /// something that will carry most of the value for both the agent and remote entities.
  /// </summary>
  [DataContract]
  public class Channel : ChannelBase
  {
    /// <summary>
    /// Type, Direction and State are required members, so deserialization fails if any of them is
    /// absent.
    /// </summary>
    [DataMember(IsRequired = true)]
    public ChannelType Type { get; set; }

    [DataMember]
    [DefaultValue(null)]
    public Endpoint RemoteEndpoint { get; set; }

    [DataMember(IsRequired = true)]
    public ChannelDirection Direction { get; set; }

    /// <summary>
    /// The value -1 means no agent handles the channel. IsBeingHandled is derived from it, so keep
    /// the two in step.
    /// </summary>
    [DataMember]
    [DefaultValue(-1)]
    public int HandlingAgentId { get; set; } = -1;

    [OnDeserializing]
    private void SetHandlingAgentIdDefault(StreamingContext context)
    {
      HandlingAgentId = -1;
    }

    /// <summary>
    /// Computed on each read, so it is true for any id other than -1, including 0.
    /// </summary>
    [DataMember]
    public bool IsBeingHandled { get => HandlingAgentId != -1; set { } }

    /// <summary>
    /// This property will always be set to the current queue of the channel. A channel can never be part of two queues at the
    /// same time. When a queue is 'leaving', it will state that it is part of the queue 'Unknown' for a short period of time.
    /// </summary>
    [DataMember]
    [DefaultValue(null)]
    public QueueBase CurrentQueue { get; set; }

    /// <summary>
    /// The flow (usually only applicable for mail channels). Other channels will always be null.
    /// </summary>
    [DataMember]
    [DefaultValue(null)]
    public List<IChannelFlowEntry> Flow { get; set; }

    /// <summary>
    /// Indicates that the channel is currently in the personal queue of the handling agent
    /// </summary>
    [DataMember]
    [DefaultValue(false)]
    public bool InPersonalQueue { get; set; }

    [DataMember(IsRequired = true)]
    public ChannelState State { get; set; }

    /// <summary>
    /// Null means no offering timeout is given.
    /// </summary>
    [DataMember]
    [DefaultValue(null)]
    public TimeSpan? OfferingTimeout { get; set; }

    /// <summary>
    /// Notes, PreviousSessions and LookupData stay null when they are not sent. Check them for null
    /// before you enumerate or read them.
    /// </summary>
    [DataMember]
    [DefaultValue(null)]
    public List<ChannelNote> Notes { get; set; }

    [DataMember]
    [DefaultValue(null)]
    public List<PreviousSession> PreviousSessions { get; set; }

    [DataMember]
    [DefaultValue(null)]
    public ChannelLookupData LookupData { get; set; }
  }
}
