using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Business.Endpoints;
using Brivevan.Common.Domain.Model.Business.ContactCenter.AgentSessions;
using Brivevan.Common.Domain.Model.Business.ContactCenter.Channels;

namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Queues
{
    /// <summary>
    ///     A queue combines all information which are relevant for a contact center queue which contain all important
    ///     Endpoints for the interaction, the queue config, the agents and optional chat or sms channels.
    /// </summary>
    [DataContract]
    public class Queue : QueueBase
    {
        /// <summary>
        ///     Every queue must implement a queuletype which defines the behavior of the queue..
        /// </summary>
        [DataMember(IsRequired = true)]
        public QueueType Type { get; set; }

        /// <summary>
        ///     Deprecated. Subscribe is no longer necessary.
        /// </summary>
        [DataMember]
        [DefaultValue(false)]
        [Obsolete("This property is obsolete, is present due to legacy reasons. Will be remove in future releases")]
        public bool IsSubscribed { get; set; }

        /// <summary>
        ///     Optional. The endpoint of the queue.
        /// </summary>
        [DataMember]
        [DefaultValue(false)]
        public Endpoint Endpoint { get; set; }

        /// <summary>
        ///     The state if the queue which can be open or closed.
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public QueueState? State { get; set; }
   
        /// <summary>
        ///     Optional. Provides queue configuration.
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public QueueConfiguration Configuration { get; set; }

        /// <summary>
        ///     Optional. <see langword="true" /> means that even non-members of this queue can subscribe to the given queue.
        /// </summary>
        [DataMember]
        [DefaultValue(false)]
        public bool IsPublic { get; set; }

        /// <summary>
        ///     Provides information about the queue's opening hours.
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public QueueOpeningHours OpeningHours { get; set; }

        /// <summary>
        ///     The optional queue <see cref="TimeSpan"/> sla parameter which may be used for reporting purposes and SLA level
        ///     indication in a client UI.
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public TimeSpan? ServiceGoal { get; set; }
        
        /// <summary>
        ///     Acw time which indicates the amount of time after a call an agent should be making call
        ///     related notes such as a follow up action before being automatically set to ready to accept new
        ///     calls
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public TimeSpan? WrapupTime { get; set; }

        /// <summary>
        ///     The capacity of the queue.
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public int? ChannelCapacity { get; set; }
        
        /// <summary>
        ///     The language of the queue.
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public CultureInfo Language { get; set; }

        /// <summary>
        ///     The list of logged in agents of this queue.
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public List<QueueAgentSession> Agents { get; set; }

        /// <summary>
        ///     The optional list of sms and chat channels for this queue
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public List<ChannelBase> Channels { get; set; }
    }
}
