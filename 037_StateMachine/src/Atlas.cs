using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;
using StateMachine.ReasonCodes;
using StateMachine.StateMachineEvents;

namespace StateMachine
{
    /// <summary>
    /// Keeps the in-memory agent, queue and channel state, keyed several ways at once. Every write
    /// path raises the matching change delegate without a null check, so all five delegates must be
    /// set before any mutating call.
    /// </summary>
    class Atlas
    {
        #region Instance fields

        #region Internal maps

        // Queue and agent maps
        private readonly ConcurrentDictionary<int, QueueAgentData> QueueAgentsMap;
        /// <summary>
        /// Maps agent id to queue id to subscription type. It holds the per-queue subscription
        /// type, which a single shared QueueAgentData cannot.
        /// </summary>
        private readonly ConcurrentDictionary<int, ConcurrentDictionary<string, SubscriptionType>> QueueAgentSubscriptionMap;
        /// <summary>
        /// Maps a queue id to the ZyTags of its channels. It is used to keep each queue's Channels
        /// list free of duplicates.
        /// </summary>
        private readonly ConcurrentDictionary<string, HashSet<string>> QueueChannelMap;
        private readonly ConcurrentDictionary<string, QueueData> QueueIdMap;
        private readonly ConcurrentDictionary<string, AgentData> AgentDnMap;
        /// <summary>
        /// Holds the same AgentData objects as AgentDnMap, keyed by id instead of Dn. Both maps are
        /// written together.
        /// </summary>
        private readonly ConcurrentDictionary<int, AgentData> AgentIdMap;
        private readonly ConcurrentDictionary<string, SpyAgentData> SpyAgentDnMap;
        /// <summary>
        /// Mirrors SpyAgentDnMap, keyed by agent id.
        /// </summary>
        private readonly ConcurrentDictionary<int, SpyAgentData> SpyAgentIdMap;

        // Channel maps
        private readonly ConcurrentDictionary<string, ChannelData> ChannelMap;
        private readonly ConcurrentDictionary<string, ChannelInformation> ChannelInfomationMap;
        private readonly ConcurrentDictionary<string, List<ChannelHistory>> ChannelHistoryMap;
        /// <summary>
        /// Only the Standby and Inactive keys are ever written.
        /// </summary>
        private readonly ConcurrentDictionary<ReasonCodeType, List<string>> AgentReasonCodes;
        private readonly ConcurrentDictionary<string, ReasonCodeData> QueueReasonCodes;
        private CallbackData CallbackData;

        #endregion

        #region Events
        public ChannelsChangedDelegate OnChannelsChanged;
        public AgentsChangedDelegate OnAgentsChanged;
        public QueuesChangedDelegate OnQueuesChanged;
        public SpyAgentsChangedDelegate OnSpyAgentsChanged;
        public CallbackOfferingDelegate OnCallbackOffering;
        #endregion

        #region Locals

        private IReasonCodeLang ReasonCodeLang { get; set; }

        #endregion
        #endregion

        /// <summary>
        /// langconf supplies the NoReason text used for the reason-code entries that get inserted.
        /// All maps start empty.
        /// </summary>
        public Atlas(IReasonCodeLang langconf)
        {
            ReasonCodeLang = langconf;
            QueueAgentsMap = new ConcurrentDictionary<int, QueueAgentData>();
            QueueAgentSubscriptionMap = new ConcurrentDictionary<int, ConcurrentDictionary<string, SubscriptionType>>();
            QueueChannelMap = new ConcurrentDictionary<string, HashSet<string>>();
            QueueIdMap = new ConcurrentDictionary<string, QueueData>();
            AgentDnMap = new ConcurrentDictionary<string, AgentData>();
            AgentIdMap = new ConcurrentDictionary<int, AgentData>();
            SpyAgentDnMap = new ConcurrentDictionary<string, SpyAgentData>();
            SpyAgentIdMap = new ConcurrentDictionary<int, SpyAgentData>();
            ChannelMap = new ConcurrentDictionary<string, ChannelData>();
            ChannelInfomationMap = new ConcurrentDictionary<string, ChannelInformation>();
            ChannelHistoryMap = new ConcurrentDictionary<string, List<ChannelHistory>>();
            AgentReasonCodes = new ConcurrentDictionary<ReasonCodeType, List<string>>();
            QueueReasonCodes = new ConcurrentDictionary<string, ReasonCodeData>();
        }

        /// <summary>
        /// Each Clear call notifies its own listeners. Reason codes and callback data raise no
        /// events, and the channel information and history maps are not cleared here.
        /// </summary>
        public void ClearAll()
        {
            ClearQueueMaps();
            ClearAgentMaps();
            ClearSpyAgents();
            ClearChannelMaps();
            ClearReasonCodeMaps();
        }

        #region Agent maps
        /// <summary>
        /// Method for rebuilding all the Agent maps
        /// </summary>
        /// <param name="agents"> List of type <see cref="AgentData"/> containing agent information to be added </param>
        public void RebuildAgents(List<AgentData> agents)
        {
            // The clear raises a Removed event for the old agents before AddAgents raises Added,
            // so listeners always get the two events in that order.
            ClearAgentMaps();
            AddAgents(agents);
        }

        /// <summary>
        /// Method for adding one or multiple AgentData obejcts to the Agent maps
        /// </summary>
        /// <param name="agents"> List of type <see cref="AgentData"/> containing agent information to be added </param>
        public void AddAgents(List<AgentData> agents)
        {
            var tempAgents = new List<AgentData>();
            foreach (var agent in agents)
            {
                // TryAdd keeps an existing entry, yet every input agent, including ones that were
                // not added, is passed on to listeners as Added.
                AgentDnMap.TryAdd(agent.Dn, agent);
                AgentIdMap.TryAdd(agent.AgentId, agent);

                tempAgents.Add(agent);
            }

            // Notify listeners
            this.OnAgentsChanged(AgentEventType.Added, agents);
        }

        /// <summary>
        /// Method for updating one or multiple AgentData obejcts in the Agent maps
        /// </summary>
        /// <param name="agents"> List of type <see cref="AgentData"/> containing agent information to be updated </param>
        public void UpdateAgents(List<AgentData> agents)
        {
            var tempAgents = new List<AgentData>();
            var originalAgents = new List<AgentData>();

            foreach (var agent in agents)
            {
                // Both maps are overwritten. If an agent's Dn changes, the entry under the old Dn
                // is not removed, so AgentDnMap can hold a stale entry for that agent.
                AgentDnMap.AddOrUpdate(agent.Dn, agent, (k, v) => agent);
                AgentIdMap.AddOrUpdate(agent.AgentId, agent, (k, v) => agent);

                tempAgents.Add(agent);
            }
            
            // Notify listeners
            this.OnAgentsChanged(AgentEventType.Updated, agents);
        }

        /// <summary>
        /// Method for removing one or multiple AgentData obejcts from the Agent maps
        /// </summary>
        /// <param name="agentIds"> List of type int containing agent id to be removed </param>
        public void RemoveAgents(List<int> agentIds)
        {
            var tempAgents = new List<AgentData>();
            foreach (var id in agentIds)
            {
                // The entry is looked up by id and then removed by its Dn. If an id is not known,
                // it is skipped and does not appear in the removal notification.
                if (AgentIdMap.TryRemove(id, out AgentData agent))
                {
                    tempAgents.Add(agent);
                    AgentDnMap.TryRemove(agent.Dn, out agent);
                    
                }
            }
            // Notify listeners
            this.OnAgentsChanged(AgentEventType.Removed, tempAgents);
        }

        /// <summary>
        /// Method for clearing all the Agent maps
        /// </summary>
        public void ClearAgentMaps()
        {
            // Snapshots the agents before clearing so that the Removed event can still carry them.
            var oldAgents = GetAllAgents();
            AgentDnMap.Clear();
            AgentIdMap.Clear();
            // Notify listeners
            this.OnAgentsChanged(AgentEventType.Removed, oldAgents);
        }

        #endregion

        #region Spy Agent maps

        /// <summary>
        /// Method for adding one or multiple SpyAgents obejcts from the SpyAgent maps
        /// </summary>
        /// <param name="agents"> List of type <see cref="SpyAgentData"/> containing agent information to be added</param>
        public void AddSpyAgents(List<SpyAgentData> agents)
        {
            foreach (var agent in agents)
            {
                SpyAgentDnMap.TryAdd(agent.Dn, agent);
                SpyAgentIdMap.TryAdd(agent.AgentId, agent);
            }

            // Notify listeners
            this.OnSpyAgentsChanged(SpyAgentEventType.Added, agents);
        }

        /// <summary>
        /// Method for updating one or multiple Agents obejcts in the SpyAgent maps
        /// </summary>
        /// <param name="agents"> List of type <see cref="SpyAgentData"/> containing agent information to be updated</param>
        public void UpdateSpyAgentMaps(List<SpyAgentData> agents)
        {
            var tempAgents = new List<SpyAgentData>();
            var originalAgents = new List<SpyAgentData>();

            foreach (var agent in agents)
            {
                SpyAgentDnMap.AddOrUpdate(agent.Dn, agent, (k, v) => agent);
                SpyAgentIdMap.AddOrUpdate(agent.AgentId, agent, (k, v) => agent);

                tempAgents.Add(agent);
            }

            // Notify listeners
            this.OnSpyAgentsChanged(SpyAgentEventType.Updated, agents);
        }

        /// <summary>
        /// Method for removing one or multiple SpyAgents obejcts from the SpyAgent maps
        /// </summary>
        /// <param name="removedAgents"> List of type int containing agent id to be removed </param>
        public void RemoveSpyAgents(List<int> removedAgents)
        {
            var tempAgents = new List<SpyAgentData>();
            foreach (var id in removedAgents)
            {
                if (SpyAgentIdMap.TryRemove(id, out SpyAgentData agent))
                {
                    tempAgents.Add(agent);
                    SpyAgentDnMap.TryRemove(agent.Dn, out agent);
                }
            }
            // Notify listeners
            this.OnSpyAgentsChanged(SpyAgentEventType.Removed, tempAgents);

        }
        /// <summary>
        /// Method for clearing all the SpyAgent maps
        /// </summary>
        public void ClearSpyAgents()
        {
            // Listeners are told before the maps are emptied here, while ClearAgentMaps and
            // ClearChannelMaps clear first and notify afterwards; in both cases the removed list
            // is snapshotted before clearing.
            var oldAgents = SpyAgentDnMap.Values.ToList();
            // Notify listeners
            this.OnSpyAgentsChanged(SpyAgentEventType.Removed, oldAgents);
            // Clear
            SpyAgentIdMap.Clear();
            SpyAgentDnMap.Clear();
        }

        #endregion

        #region Queue maps

        /// <summary>
        /// Method for rebuilding all the Queue maps
        /// </summary>
        /// <param name="queueAdded"> Object of type <see cref="QueuesAdded"/> containing queue information to be added </param>
        public void RebuildQueues(QueuesAdded queueAdded)
        {
            // ClearQueueMaps notifies with the old queues before AddQueues fills the maps again.
            ClearQueueMaps();
            AddQueues(queueAdded.Queues, queueAdded.Agents);
        }
        /// <summary>
        /// Method for adding one or multiple QueueData obejcts to the Queue maps
        /// </summary>
        /// <param name="queues"> List of type <see cref="QueueData"/> containing queue information to be added </param>
        public void AddQueues(List<QueueData> queues, List<QueueAgentData> queueAgents)
        {
            foreach (var queue in queues)
            {
                QueueIdMap.TryAdd(queue.Id, queue);
                foreach (var subscription in queue.Subscriptions)
                {
                    // Only subscriptions whose agent is in queueAgents get recorded. A
                    // subscription whose agent is missing stays on the queue but never reaches
                    // QueueAgentsMap or QueueAgentSubscriptionMap.
                    var queueAgent = queueAgents.FirstOrDefault(x => x.AgentId == subscription.AgentId);
                    if (queueAgent != null)
                    {
                        // This assignment is shared with every queue that subscribes the same
                        // agent object, so QueueAgentsMap ends up holding the subscription type of
                        // the last queue processed. The per-queue type is kept in
                        // QueueAgentSubscriptionMap.
                        queueAgent.QueueSubscription = subscription.SubscriptionType;
                        // Update or add queue agent
                        QueueAgentsMap.AddOrUpdate(queueAgent.AgentId, queueAgent, (k,v) => queueAgent);

                        // QueueAgentSubscriptionMap
                        if (!QueueAgentSubscriptionMap.TryGetValue(queueAgent.AgentId, out ConcurrentDictionary<string, SubscriptionType> agentSubs))
                        {
                            agentSubs = new ConcurrentDictionary<string, SubscriptionType>();
                            QueueAgentSubscriptionMap.AddOrUpdate(queueAgent.AgentId, agentSubs, (k, v) => agentSubs);
                        }
                        agentSubs.AddOrUpdate(queue.Id, queueAgent.QueueSubscription, (k, v) => queueAgent.QueueSubscription);
                    }
                }

                // The ZyTag set is only ever added to here. A channel that was dropped from a
                // queue's input stays in the set until UpdateQueues removes it or the maps are
                // cleared.
                if (!QueueChannelMap.TryGetValue(queue.Id, out HashSet<string> zytags))
                {
                    zytags = new HashSet<string>();
                    QueueChannelMap.AddOrUpdate(queue.Id, zytags, (k, v) => zytags);
                }

                foreach (var channel in queue.Channels)
                {
                    zytags.Add(channel.ZyTag);
                }

            }
            // Notify listeners
            this.OnQueuesChanged(QueueEventType.Added, queues);
        }

        /// <summary>
        /// Method for updating one or multiple QueueData obejcts in the Queue maps
        /// </summary>
        /// <param name="updatedQueues"> List of type <see cref="QueuesUpdated"/> containing queue information to be updated </param>
        public void UpdateQueues(List<QueuesUpdated> updatedQueues)
        {
            var tempQueues = new List<QueueData>();

            foreach (var updatedQ in updatedQueues)
            {
                if (QueueIdMap.TryGetValue(updatedQ.QueueId, out QueueData queue))
                {
                    // The stored value can be null, and a null entry is skipped without being
                    // reported to listeners.
                    if (queue == null) continue;
                    if (updatedQ.Subscribed.HasValue)
                        queue.Subscribed = updatedQ.Subscribed.Value;
                    if (updatedQ.StandbyActive.HasValue)
                        queue.StandbyActive = updatedQ.StandbyActive.Value;

                    // The queue is added to the notification list before its agents and channels
                    // are applied. Listeners get the same object, so they see the finished state
                    // by the time they are notified.
                    tempQueues.Add(queue);
                    if (updatedQ.AgentsAdded)
                    {
                        foreach (var agent in updatedQ.AddedAgents)
                        {
                            QueueAgentsMap.AddOrUpdate(agent.AgentId, agent, (k, v) => agent);

                            // QueueAgentSubscriptionMap
                            if (!QueueAgentSubscriptionMap.TryGetValue(agent.AgentId, out ConcurrentDictionary<string, SubscriptionType> agentSubs))
                            {
                                agentSubs = new ConcurrentDictionary<string, SubscriptionType>();
                                QueueAgentSubscriptionMap.AddOrUpdate(agent.AgentId, agentSubs, (k, v) => agentSubs);
                            }
                            agentSubs.AddOrUpdate(updatedQ.QueueId, agent.QueueSubscription, (k, v) => agent.QueueSubscription);

                            var subscription = queue.Subscriptions.FirstOrDefault(x => x.AgentId == agent.AgentId);
                            if (subscription == null)
                            {
                                queue.Subscriptions.Add(new Subscription
                                {
                                    AgentId = agent.AgentId,
                                    SubscriptionType = agent.QueueSubscription
                                });
                            }
                            else
                            {
                                subscription.SubscriptionType = agent.QueueSubscription;
                            }
                        }
                    }

                    if (updatedQ.AgentsUpdated)
                    {
                        foreach (var agent in updatedQ.UpdatedAgents)
                        {
                            QueueAgentsMap.AddOrUpdate(agent.AgentId, agent, (k, v) => agent);

                            // QueueAgentSubscriptionMap
                            if (!QueueAgentSubscriptionMap.TryGetValue(agent.AgentId, out ConcurrentDictionary<string, SubscriptionType> agentSubs))
                            {
                                agentSubs = new ConcurrentDictionary<string, SubscriptionType>();
                                QueueAgentSubscriptionMap.AddOrUpdate(agent.AgentId, agentSubs, (k, v) => agentSubs);
                            }
                            agentSubs.AddOrUpdate(updatedQ.QueueId, agent.QueueSubscription, (k, v) => agent.QueueSubscription);

                            var subscription = queue.Subscriptions.FirstOrDefault(x => x.AgentId == agent.AgentId);
                            if (subscription == null)
                            {
                                queue.Subscriptions.Add(new Subscription
                                {
                                    AgentId = agent.AgentId,
                                    SubscriptionType = agent.QueueSubscription
                                });
                            }
                            else
                            {
                                subscription.SubscriptionType = agent.QueueSubscription;
                            }
                        }
                    }

                    if (updatedQ.AgentsRemoved)
                    {
                        foreach (var agent in updatedQ.RemovedAgents)
                        {
                            if (QueueAgentSubscriptionMap.TryGetValue(agent.AgentId, out ConcurrentDictionary<string, SubscriptionType> agentSubs))
                            {
                                if (agentSubs.TryRemove(updatedQ.QueueId, out SubscriptionType subscriptionType))
                                {
                                    var subscription = queue.Subscriptions.FirstOrDefault(x => x.AgentId == agent.AgentId);
                                    if (subscription != null)
                                    {
                                        queue.Subscriptions.Remove(subscription);
                                    }
                                }
                                // Once the agent has no queue subscription left, the agent-level
                                // entry is removed too. The now empty inner map stays in
                                // QueueAgentSubscriptionMap.
                                if (!agentSubs.Any())
                                {
                                    QueueAgentsMap.TryRemove(agent.AgentId, out QueueAgentData qg);
                                }
                            }
                        }
                    }

                    if (updatedQ.ChannelsAdded)
                    {
                        if (!QueueChannelMap.TryGetValue(queue.Id, out HashSet<string> zytags ))
                        {
                            zytags = new HashSet<string>();
                            QueueChannelMap.AddOrUpdate(queue.Id, zytags, (k, v) => zytags);
                        }

                        foreach (var channel in updatedQ.AddedChannel)
                        {
                             // The HashSet guards against duplicates, so a ZyTag that is already
                             // known is not appended to queue.Channels again.
                             if (zytags.Add(channel.ZyTag))
                             {
                                queue.Channels.Add(channel);
                             }
                        }
                    }

                    if (updatedQ.ChannelsUpdated)
                    {
                        if (!QueueChannelMap.TryGetValue(queue.Id, out HashSet<string> zytags))
                        {
                            zytags = new HashSet<string>();
                            QueueChannelMap.AddOrUpdate(queue.Id, zytags, (k, v) => zytags);
                        }

                        foreach (var channel in updatedQ.UpdatedChannels)
                        {
                            // Updated channels are treated like additions: a known ZyTag leaves
                            // the existing channel object in queue.Channels unchanged.
                            if (zytags.Add(channel.ZyTag))
                            {
                                queue.Channels.Add(channel);
                            }
                        }
                    }
                    if (updatedQ.ChannelRemoved)
                    {
                        if (QueueChannelMap.TryGetValue(queue.Id, out HashSet<string> zytags))
                        {
                            foreach (var channel in updatedQ.RemovedChannels)
                            {
                                // The entry in queue.Channels is removed only when the ZyTag was
                                // really in the set, which keeps the set and the list in step.
                                if (zytags.Remove(channel.ZyTag))
                                {
                                    var qc = queue.Channels.FirstOrDefault(x => x.ZyTag == channel.ZyTag);
                                    if (qc != null)
                                    {
                                        queue.Channels.Remove(qc);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        
            // Notify listeners
            this.OnQueuesChanged(QueueEventType.Updated, tempQueues);
        }

        /// <summary>
        /// Method for removing one or multiple QueueData obejcts from the Queue maps
        /// </summary>
        /// <param name="queues"> List of type string containing queue id to be removed </param>
        public void RemoveQueues(List<string> queues)
        {
            var tempQueues = new List<QueueData>();

            foreach (var queueId in queues)
            {
                // Only QueueIdMap is touched. Subscriptions, queue agents and the channel set for
                // the removed queue stay until ClearQueueMaps runs.
                if (QueueIdMap.TryRemove(queueId, out QueueData queue))
                {
                    tempQueues.Add(queue);
                }
            }

            // Notify listeners
            this.OnQueuesChanged(QueueEventType.Removed, tempQueues);
        }

        /// <summary>
        /// Method for clearing all the Queue maps
        /// </summary>
        public void ClearQueueMaps()
        {
            // Notify listeners
            var oldQueues = GetAllQueues();
            // Listeners hear about the removal while the queue maps still hold their data, so a
            // handler that looks up queues at this point still finds them.
            this.OnQueuesChanged(QueueEventType.Removed, oldQueues);

            // Clear
            QueueAgentsMap.Clear();
            QueueAgentSubscriptionMap.Clear();
            QueueChannelMap.Clear();
            QueueIdMap.Clear();
        }

        #endregion

        #region Channel maps

        /// <summary>
        /// Method for adding one or multiple ChannelData obejcts to the Channel maps
        /// </summary>
        /// <param name="addedChannels"> List of type <see cref="ChannelData"/> containing channel information to be added </param>
        public void AddChannels(List<ChannelData> addedChannels)
        {
            var tempChannels = new List<ChannelData>();
            foreach (var channel in addedChannels)
            {
                // Controlling channels the agent does not own are dropped before they reach the
                // map or the listeners; the same filter in UpdateChannels keeps such a channel out
                // even when it arrives as an update.
                if (channel.InState(Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.ChannelState.Controlling) && !channel.IsOwner)
                    continue;
                tempChannels.Add(channel);
                ChannelMap.AddOrUpdate(channel.ZyTag, channel, (k, v) => channel);
            }

            // Notify listeners
            this.OnChannelsChanged(ChannelEventType.Added, tempChannels);
        }

        /// <summary>
        /// Method for updating one or multiple ChannelData obejcts in the Channel maps
        /// </summary>
        /// <param name="currentChannels"> List of type <see cref="ChannelData"/> containing channel information to be updated </param>
        public void UpdateChannels(List<ChannelData> currentChannels)
        {
            var tempChannels = new List<ChannelData>();
            foreach (var channel in currentChannels)
            {
                if (channel.InState(Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.ChannelState.Controlling) && !channel.IsOwner)
                    continue;
                tempChannels.Add(channel);
                ChannelMap.AddOrUpdate(channel.ZyTag, channel, (k, v) => channel);
            }

            // Notify listeners
            this.OnChannelsChanged(ChannelEventType.Updated, tempChannels);
        }

        /// <summary>
        /// Method for setting one or multiple ChannelData channels to handled state in the Channel maps
        /// </summary>
        /// <param name="handledChannels"> List of type string containing the zytags of the channels to be updated </param>
        public void SetChannelsAsHandled(List<string> handledChannels)
        {
            var tempChannels = new List<ChannelData>();
            foreach (var zytag in handledChannels)
            {
                if(GetChannelFromZyTag(zytag, out ChannelData channel))
                {
                    // The state is changed on the stored object itself, so anyone holding this
                    // ChannelData sees Handled without any map write. ZyTags that are not found
                    // are skipped.
                    channel.State = ChannelState.Handled;
                    tempChannels.Add(channel);
                }
            }

            // Notify listeners
            this.OnChannelsChanged(ChannelEventType.Updated, tempChannels);
        }

        /// <summary>
        /// Method for removing one or multiple ChannelData obejcts from the Channel maps
        /// </summary>
        /// <param name="removedChannels"> List of type <see cref="ChannelData"/> containing channel information to be removed </param>
        public void RemoveChannels(List<ChannelData> removedChannels)
        {
            var tempChannels = new List<ChannelData>();
            foreach (var channel in removedChannels)
            {
                // Channels are matched by ZyTag only. Any other fields on the passed-in object are
                // ignored apart from the two copied below.
                if (ChannelMap.TryRemove(channel.ZyTag, out ChannelData newChannel))
                {
                    // Updating state ourselfes since we really don't want to keep this channel
                    // Detroyed is normally what we get in this scenario
                    newChannel.State = ChannelState.Destroyed;
                    // The removed entry gets the caller's historical state and wait time copied
                    // onto it, so listeners see the final values from the removal event rather
                    // than the last stored ones.
                    newChannel.HistoricalState = channel.HistoricalState;
                    newChannel.WaitTime = channel.WaitTime;
                    tempChannels.Add(newChannel);
                }
            }

            // Notify listeners
            this.OnChannelsChanged(ChannelEventType.Removed, tempChannels);
        }

        /// <summary>
        /// Method for clearing all the Channel maps
        /// </summary>
        public void ClearChannelMaps()
        {
            // Snapshot taken before clearing, ordered by CallTime.
            var oldChannels = GetAllChannels();
            ChannelMap.Clear();

            // Notify listeners
            this.OnChannelsChanged(ChannelEventType.Removed, oldChannels);
        }

        #endregion
 
        #region Channel Information maps
        /// <summary>
        /// Method for adding Channel Information to the Channel Information maps or updating existing on
        /// </summary>
        /// <param name="zytag"> string representing ZyTag </param>
        /// <param name="channelInfo"> Object of type <see cref="ChannelInformation"/> containing channel information to be added </param>
        public void UpdateChannelInformation(string zytag, ChannelInformation channelInfo)
        {
            // The whole ChannelInformation for the ZyTag is replaced, with no merge with the old
            // value.
            ChannelInfomationMap.AddOrUpdate(zytag, channelInfo, (k, v) => channelInfo);
        }

        /// <summary>
        /// Method for removing channel information from the Channel Information maps
        /// </summary>
        /// <param name="removedChannels"> List of type <see cref="ChannelData"/> containing channel information to be removed </param>
        public void RemoveChannelInformation(List<ChannelData> removedChannels)
        {
            foreach (var channel in removedChannels)
            {
                ChannelInfomationMap.TryRemove(channel.ZyTag, out ChannelInformation channelInfo);
            }
        }

        #endregion

        #region Channel History maps

        /// <summary>
        /// Method for adding Channel history to the Channel history maps or updating existing on
        /// </summary>
        /// <param name="zytag"> string representing ZyTag </param>
        /// <param name="channelHistory"> List of type <see cref="ChannelHistory"/> containing channel history to be added </param>
        public void UpdateChannelHistory(string zytag, List<ChannelHistory> channelHistory)
        {
            // Replaces the history list for the ZyTag. The stored list is the caller's instance,
            // not a copy.
            ChannelHistoryMap.AddOrUpdate(zytag, channelHistory, (k, v) => channelHistory);
        }

        public void RemoveChannelHistory(List<ChannelData> removedChannels)
        {
            foreach (var channel in removedChannels)
            {
                ChannelHistoryMap.TryRemove(channel.ZyTag, out List<ChannelHistory> channelHistory);
            }
        }

        #endregion

        #region Shortlogged maps
        /// <summary>
        /// Method for updating the CallbackData information
        /// </summary>
        /// <param name="callbackData"> Object of type <see cref="CallbackData"/> containing callback information to be updated </param>
        public void UpdateCallback(CallbackData callbackData)
        {
            // Each update replaces the whole callback record, and listeners are called even when
            // the value is null.
            CallbackData = callbackData;
            // Raises the event without a null check, so a listener must be attached before the
            // first update.
            this.OnCallbackOffering(callbackData);
        }
        #endregion

        #region Reason codes maps

        /// <summary>
        /// Method for building all reason code maps, and removing current
        /// </summary>
        /// <param name="allReasonCodeData"> Object of type <see cref="AllReasonCodeData"/> containing reason code information to be added </param>
        public void BuildReasonCodeMaps(AllReasonCodeData allReasonCodeData)
        {
            // Remove previous reason codes
            AgentReasonCodes.Clear();
            QueueReasonCodes.Clear();


            // TryAdd is enough here because both maps were cleared just above. A queue name that
            // appears twice in the input keeps its first entry, because TryAdd does not overwrite.
            AgentReasonCodes.TryAdd(ReasonCodeType.Standby, allReasonCodeData.StandbyReasonCodes);
            AgentReasonCodes.TryAdd(ReasonCodeType.Inactive, allReasonCodeData.LogoutReasonCodes);

            foreach (var queueReasonCodeData in allReasonCodeData.QueueReasonCodes)
            {
                // A queue that neither forces a reason code nor allows several gets a "no reason"
                // entry inserted at position 0, so it is listed first. The inserted item changes
                // the caller's ReasonCodeData lists in place, so passing the same object in twice
                // adds the entry twice.
                if (!queueReasonCodeData.ReasonCodesForced && !queueReasonCodeData.MultipleReasonCodes)
                {
                    var noReason = new ReasonCode(ReasonCodeLang.NoReason);
                    if (queueReasonCodeData.HasCategories)
                    {
                        var noReasonCategory = new Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.ReasonCodes
                        {
                            Category = ReasonCodeLang.NoReason,
                            Reasons = new List<ReasonCode>
                            {
                                noReason
                            }
                        };
                        queueReasonCodeData.QueueReasonCodesCategories.Insert(0, noReasonCategory);
                    }
                    else
                    {
                        queueReasonCodeData.QueueReasonCodes.Insert(0, noReason);
                    }
                }
                QueueReasonCodes.TryAdd(queueReasonCodeData.QueueName, queueReasonCodeData);
            }
        }

        /// <summary>
        /// Method for updating the queue reason code map
        /// </summary>
        /// <param name="allReasonCodeData"> Object of type <see cref="AllReasonCodeData"/> containing reason code information to be updated/added </param>
        public void UpdateQueueReasonCodesMap(AllReasonCodeData allReasonCodeData)
        {
            foreach (var queueReasonCode in allReasonCodeData.QueueReasonCodes)
            {
                // Same "no reason" insertion as in BuildReasonCodeMaps, and it also changes the
                // incoming lists in place; after that the queue's entry is replaced outright
                // instead of being merged.
                if (!queueReasonCode.ReasonCodesForced && !queueReasonCode.MultipleReasonCodes)
                {
                    var noReason = new ReasonCode(ReasonCodeLang.NoReason);
                    if (queueReasonCode.HasCategories)
                    {
                        var noReasonCategory = new Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.ReasonCodes
                        {
                            Category = ReasonCodeLang.NoReason,
                            Reasons = new List<ReasonCode>
                            {
                                noReason
                            }
                        };
                        queueReasonCode.QueueReasonCodesCategories.Insert(0, noReasonCategory);
                    }
                    else
                    {
                        queueReasonCode.QueueReasonCodes.Insert(0, noReason);
                    }
                }
                // Update or add
                QueueReasonCodes.AddOrUpdate(queueReasonCode.QueueName, queueReasonCode, (k, v) => queueReasonCode);
            }
        }

        /// <summary>
        /// Method for updating/Adding the state reason codes
        /// </summary>
        /// <param name="inactive"> List of type string containing inactive reason codes to be added </param>
        /// <param name="standby"> List of type string containing standby reason codes to be added </param>
        public void UpdateStateReasonCodes(List<string> inactive, List<string> standby)
        {
            // Each list replaces the previous one outright; a null argument is stored as null.
            AgentReasonCodes.AddOrUpdate(ReasonCodeType.Inactive, inactive, (k, v) => inactive);
            AgentReasonCodes.AddOrUpdate(ReasonCodeType.Standby, standby, (k, v) => standby);
        }

        /// <summary>
        /// Method for removing queue reason codes for a specified queue
        /// </summary>
        /// <param name="queueName"> string reperesenting queue name </param>
        public void InvalidateReasonCodes(string queueName)
        {
            // A missing queue name is ignored.
            QueueReasonCodes.TryRemove(queueName, out _);
        }
        #endregion

        #region Clear methods

        /// <summary>
        /// Method for clearing all reason code maps
        /// </summary>
        public void ClearReasonCodeMaps()
        {
            AgentReasonCodes.Clear();
            QueueReasonCodes.Clear();

        }
        #endregion

        #region Get Methods

        /// <summary>
        /// Method for obtaining all QueueData objects currently available
        /// </summary>
        /// <returns>
        /// If object is found, a list of type <see cref="QueueData"/> containing queue information
        /// </returns>
        public List<QueueData> GetAllQueues()
        {
            return QueueIdMap.Values.ToList();
        }

        /// <summary>
        /// Method for obtaining QueueData object from id
        /// </summary>
        /// <param name="queueId"> String representing queue id </param>
        /// <returns>
        /// If object is found, an object of type <see cref="QueueData"/> containing queue information
        /// </returns>
        public QueueData GetQueueFromId(string queueId)
        {
            if (QueueIdMap.TryGetValue(queueId, out QueueData queue))
            {
                return queue;
            }
            return null;
        }

        /// <summary>
        /// Method for checking and obtaining QueueData object from id
        /// </summary>
        /// <param name="queueId"> String representing queue id </param>
        /// <param name="queue"> queue of type <see cref="QueueData"/> containing queue information, returned as out </param>
        /// <returns>
        /// If object is found, returns true and out queue <see cref="QueueData"/> containing queue information
        /// If object is not found, returns false and null
        /// </returns>
        public bool GetQueueById(string queueId, out QueueData queue)
        {
            if (QueueIdMap.TryGetValue(queueId, out queue))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Method for obtaining queue subscription from queue id
        /// </summary>
        /// <param name="queueId"> String representing queue id </param>
        /// <returns>
        /// If object is found, a list of type <see cref="Subscription"/> containing queue subscription
        /// </returns>
        public List<Subscription> GetQueueSubscriptions(string queueId)
        {
            if (QueueIdMap.TryGetValue(queueId, out QueueData queue))
            {
                return queue.Subscriptions.ToList();
            }
            return null;
            
        }

        /// <summary>
        /// Method for obtaining queue subscription from queue id
        /// </summary>
        /// <param name="queueId"> String representing queue id </param>
        /// <param name="queueSubscriptions"> queueSubscriptions of type list <see cref="Subscription"/>, returned as out </param>
        /// <returns>
        /// If object is found, returns true and out queueSubscriptions list of type <see cref="Subscription"/> containing queue subscription 
        /// If object is not found, returns false and null
        /// </returns>
        public bool GetQueueSubscriptions(string queueId, out List<Subscription> queueSubscriptions)
        {
            if (QueueIdMap.TryGetValue(queueId, out QueueData queue))
            {
                queueSubscriptions = queue.Subscriptions.ToList();
                return true;
            }
            queueSubscriptions = null;
            return false;
        }

        /// <summary>
        /// Method for obtaining queue subscription count from queue id
        /// </summary>
        /// <param name="queueId"> String representing queue id </param>
        /// <returns>
        /// If object is found, returns a count of type int
        /// If object is not found, returns 0
        /// </returns>
        public int GetQueueSubscriptionsCount(string queueId)
        {
            if (QueueIdMap.TryGetValue(queueId, out QueueData queue))
            {
                // Skip(0) enumerates instead of reading a Count property. For a
                // ConcurrentDictionary that goes through a snapshot enumeration and avoids taking
                // all the locks.
                return queue.Subscriptions.Skip(0).Count();
            }
            return 0;
        }

        /// <summary>
        /// Method for obtaining all queue subscription
        /// </summary>
        /// <returns>
        /// a list of type <see cref="Subscription"/> containing queue subscription
        /// </returns>
        public List<Subscription> GetAllQueueSubscriptions()
        {
            var subscriptions = new List<Subscription>();
            // The returned list holds the live Subscription objects, so changing one changes the
            // queue's own data.
            foreach (var queue in QueueIdMap)
            {
                subscriptions.AddRange(queue.Value.Subscriptions);
            }
            return subscriptions;
        }

        /// <summary>
        /// Method for obtaining queues count
        /// </summary>
        /// <returns>
        /// Returns a count of type int
        /// </returns>
        public int GetQueuesCount()
        {
            // Same enumeration-based count as above: it reads a live view and does not take the
            // dictionary's locks.
            return QueueIdMap.Skip(0).Count();
        }

        /// <summary>
        /// Method for obtaining QueueAgentData object from agent id
        /// </summary>
        /// <param name="id"> integer representing agent id </param>
        /// <returns>
        /// If object is found, an object of type <see cref="QueueAgentData"/> containing queueagent information
        /// </returns>
        public QueueAgentData GetQueueAgentByAgentId(int id)
        {
            if (QueueAgentsMap.TryGetValue(id, out var queueAgent))
            {
                return queueAgent;
            }
            return null;
        }

        /// <summary>
        /// Method for checking and obtaining QueueAgentData object from agent id
        /// </summary>
        /// <param name="id"> integer representing agent id </param>
        /// <param name="queueAgent"> object of type <see cref="QueueAgentData"/> containing queueagent information, returned as out</param>
        /// <returns>
        /// If object is found, returns true and out queueAgent of type <see cref="QueueAgentData"/> containing queueagent information
        /// If object is not found, returns false and null
        /// </returns>
        public bool GetQueueAgentByAgentId(int id, out QueueAgentData queueAgent)
        {
            if (QueueAgentsMap.TryGetValue(id, out queueAgent))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Method for obtaining an agent subscription type from queue from agent id
        /// </summary>
        /// <param name="agentId"> integer representing agent id </param>
        /// <param name="queueId"> string representing queue id </param>
        /// <returns>
        /// If object is found, an object of type enum <see cref="SubscriptionType"/> 
        /// </returns>
        public SubscriptionType GetQueueSubscription(int agentId, string queueId)
        {
            if (QueueAgentSubscriptionMap.TryGetValue(agentId, out ConcurrentDictionary<string, SubscriptionType> queueSubs))
            {
                if (queueSubs.TryGetValue(queueId, out SubscriptionType subscriptionType))
                {
                    return subscriptionType;
                }
            }
            // An unknown agent or queue reads as NotSubscribed, and this cannot be told apart from
            // a stored NotSubscribed.
            return SubscriptionType.NotSubscribed;
        }

        /// <summary>
        /// Method for obtaining an agent subscription type as out from queue from agent id
        /// </summary>
        /// <param name="agentId"> integer representing agent id </param>
        /// <param name="queueId"> string representing queue id </param>
        /// <param name="subscriptionType"> object of type enum <see cref="SubscriptionType"/>, returned as out </param>
        /// <returns>
        /// If object is found, returns true and out queueSubscription of type <see cref="SubscriptionType"/> 
        /// If object is not found, returns false and null
        /// </returns>
        public bool GetQueueSubscription(int agentId, string queueId, out SubscriptionType subscriptionType)
        {
            // The out value defaults to NotSubscribed, so callers get a defined enum even when the
            // method returns false.
            subscriptionType = SubscriptionType.NotSubscribed;
            if (QueueAgentSubscriptionMap.TryGetValue(agentId, out ConcurrentDictionary<string, SubscriptionType> queueSubs))
            {
                if(queueSubs.TryGetValue(queueId, out SubscriptionType type))
                {
                    subscriptionType = type;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Method for obtaining queue agents from queue id
        /// </summary>
        /// <param name="id"> string representing agent id </param>
        /// <returns>
        /// If object is found, a list of type  <see cref="QueueAgentData"/> containing queue agent information
        /// </returns>
        public List<QueueAgentData> GetQueueAgentsFromQueueId(string id)
        {
            var agents = new List<QueueAgentData>();
            // Subscriptions with no matching entry in QueueAgentsMap are left out without notice,
            // so the result can be shorter than the subscription count.
            if (GetQueueSubscriptions(id, out List<Subscription> queueSubscriptions))
            {
                foreach (var subs in queueSubscriptions)
                {
                    if (GetQueueAgentByAgentId(subs.AgentId, out var agent))
                    {
                        agents.Add(agent);
                    }
                }
            }
            return agents;
        }

        /// <summary>
        /// Method for checking and obtaining a queue agents from queue id
        /// </summary>
        /// <param name="id"> string representing agent id </param>
        /// <param name="queueAgents"> list of type<see cref="QueueAgentData"/> containing queue agent information, returned as out </param>
        /// <returns>
        /// If object is found, returns true and out queueAgents of type list <see cref="QueueAgentData"/> containing queue agent information 
        /// If object is not found, returns false and null
        /// </returns>
        public bool GetQueueAgentsFromQueueId(string id, out List<QueueAgentData> queueAgents)
        {
            // Returns false both when the queue is unknown and when none of its subscribers has
            // queue-agent data. The out list is never null.
            var found = false;
            queueAgents = new List<QueueAgentData>();
            if (GetQueueSubscriptions(id, out List<Subscription> queueSubscriptions))
            {
                foreach (var subs in queueSubscriptions)
                {
                    if (GetQueueAgentByAgentId(subs.AgentId, out var agent))
                    {
                        found = true;
                        queueAgents.Add(agent);
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Method for obtaining all AgentData objects currently available
        /// </summary>
        /// <returns>
        /// If object is found, a list of type <see cref="AgentData"/> containing agent information
        /// </returns>
        public List<AgentData> GetAllAgents()
        {
            return AgentDnMap.Values.ToList();
        }

        /// <summary>
        /// Method for obtaining AgentData object from id
        /// </summary>
        /// <param name="agentId"> Integer representing agent id </param>
        /// <returns>
        /// If object is found, an object of type <see cref="AgentData"/> containing agent information
        /// </returns>
        public AgentData GetAgentFromId(int agentId)
        {
            if (AgentIdMap.TryGetValue(agentId, out AgentData agent))
            {
                return agent;
            }
            return null;
        }

        /// <summary>
        /// Method for obtaining and checking AgentData object from id
        /// </summary>
        /// <param name="agentId"> Integer representing agent id </param>
        /// <param name="agent"> Agent of type <see cref="AgentData"/> agent information, returned as out </param>
        /// <returns>
        /// If object is found, returns true and out agent of type <see cref="AgentData"/> containing agent information
        /// If object is not found, returns false and null
        /// </returns>
        public bool GetAgentFromId(int agentId, out AgentData agent)
        {
            if (AgentIdMap.TryGetValue(agentId, out agent))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Method for obtaining AgentData object from dn
        /// </summary>
        /// <param name="agentDn"> String representing dn  </param>
        /// <returns>
        /// If object is found, an object of type <see cref="AgentData"/> containing agent information
        /// </returns>
        public AgentData GetAgentFromDn(string agentDn)
        {
            if (AgentDnMap.TryGetValue(agentDn, out AgentData agent))
            {
                return agent;
            }
            return null;
        }

        /// <summary>
        /// Method for obtaining and checking AgentData object from dn
        /// </summary>
        /// <param name="agentDn"> String representing dn  </param>
        /// <param name="agent"> Agent of type <see cref="AgentData"/> agent information, returned as out </param>
        /// <returns>
        /// If object is found, returns true and out agent of type <see cref="AgentData"/> containing agent information
        ///  If object is not found, returns false and null
        /// </returns>
        public bool GetAgentFromDn(string agentDn, out AgentData agent)
        {
            if (AgentDnMap.TryGetValue(agentDn, out agent))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Method for obtaining agents count
        /// </summary>
        /// <returns>
        /// Returns a count of type int
        /// </returns>
        public int GetAgentsCount()
        {
            return AgentDnMap.Skip(0).Count();
        }

        /// <summary>
        /// Method for obtaining all channels currently available
        /// </summary>
        /// <returns>
        /// If object is found, a list of type <see cref="ChannelData"/> containing channel information
        /// </returns>
        public List<ChannelData> GetAllChannels()
        {
            // Lists the channels oldest first by CallTime.
            return ChannelMap.Values.ToList().OrderBy(x => x.CallTime).ToList();
        }

        /// <summary>
        /// Method for obtaining a offered channel currently available
        /// </summary>
        /// <returns>
        /// If object is found, an object <see cref="ChannelData"/> containing channel information
        /// </returns>
        public ChannelData GetOfferedChannel()
        {
            // The ordering by CallTime makes the oldest matching channel win. Ringing and Alerting
            // qualify on their own; Offered qualifies only for a callback, so a plain Offered
            // channel is left to GetIncomingChannels instead.
            return ChannelMap.Values.ToList().OrderBy(x => x.CallTime).FirstOrDefault(x => x.State == ChannelState.Ringing || x.State == ChannelState.Alerting || ((x.State == ChannelState.Offered || x.State == ChannelState.Ringing) && x.IsCallback));
        }

        /// <summary>
        /// Method for checking if there is a offered channel
        /// </summary>
        /// <returns>
        /// If object is found, returns true otherwise false
        /// </returns>
        public bool HasOfferedChannel()
        {
            var channel = GetOfferedChannel();
            return (channel != null) ? true : false;
        }

        /// <summary>
        /// Method for checking and obtaining a offered channel
        /// </summary>
        /// <param name="channel"> Channel of type<see cref="ChannelData"/> containing channel information, returned as out</param>
        /// <returns>
        /// If object is found, returns true out channel of type <see cref="ChannelData"/> containing channel information
        /// If object is not found, returns false and null
        /// </returns>
        public bool HasOfferedChannel(out ChannelData channel)
        {
            channel = GetOfferedChannel();
            return (channel != null) ? true : false;
        }

        /// <summary>
        /// Method for obtaining an active channel
        /// </summary>
        /// <returns>
        /// If object is found, an object <see cref="ChannelData"/> containing channel information
        /// </returns>
        public List<ChannelData> GetActiveChannels()
        {
            // The active states are collected in a single filter. When a new active-type
            // ChannelState is added, it has to be listed here too.
            return ChannelMap.Values.Where(x => x.State == ChannelState.Controlling
            || x.State == ChannelState.Handled
            || x.State == ChannelState.Held
            || x.State == ChannelState.Paused
            || x.State == ChannelState.PreviewCall
            || x.State == ChannelState.StatusWindow
            || x.State == ChannelState.StatusWindowDisabled
            || x.State == ChannelState.StatusWindowlRestricted).OrderBy(x => x.CallTime).ToList();
        }

        /// <summary>
        /// Method for checking if there is a active channel
        /// </summary>
        /// <returns>
        /// If object is found, returns true otherwise false
        /// </returns>
        public bool HasActiveChannels()
        {
            var activeChannels = GetActiveChannels();
            return activeChannels.Any();
        }

        /// <summary>
        /// Method for checking and obtaining active channel
        /// </summary>
        /// <param name="activeChannels"> Channel of type<see cref="ChannelData"/> containing channel information, returned as out</param>
        /// <returns>
        /// If object is found, returns true out channel of type <see cref="ChannelData"/> containing channel information
        /// If object is not found, returns false and null
        /// </returns>
        public bool HasActiveChannels(out List<ChannelData> activeChannels)
        {
            activeChannels = GetActiveChannels();
            return activeChannels.Any();
        }

        /// <summary>
        /// Method for obtaining incoming channels 
        /// </summary>
        /// <returns>
        /// If object is found, a list of type <see cref="ChannelData"/> containing channel information
        /// </returns>
        public List<ChannelData> GetIncomingChannels()
        {
            var channels = ChannelMap.Values.Where(x => x.State == ChannelState.Offered
            || x.State == ChannelState.Queued
            || x.State == ChannelState.Redirecting).OrderBy(x => x.CallTime).ToList();
            return channels;
        }

        /// <summary>
        /// Method for checking and obtaining incoming channels
        /// </summary>
        /// <param name="channels"> List of channel of type<see cref="ChannelData"/> containing channel information, returned as out</param>
        /// <returns>
        /// If object is found, returns true out channel of type <see cref="ChannelData"/> containing channel information
        /// If object is not found, returns false and null
        /// </returns>
        public bool HasIncomingChannels(out List<ChannelData> channels)
        {
            channels = GetIncomingChannels();
            // GetIncomingChannels always returns a list; the null check only guards the method
            // against a future change.
            return channels != null && channels.Any();
        }

        /// <summary>
        /// Method for checking and obtaining outgoing channel
        /// </summary>
        /// <param name="outgoingChannel"> Channel of type <see cref="ChannelData"/> containing channel information, returned as out</param>
        /// <returns>
        /// If object is found, returns true out channel of type <see cref="ChannelData"/> containing channel information
        /// If object is not found, returns false and null
        /// </returns>
        public bool HasOutgoingChannel(out ChannelData outgoingChannel)
        {
            // Takes the first outgoing channel the agent owns, in no particular order, because
            // this lookup is not sorted by CallTime.
            outgoingChannel = ChannelMap.Values.FirstOrDefault(x => x.IsOutgoing && x.IsOwner);
            return outgoingChannel != null;
        }

        /// <summary>
        /// Method for obtaining transfering channels
        /// </summary>
        /// <returns>
        /// If object is found, a list of type <see cref="ChannelData"/> containing channel information
        /// </returns>
        public List<ChannelData> GetTransferringChannels()
        {
            var channels = ChannelMap.Values.Where(x => x.State == ChannelState.TransferringBusy
            || x.State == ChannelState.TransferringAcw
            || x.State == ChannelState.TransferHeld).OrderBy(x => x.CallTime).ToList();
            return channels;
        }

        /// <summary>
        /// Method for checking and obtaining transfering channels
        /// </summary>
        /// <param name="channels"> List of channel of type <see cref="ChannelData"/> containing channel information, returned as out</param>
        /// <returns>
        /// If object is found, returns true out channel of type <see cref="ChannelData"/> containing channel information
        /// If object is not found, returns false and null
        /// </returns>
        public bool HasTransferringChannels(out List<ChannelData> channels)
        {
            channels = GetTransferringChannels();
            return channels != null && channels.Any();
        }

        /// <summary>
        /// Method for obtaining channel data from zyTag
        /// </summary>
        /// <param name="zyTag"> String Representing zytag </param>
        /// <returns> 
        /// If object is found, an object of type <see cref="ChannelData"/> containing channel information 
        /// </returns>
        public ChannelData GetChannelFromZyTag(string zyTag)
        {
            if (ChannelMap.TryGetValue(zyTag, out ChannelData channel))
            {
                return channel;
            }
            return null;
        }

        /// <summary>
        /// Method for checking and obtaining channel data from zyTag
        /// </summary>
        /// <param name="zyTag"> String Representing zytag </param>
        /// <param name="channel"> Object of type <see cref="ChannelData"/> containing channel information, returned as out</param>
        /// <returns>
        /// If object is found, returns true and out Channel of type <see cref="ChannelData"/> containing channel information 
        /// If object is not found, returns false and null
        /// </returns>
        public bool GetChannelFromZyTag(string zyTag, out ChannelData channel)
        {
            if (ChannelMap.TryGetValue(zyTag, out channel))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Method for obtaining channel information count
        /// </summary>
        /// <returns>
        /// Returns a count of type int
        /// </returns>
        public int GetChannelCount()
        {
            return ChannelMap.Skip(0).Count();
        }

        /// <summary>
        /// Method for checking if there are queued channels
        /// </summary>
        /// <returns>
        /// If object is found, returns true otherwise false
        /// </returns>
        public bool HasQueuedChannels()
        {
            return GetQueuedChannels().Any();
        }

        /// <summary>
        /// Method for obtaining queued channels
        /// </summary>
        /// <returns>
        /// If object is found, a list of type <see cref="ChannelData"/> containing channel information
        /// </returns>
        public List<ChannelData> GetQueuedChannels()
        {
            return ChannelMap.Values.ToList().Where(x => x.InState(ChannelState.Queued)).OrderBy(x => x.CallTime).ToList();
        }

        /// <summary>
        /// Method for checking and obtaining queued channels
        /// </summary>
        /// <param name="channels"> Channels of type <see cref="ChannelData"/> containing channel information, returned as out </param>
        /// <returns>
        /// If object is found, returns true and out channels of type <see cref="ChannelData"/> containing channel information
        /// If object is not found, returns false and null
        /// </returns>
        public bool GetQueuedChannels(out List<ChannelData> channels)
        {
            channels = GetQueuedChannels();
            // True only when at least one channel is in the Queued state.
            return channels == null || !channels.Any() ? false : true;
        }

        /// <summary>
        /// Method for checking and obtaining longest queued channel
        /// </summary>
        /// <param name="channel"> Channel of type <see cref="ChannelData"/> containing channel information, returned as out </param>
        /// <returns>
        /// If object is found, returns true and out channel of type <see cref="ChannelData"/> containing channel information
        /// If object is not found, returns false and null
        /// </returns>
        public bool LongestQueuedChannel(out ChannelData channel)
        {
            if (GetQueuedChannels(out List<ChannelData> currentQueue))
            {
                // The list is already sorted by CallTime, so this sort does not change the result;
                // the first item is the channel that has been queued longest.
                channel = currentQueue.OrderBy(x => x.CallTime).FirstOrDefault();
                return channel == null ? false : true;
            }
            channel = null; 
            return false;
        }

        /// <summary>
        /// Method for obtaining channel information from zytag
        /// </summary>
        /// <param name="zytag"> string representing zytag </param>
        /// <returns>
        /// If object is found, an object of type <see cref="ChannelInformation"/> containing channel information
        /// </returns>
        public ChannelInformation GetChannelInformation(string zytag)
        {
            if (ChannelInfomationMap.TryGetValue(zytag, out ChannelInformation channelData))
            {
                return channelData;
            }
            return null;
        }

        /// <summary>
        /// Method for checking and obtaining channel information from zytag
        /// </summary>
        /// <param name="zytag"> string representing zytag </param>
        /// <param name="channelInfo"> object of type <see cref="ChannelInformation"/> containing channel information, returned as out</param>
        /// <returns>
        /// If object is found, returns true and out channelInfo of type <see cref="ChannelInformation"/> containing channel information
        /// If object is not found, returns false and null
        /// </returns>
        public bool GetChannelnformation(string zytag, out ChannelInformation channelInfo)
        {
            if (ChannelInfomationMap.TryGetValue(zytag, out channelInfo))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Method for removing channel information from zytag if exists
        /// </summary>
        /// <param name="zytags"> List of type string representing zytag </param>
        public void InvalidateChannelInformation(List<string> zytags)
        {
            foreach (var zytag in zytags)
            {
                ChannelInfomationMap.TryRemove(zytag, out _);
            }
        }

        /// <summary>
        /// Method for obtaining channel history from zytag
        /// </summary>
        /// <param name="zytag"> string representing zytag </param>
        /// <returns>
        /// If object is found, an object of list type <see cref="ChannelHistory"/> containing channel history for multiple channels
        /// </returns>
        public List<ChannelHistory> GetChannelHistory(string zytag)
        {
            if(ChannelHistoryMap.TryGetValue(zytag, out List<ChannelHistory> channelHistory))
            {
                return channelHistory;
            }
            return null;
        }

        /// <summary>
        /// Method for checking and obtaining channel information from zytag
        /// </summary>
        /// <param name="zytag"> string representing zytag </param>
        /// <param name="channelHistory"> list of type <see cref="ChannelHistory"/> containing channel history for multiple channels, returned as out </param>
        /// <returns>
        /// If object is found, returns true and out channelInfo of type list <see cref="ChannelHistory"/> containing channel history for multiple channels
        /// If object is not found, returns false and null
        /// </returns>
        public bool GetChannelHistory(string zytag, out List<ChannelHistory> channelHistory)
        {
            if (ChannelHistoryMap.TryGetValue(zytag, out channelHistory))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Method for removing channel history from chanels if exists
        /// </summary>
        /// <param name="channels"> List type <see cref="ChannelData"/> containing channel information </param>
        public void InvalidateChannelHistory(List<ChannelData> channels)
        {
            foreach (var channel in channels)
            {
                ChannelHistoryMap.TryRemove(channel.ZyTag, out _);
            }
        }

        /// <summary>
        /// Method for removing channel history from zytags if exists
        /// </summary>
        /// <param name="zytags"> List of type string representing zytag </param>
        public void InvalidateChannelHistory(List<string> zytags)
        {
            foreach (var zytag in zytags)
            {
                ChannelHistoryMap.TryRemove(zytag, out _);
            }
        }

        /// <summary>
        /// Method for obtaining callback data
        /// </summary>
        /// <returns> 
        /// If object is found, an object of type <see cref="CallbackData"/> containing callback information
        /// </returns>
        public CallbackData GetCallbackData()
        {
            return CallbackData;
        }

        /// <summary>
        /// Method for obtaining reason codes from reasoncodetype
        /// </summary>
        /// <param name="reasonCodeFor"> ReasonCodeType of type Enum</param>
        /// <returns>
        /// If object is found, a list of type string containing reason code information
        /// </returns>
        public List<string> GetAgentReasonCodes(ReasonCodeType reasonCodeFor)
        {
            if (AgentReasonCodes.TryGetValue(reasonCodeFor, out List<string> data))
            {
                return data;
            }
            return null;
        }

        /// <summary>
        /// Method for checking and obtaining reason codes from reasoncodetype
        /// </summary>
        /// <param name="reasonCodeFor"> ReasonCodeType of type Enum </param>
        /// <param name="reasonCodes"> list of type string containimg reason code information, returned as out </param>
        /// <returns>
        /// If object is found, returns true and out reasonCodes of type list string containing reason code information
        /// If object is not found, returns false and null
        /// </returns>
        public bool GetAgentReasonCodes(ReasonCodeType reasonCodeFor, out List<string> reasonCodes)
        {
            if (AgentReasonCodes.TryGetValue(reasonCodeFor, out reasonCodes))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Method for obtaining reason codes from queue name
        /// </summary>
        /// <param name="queueName"> string representing queue name </param>
        /// <returns>
        /// If object is found, an object of type <see cref="ReasonCodeData"/> containing reason code information
        /// </returns>
        public ReasonCodeData GetQueueReasonCodeData(string queueName)
        {
            if (QueueReasonCodes.TryGetValue(queueName, out ReasonCodeData data))
            {
                return data;
            }
            return null;
        }

        /// <summary>
        /// Method for checking and obtaining reason codes from queue name
        /// </summary>
        /// <param name="queueName"> string representing queue name </param>
        /// <param name="reasonCodeData"> object of type <see cref="ReasonCodeData"/> containing reason code information, returned as out </param>
        /// <returns>
        /// If object is found, returns true and out reasonCodes of type <see cref="ReasonCodeData"/> containing reason code information
        /// If object is not found, return false and null
        /// </returns>
        public bool GetQueueReasonCodeData(string queueName, out ReasonCodeData reasonCodeData)
        {
            if (QueueReasonCodes.TryGetValue(queueName, out reasonCodeData))
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
