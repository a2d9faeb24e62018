namespace Brivevan.Common.Domain.Model.Business.ContactCenter.AgentSessions
{
  using System.Runtime.Serialization;

  /// <summary>
  /// Unknown is the default. Members are serialized by name, so renaming one changes the wire form.
  /// </summary>
  [DataContract]
  public enum DistributionMode
  {
    /// <summary>
    /// Default value - this should always be considered as an error (or not having loaded 
    /// the AgentSession in the first place)
    /// </summary>
    [EnumMember]
    Unknown,

    /// <summary>
    /// Automatic means that the agent is receiving new channels as soon as he becomes idle and he/she has no
    /// current handling or remote mutable channels. 
    /// </summary>
    [EnumMember]
    Automatic,

    /// <summary>
    /// Manual means that the agent will not receive any new channels unless he or she
    /// States that a specific queue is to be returned
    /// </summary>
    [EnumMember]
    Manual,

    /// <summary>
    /// If the agent state is Unavailable, then he/she will not receive any channels. A Manual AgentSessionDistributionModeType will
    /// not receive any new channels unless specifically told to Iterate over the queue. Automatic will receive a channel as soon
    /// as the agent state becomes idle. WorkMode will control when and if the agent will receive any channel at all.
    /// 
    /// Work mode is a binary mode that indicates agent interaction. Normally this setting is untouched and is applicalble for ContactCenter
    /// agents, but it can for certain very controlled cases be used to alter the way a contact center works when a queue is flooded.
    /// The main rule is to use work mode when the agents that serve the queue should act differently. This is different from distribution mode
    /// because such situations are completely controlled. Distribution mode is interaction between agent and queue. Work mode is a more hard
    /// controlled instrument. It is still the agent who controls the mode, but normally an agent would not set work mode to inactive.
    /// It is not impossible that relevant scenarios arise, for example emergency responders who enter a state within seconds that makes it impossible
    /// for them to withdraw from an operation, for example a transplant.
    /// 
    /// FollowMe is an entirely different story. When an agent is applicable for receiving new channels and the distribution mode becomes active, he/she
    /// will either automatically start to receive a channel or will have the ability to retrieve a new channel if the agent is in manual mode.
    /// Follow me is different only in the sense that it is a purely static behaviour. Quick summary:
    /// - Automatic means that an agent receives new channels.
    /// - Manual means that an agent receives new channels.
    /// - FollowMe means that the agent goes back into channel distribution mode and receives only new activity AFTER going into followme mode.
    /// 
    /// Put more bluntly, the agent will receive only channels that were made available after he has entered followme mode.
    /// 
    /// The connected search agent will for example need followme mode. We should not interreact with the search flow, in that case we must implement
    /// a new search mode for the web application that allows for searches in the search flow. The search agent would in that case be a normal agent with Automatic everything. This brings the decoupling apart and enables new
    /// possibilities. Google for example
    /// </summary>
    [EnumMember]
    FollowMe,

  }
}
