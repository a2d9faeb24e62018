/*
 * Turns agent-monitoring push messages from JSON into three .NET events, and defines the channel
 * and event-argument types those and related notifications carry. HandleEvent first collects the
 * message's channels into a map keyed by owner, then reads the users block. Entries under new and
 * updated are deserialized, given their owner's channel, de-duplicated and raised as one batch
 * each, while removed yields a list of user ids. Within one message the added, updated and removed
 * events fire in that order, each only when its key is present. The event-argument classes hold
 * the lists they receive by reference.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Events;
using Log = Brivevan.Cs.Lib.Data.Log;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent
{
    namespace Events
    {
        public class SpyAgentEvent
        {
            /// <summary>
            /// Subscribers receive whole batches. An empty list is sent when the key exists but
            /// holds no entries.
            /// </summary>
            public event EventHandler<AgentAddedEventArgs<SpyAgentData>> SpyAgentAdded;
            public event EventHandler<AgentUpdatedEventArgs<SpyAgentData>> SpyAgentUpdated;
            public event EventHandler<AgentRemovedEventArgs> SpyAgentRemoved;

            public void HandleEvent(string message)
            {
                // Text that isn't a JSON object makes JObject.Parse throw, and nothing in this
                // method catches it.
                JObject resultToken = JObject.Parse(message);

                // A message without an agent object is ignored and raises no event.
                if (resultToken["agent"] is JObject subToken)
                {
                    // Unknown JSON fields are skipped rather than failing deserialization.
                    var settings = new JsonSerializerSettings
                    {
                        MissingMemberHandling = MissingMemberHandling.Ignore
                    };

                    // Built before users is read, so that both new and updated agents can look up
                    // their channel where AgentId equals Owner.
                    var channels = new Dictionary<int, ChannelData>();
                    {
                        if (subToken.TryGetValue("channels", out var token))
                        {
                            foreach (var channelToken in token)
                            {
                                if (channelToken.ToObject<ChannelData>(JsonSerializer.Create(settings)) is ChannelData
                                    data)
                                {
                                    // The first channel per owner wins; later ones for the same
                                    // owner are only logged. For example, two channels with Owner
                                    // 12 keep the first, and agent 12 gets that one.
                                    if (!channels.ContainsKey(data.Owner))
                                    {
                                        channels.Add(data.Owner, data);

                                    }
                                    else
                                    {
                                        Log.LogOkLowLevel(nameof(SpyAgentEvent),
                                            $"HandleEvent. message = {message}, Owner = {data.Owner}, Extension = {data.Extension} already added");
                                    }
                                }
                            }
                        }
                    }

                    if (subToken.TryGetValue("users", out var returnToken)
                                               )
                    {
                        // A users value that isn't an object gives null here, and then none of the
                        // three events is raised.
                        var token = returnToken as JObject;

                        if (token != null)
                        {
                            if (token.TryGetValue("new", out var newValue))
                            {

                                List<SpyAgentData> newSpyAgents = new List<SpyAgentData>();
                                foreach (var newToken in newValue)
                                {
                                    SpyAgentData newAgent = newToken.ToObject<SpyAgentData>(JsonSerializer.Create(settings));

                                    // An agent with no matching channel keeps ActiveChannel as
                                    // deserialization left it.
                                    if (channels.TryGetValue(newAgent.AgentId, out var channel))
                                    {
                                        newAgent.ActiveChannel = channel;
                                    }

                                    // List.Contains uses SpyAgentData's equality. An entry equal
                                    // to one already collected in this batch is logged and
                                    // dropped, so the first one is kept.
                                    if (!newSpyAgents.Contains(newAgent))
                                    {
                                        newSpyAgents.Add(newAgent);
                                    }
                                    else
                                    {
                                        Log.LogOkLowLevel(nameof(SpyAgentEvent),
                                            $"HandleEvent. message = {message}, AgentId {newAgent.AgentId} already added to newSpyAgents");
                                    }
                                }
                                if (Log.EnableExtendedLog) Log.LogOkLowLevel(nameof(SpyAgentEvent), $"Send event SpyAgentAdded");
                                // Raised even when the array was empty or every later entry was a
                                // duplicate.
                                SpyAgentAdded?.Invoke(this, new AgentAddedEventArgs<SpyAgentData>(newSpyAgents));
                            }

                            if (token.TryGetValue("updated", out var updatedValue))
                            {
                                List<SpyAgentData> updatedSpyAgents = new List<SpyAgentData>();
                                foreach (var updatedToken in updatedValue)
                                {
                                    SpyAgentData updatedAgent = updatedToken.ToObject<SpyAgentData>(JsonSerializer.Create(settings));

                                    // Uses the same owner lookup as new agents, so an updated
                                    // agent also receives its current channel.
                                    if (channels.TryGetValue(updatedAgent.AgentId, out var channel))
                                    {
                                        updatedAgent.ActiveChannel = channel;
                                    }

                                    // Same first-wins de-duplication as for new agents.
                                    if (!updatedSpyAgents.Contains(updatedAgent))
                                    {
                                        updatedSpyAgents.Add(updatedAgent);
                                    }
                                    else
                                    {
                                        Log.LogOkLowLevel(nameof(SpyAgentEvent),
                                            $"HandleEvent. message = {message}, AgentId {updatedAgent.AgentId} already added to updatedSpyAgents");
                                    }
                                }
                                if (Log.EnableExtendedLog) Log.LogOkLowLevel(nameof(SpyAgentEvent), $"Send event SpyAgentUpdated. Number to update = {updatedSpyAgents.Count}");
                                SpyAgentUpdated?.Invoke(this, new AgentUpdatedEventArgs<SpyAgentData>(updatedSpyAgents));
                            }

                            if (token.TryGetValue("removed", out var removedValue))
                            {
                                var removedSpyAgents = new List<int>();
                                foreach (var removedToken in removedValue)
                                {
                                    // user_id is read as text and then parsed, so 7 and "7" both
                                    // give 7. Entries lacking it or holding a non-integer are
                                    // skipped without logging.
                                    if (int.TryParse(removedToken["user_id"]?.ToString(), out var id))
                                    {
                                        removedSpyAgents.Add(id);
                                    }

                                }
                                // Carries only the parsed ids; removed entries are never
                                // deserialized into agent objects.
                                SpyAgentRemoved?.Invoke(this, new AgentRemovedEventArgs(removedSpyAgents));
                            }
                        }
                    }
                }
            }
        }
    }
}

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    /// <summary>
    /// CallTime stays raw text and defaults to empty when call_time is absent.
    /// </summary>
    public class PrivateQueueChannelData
    {
        [JsonProperty("call_time")]
        public string CallTime { get; set; } = "";
    }
}

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Events
{
    /// <summary>
    /// Each args class here stores the list it is given, so the raiser and all handlers share one
    /// instance.
    /// </summary>
    public class AgentAddedEventArgs<T> : EventArgs
    {
        public List<T> AddedAgents { get; set; }
        public AgentAddedEventArgs(List<T> addedAgents)
        {
            AddedAgents = addedAgents;
        }
    }

    public class AgentUpdatedEventArgs<T> : EventArgs
    {
        public List<T> UpdatedAgents { get; set; }
        public AgentUpdatedEventArgs(List<T> updatedAgents)
        {
            UpdatedAgents = updatedAgents;
        }
    }

    public class AgentRemovedEventArgs : EventArgs
    {
        public List<int> RemovedAgents { get; set; }
        public AgentRemovedEventArgs(List<int> removedAgents)
        {
            RemovedAgents = removedAgents;
        }
    }

    public class ChannelAddedEventArgs : EventArgs
    {
        public List<ChannelData> AddedChannels { get; set; }
        public ChannelAddedEventArgs(List<ChannelData> channels)
        {
            AddedChannels = channels;
        }
    }

    public class ChannelRemovedEventArgs : EventArgs
    {
        public List<ChannelData> RemovedChannels { get; set; }
        public ChannelRemovedEventArgs(List<ChannelData> channels)
        {
            RemovedChannels = channels;
        }
    }

    public class ChannelUpdatedEventArgs : EventArgs
    {
        public List<ChannelData> UpdatedChannels { get; set; }
        public ChannelUpdatedEventArgs(List<ChannelData> updatedChannels)
        {
            UpdatedChannels = updatedChannels;
        }
    }

    public class LookupEventsArgs : EventArgs
    {
        public LookupData LookupData { get; set; }
        public LookupEventsArgs(LookupData lookupData)
        {
            LookupData = lookupData;
        }
    }

    public class QueuesAddedEventArgs : EventArgs
    {
        public List<QueueData> AddedQueues { get; set; }
        public List<QueueAgentData> AddedAgents { get; set; }
        public QueuesAddedEventArgs(List<QueueData> queues, List<QueueAgentData> agents)
        {
            AddedQueues = queues;
            AddedAgents = agents;
        }
    }

    /// <summary>
    /// Removed queues are identified by string, while their agents arrive as full AgentData
    /// objects.
    /// </summary>
    public class QueuesRemovedEventArgs : EventArgs
    {
        public List<string> RemovedQueues { get; set; }
        public List<AgentData> RemovedAgents { get; set; }
        public QueuesRemovedEventArgs(List<string> queues, List<AgentData> agents)
        {
            RemovedQueues = queues;
            RemovedAgents = agents;
        }
    }

    public class QueuesUpdatedEventArgs : EventArgs
    {
        public List<QueuesUpdated> UpdatedQueues { get; set; }
        public QueuesUpdatedEventArgs(List<QueuesUpdated> updatedQueues)
        {
            UpdatedQueues = updatedQueues;
        }
    }

    public class StateEventArgs : EventArgs
    {
        public State CurrentState { get; set; }
        public StateEventArgs(State curentState)
        {
            CurrentState = curentState;
        }
    }

    public class SystemMessageEventArgs : EventArgs
    {
        public SystemMessage SystemMessage { get; private set; }
        /// <summary>
        /// Falls back to MessageType.Unknown when no SystemMessage is set.
        /// </summary>
        public SystemMessage.MessageType MessageType => SystemMessage?.Type ?? SystemMessage.MessageType.Unknown;
        public string Message => SystemMessage?.Message ?? "";
        /// <summary>
        /// With no SystemMessage, each read returns a new empty list, so additions to it do not
        /// persist.
        /// </summary>
        public List<string> List => SystemMessage?.List ?? new List<string>();

        public SystemMessageEventArgs(SystemMessage systemMessage)
        {
            SystemMessage = systemMessage;
        }
    }
}
