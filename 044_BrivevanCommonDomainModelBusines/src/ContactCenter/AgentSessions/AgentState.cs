namespace Brivevan.Common.Domain.Model.Business.ContactCenter.AgentSessions
{
  using System.Runtime.Serialization;

  /// <summary>
  /// Current agent state, this is to be regarded as a high level overview of an agents known states. It is important to note that an
  /// agent is never considered serving any channels if it is not in this state, but for 
  /// </summary>
  [DataContract]
  public enum AgentState
  {
    /// <summary>
    /// Default value - this should alwyas be considered as a fault in data
    /// </summary>
    [EnumMember]
    Unknown,

    /// <summary>
    /// The agent is currently logged in (into voice, chat or social in some sense) but unable to serve any type of channel. This does not mean that
    /// the agent is busy, only that he/she is not ready to serve any new channels
    /// </summary>
    [EnumMember]
    Idle,

    /// <summary>
    /// The default mode where the agent is not known to be logged into any provider. For example, a following scenario
    /// could be a valid reason to be unavailable: Logging in - Having signed in on CanvasVoice but not being logged into SfB.
    /// In both cases, it is not possible to estimate the availability of the agent and he will therefore be in the unavailable state
    /// </summary>
    [EnumMember]
    Unavailable,

    /// <summary>
    /// The agent is in wrap up mode and is finishing current outbound/gui activities. For example, the agent could be writing a mail
    /// </summary>
    [EnumMember]
    WrapUp,

    /// <summary>
    /// An agent can be both active on chat and still idle (or busy), thus an idle
    /// agent who has been active on an chat channel while serving a mail channel can now have ended at state
    /// 'OutgoingMail | ChatActive'. The SIP-endpoint will still mean idle
    /// </summary>
    [EnumMember]
    ChatActive,

    /// <summary>
    /// Busy represents that the agent is in a conversation or otherwise locked from interruptions.
    /// </summary>
    [EnumMember]
    Busy,

    /// <summary>
    /// Msgq.Presence: Offline
    /// </summary>
    [EnumMember]
    Offline
  }
}
