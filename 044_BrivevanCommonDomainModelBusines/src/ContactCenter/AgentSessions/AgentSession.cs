namespace Brivevan.Common.Domain.Model.Business.ContactCenter.AgentSessions
{
  using System.Runtime.Serialization;
  using Brivevan.Common.Domain.Model.Business.ContactCenter.Channels;
  using Brivevan.Common.Domain.Model.Business.ContactCenter;
  using Brivevan.Common.Domain.Model.Business.Endpoints;
  using System.Collections.Generic;
  using System.ComponentModel;

  /// <summary>
  /// Members default to Unknown or null when they are not sent, so check them before use.
  /// </summary>
  [DataContract]
  public class AgentSession : AgentSessionBase
  {
    /// <summary>
    /// This is the name of the agent 
    /// </summary>
    [DataMember(IsRequired = true)]
    public string Name { get; set; }

    /// <summary>
    /// The state of the agent
    /// </summary>
    [DataMember]
    [DefaultValue(AgentState.Unknown)]
    public AgentState AgentState { get; set; }

    /// <summary>
    /// The work mode of the agent
    /// </summary>
    [DataMember]
    [DefaultValue(WorkMode.Unknown)]
    public WorkMode WorkMode { get; set; }

    /// <summary>
    /// Work mode reason
    /// </summary>
    [DataMember]
    [DefaultValue(null)]
    public string WorkModeReason { get; set; }

    /// <summary>
    /// The channel distribution mode the agent has set
    /// </summary>
    [DataMember]
    [DefaultValue(DistributionMode.Unknown)]
    public DistributionMode DistributionMode { get; set; }

    /// <summary>
    /// Unknown is the default when the client does not report its type.
    /// </summary>
    [DataMember]
    [DefaultValue(ClientType.Unknown)]
    public ClientType ClientType { get; set; }

    /// <summary>
    /// Agent timeouts, today implemented as enumeration with timestamps, but not for use in
    /// the context of this object, but
    /// </summary>
    [DataMember]
    [DefaultValue(null)]
    public AgentTimeout Timeouts { get; set; }

    /// <summary>
    /// Stays null when no endpoints are sent, so check it before you enumerate it.
    /// </summary>
    [DataMember]
    [DefaultValue(null)]
    public List<Endpoint> AgentEndpoints { get; set; }
    
    /// <summary>
    /// A list of the agent private channels. A private channel can be one of two:
    /// 1) it has no queue attached - then it should be regarded as a personal queue
    /// 2) it has a queue attached and is instead a 'personal channel', which means that the agent will only
    /// 
    /// </summary>
    [DataMember]
    [DefaultValue(null)]
    public List<ChannelBase> PrivateChannels { get; set; }
  }
}
