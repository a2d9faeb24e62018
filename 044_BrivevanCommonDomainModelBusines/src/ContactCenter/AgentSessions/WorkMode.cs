namespace Brivevan.Common.Domain.Model.Business.ContactCenter.AgentSessions
{
  using System.Runtime.Serialization;

  /// <see cref="DistributionMode">distribution mode</see>
  [DataContract]
  public enum WorkMode
  {
    /// <summary>
    /// Default value - this should always be considered as a bug
    /// </summary>
    [EnumMember]
    Unknown,

    /// <summary>
    /// Active work mode means that the agent will receive new channels based on distribution mode and
    /// his/her availability. This is the default mode
    /// </summary>
    [EnumMember]
    Active,

    /// <summary>
    /// This is a work mode that renders the agent completely unavailable for channel distribution. It is typically used
    /// by supervisors that react on queue events
    /// </summary>
    [EnumMember]
    Inactive,

    /// <summary>
    /// Numeric values follow declaration order, so new members belong after Stealth to keep the
    /// existing values.
    /// </summary>
    [EnumMember]
    Standby,

    /// <summary>
    /// This is work mode for agents that participate in silent monitoring scenarios (spy channels). Default unary implementation is
    /// </summary>
    [EnumMember]
    Stealth
  }
}
