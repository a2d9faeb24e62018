using System.ComponentModel;
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Business.ContactCenter.AgentSessions;

namespace Brivevan.Common.Domain.Model.Business.Presence.Agent
{
    /// <summary>
    ///     Presence information of an agent.
    /// </summary>
    [DataContract]
    public class AgentPresence : PresenceBase
    {
        /// <summary>
        ///     Reason code describing the current agent presence.
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public string ReasonCode { get; set; }

        /// <summary>
        ///     The state of the agent.
        /// </summary>
        [DataMember]
        [DefaultValue(AgentState.Unknown)]
        public AgentState AgentState { get; set; }

        /// <summary>
        ///     The work mode of a user. Used for reasons of transparance of the current working mode of the user.
        ///     <para>
        ///         Sometime this isn't enough. Therefor the ReasonCode can be use for some more details.
        ///     </para>
        /// </summary>
        [DataMember]
        [DefaultValue(WorkMode.Unknown)]
        public WorkMode WorkMode { get; set; }
    }
}
