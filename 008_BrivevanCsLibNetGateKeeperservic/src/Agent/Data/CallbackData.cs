/*
 * Holds callback payloads: ScopeSubcriptions flags which scopes a subscription covers, QueuesAdded
 * carries newly seen queues with their agents, and QueuesUpdated collects the changes for one
 * queue id. QueuesUpdated keeps separate added, updated and removed lists for agents and channels.
 * Each matching flag is computed from whether its list has any entry, so a consumer should read
 * the flags after the lists have been filled. Its nullable Subscribed and StandbyActive stay null
 * until assigned, which gives unset as a third state beside true and false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;


namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{   
    public class ScopeSubcriptions
    {
        public Boolean QueueScope { get; set; } = false;
        public Boolean AgentScope { get; set; } = false;
    }

    public class QueuesAdded
    {        
        public List<QueueData> Queues { get; set; } = new List<QueueData>();
        public List<QueueAgentData> Agents { get; set; } = new List<QueueAgentData>();
    }

    public class QueuesUpdated
    {        
        public String QueueId { get; set; }
        public bool? Subscribed
        {
            get
            {
                return _subscribed;
            }
            set
            {
                _subscribed = value;
            }
        } 
       
        private bool? _subscribed = null;
        
        /// <summary>
        /// Recomputed on each read, so it turns true as soon as an agent is put into AddedAgents;
        /// assigning null to the list makes this read throw instead.
        /// </summary>
        public bool AgentsAdded => AddedAgents.Any();
        public List<QueueAgentData> AddedAgents { get; set; } = new List<QueueAgentData>();
        
        public bool AgentsUpdated  => UpdatedAgents.Any();
        public List<QueueAgentData> UpdatedAgents { get; set; } = new List<QueueAgentData>();
        
        public bool AgentsRemoved => RemovedAgents.Any();
        public List<QueueAgentData> RemovedAgents { get; set; } = new List<QueueAgentData>();
        
        public bool? StandbyActive
        {
            get
            {
                return _standbyActive;
            }
            set
            {
                _standbyActive = value;
            }
        }
        
        private bool? _standbyActive = null;
        
        
        public bool ChannelsAdded => AddedChannel.Any();
        public List<QueueChannelData> AddedChannel { get; set; } = new List<QueueChannelData>();
        
        public bool ChannelsUpdated  => UpdatedChannels.Any();
        public List<QueueChannelData> UpdatedChannels { get; set; } = new List<QueueChannelData>();
        
        public bool ChannelRemoved => RemovedChannels.Any();
        public List<QueueChannelData> RemovedChannels { get; set; } = new List<QueueChannelData>();

        /// <summary>
        /// The queue id is the only constructor input; every change list starts empty, so every
        /// change flag starts false.
        /// </summary>
        public QueuesUpdated(string queueId)
        {
            QueueId = queueId;
        }
    }    
    
}
