/*
 * Turns the service's JSON push messages into typed .NET events. HandleEvent parses a message and
 * takes the first property under "agent" as the section name: status, queues, users, channels or
 * lookup. It deserializes each sub-list present using one set of serializer settings and raises
 * the matching event synchronously on the caller's thread. Within a section, sub-lists are handled
 * and raised in a fixed order, and a status message may also refresh OwnAgentInfo before
 * StateChanged fires. Unknown sections are logged; any exception, from parsing or from a handler,
 * is logged and swallowed, and the rest of that message is skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Events;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent
{
    /// <summary>
    /// Agent creates one instance and exposes it as AgentEvents; subscribers attach to the events
    /// below and HandleEvent raises them.
    /// </summary>
    public class AgentEvent
    {
        #region constants
        /// <summary>
        /// Tag passed with every Log call from this class.
        /// </summary>
        private const string logId = "AgentEvent";
        #endregion
        #region variables
        private readonly GateKeeper gatekeeper;
        #endregion
        #region delegate
        public delegate void GetStateCallback(GateKeeperResult result, State state);
        #endregion
        #region handlers
        /// <summary>
        /// Raised for every status message whose status is a JSON object, including offline states.
        /// </summary>
        public event EventHandler<StateEventArgs> StateChanged;
        // Queue
        public event EventHandler<QueuesAddedEventArgs> QueuesAdded;
        public event EventHandler<QueuesUpdatedEventArgs> QueuesUpdated;
        public event EventHandler<QueuesRemovedEventArgs> QueuesRemoved;
        // Agent
        public event EventHandler<AgentAddedEventArgs<AgentData>> AgentsAdded;
        public event EventHandler<AgentUpdatedEventArgs<AgentData>> AgentsUpdated;
        public event EventHandler<AgentRemovedEventArgs> AgentsRemoved;
        // Channel
        public event EventHandler<ChannelAddedEventArgs> ChannelAdded;
        public event EventHandler<ChannelUpdatedEventArgs> ChannelUpdated;
        public event EventHandler<ChannelHandledEventArgs> ChannelHandled;
        public event EventHandler<ChannelRemovedEventArgs> ChannelRemoved;
        /// <summary>
        /// Carries a LookupData subtype, chosen by the lookup's type field.
        /// </summary>
        public event EventHandler<LookupEventsArgs> LookupRequest;
        #endregion
        #region constructor  
        /// <summary>
        /// Internal, so only this assembly creates instances; Agent does so with its own
        /// gatekeeper.
        /// </summary>
        internal AgentEvent(GateKeeper gateKeeper)
        {
            gatekeeper = gateKeeper;
        }
        #endregion
        #region methods
        /// <summary>
        /// Expects an object such as {"agent":{"users":{...}}}. Only the first property under
        /// "agent" is dispatched, so a message carrying two sections handles just the first.
        /// Handlers run inside the try, so a failure partway through leaves events that already
        /// fired in place and skips everything after the failure.
        /// </summary>
        public void HandleEvent(string message)
        {
            try
            {
                JsonSerializerSettings settings = new JsonSerializerSettings();
                // With this setting, unknown JSON members are skipped instead of raising, so extra
                // server fields do not break ToObject. Each ToObject call below builds a fresh
                // serializer from these same settings.
                settings.MissingMemberHandling = MissingMemberHandling.Ignore;
                JObject agentEvent = JObject.Parse(message);
                // If "agent" is absent, the indexer returns null and .First throws into the catch.
                // If "agent" is empty or an array, First is not a JProperty, so operation is null
                // and the default branch logs it.
                string operation = (agentEvent["agent"].First as JProperty)?.Name;
                switch (operation)
                {
                    // status change
                    case "status":
                        {
                            // A status that is not a JSON object is ignored and raises no event.
                            if (agentEvent["agent"]["status"] is JObject status)
                            {
                                State state = status.ToObject<State>(JsonSerializer.Create(settings));
                                // Own-agent info is refreshed only when the state exists,
                                // InAgentState does not report Offline, and Dn is non-empty.
                                // StateChanged below fires in every case, so offline states still
                                // reach subscribers.
                                if (state != null && state.InAgentState(Agent.AgentState.Offline) == false && !string.IsNullOrEmpty(state.Dn))
                                {
                                    OwnAgentInfo.Update(state);
                                }
                                StateChanged?.Invoke(this, new StateEventArgs(state));
                            }
                            break;
                        }
                    case "queues":
                        {
                            if (agentEvent["agent"]["queues"] is JObject queues)
                            {
                                // QueuesAdded fires only when "new" is an object. It fires even if
                                // that object has neither "queues" nor "users", carrying two empty
                                // lists.
                                if (queues.TryGetValue("new", out JToken qNew))
                                {
                                    List<QueueData> qQueues = new List<QueueData>();
                                    List<QueueAgentData> qUsers = new List<QueueAgentData>();
                                    if (qNew is JObject qDataNew)
                                    {
                                        if (qDataNew.TryGetValue("queues", out JToken qQueuesNew))
                                        {
                                            foreach (JToken queueN in qQueuesNew)
                                            {
                                                qQueues.Add(queueN.ToObject<QueueData>(JsonSerializer.Create(settings)));
                                            }
                                        }
                                        if (qDataNew.TryGetValue("users", out JToken qUsersNew))
                                        {
                                            foreach (JToken userN in qUsersNew)
                                            {
                                                qUsers.Add(userN.ToObject<QueueAgentData>(JsonSerializer.Create(settings)));
                                            }
                                        }
                                        QueuesAdded?.Invoke(this, new QueuesAddedEventArgs(qQueues, qUsers));
                                    }
                                }
                                // Updated entries are merged so each queue produces one
                                // QueuesUpdated record. Only an array is read; an "updated" value
                                // of any other shape raises nothing.
                                if (queues.TryGetValue("updated", out JToken qUpdated))
                                {
                                    Dictionary<string, QueuesUpdated> qUpdates = new Dictionary<string, QueuesUpdated>();
                                    if (qUpdated.Type == JTokenType.Array)
                                    {
                                        foreach (JToken qUpdate in qUpdated)
                                        {
                                            bool isQueueUpdate = true;
                                            // An entry names its queue through "queue"; an entry
                                            // without it is keyed by "id" and also read as a
                                            // subscription change. Example:
                                            // [{"queue":"q1","change":"agent","type":"new","user":{...}},
                                            // {"queue":"q1","change":"channel","type":"removed","channel_id":"z9"},
                                            // {"id":"q2","subscribed":true}] gives q1 with one
                                            // added agent and one removed channel, and gives q2
                                            // with Subscribed true and StandbyActive null.
                                            string qName = qUpdate.Value<string>("queue") ?? "";
                                            if (String.IsNullOrEmpty(qName))
                                            {
                                                isQueueUpdate = false;
                                                qName = qUpdate.Value<string>("id") ?? "";
                                            }
                                            // Entries with neither a queue name nor an id are
                                            // dropped.
                                            if (!String.IsNullOrEmpty(qName))
                                            {
                                                if (!qUpdates.ContainsKey(qName))
                                                {
                                                    qUpdates.Add(qName, new QueuesUpdated(qName));
                                                }
                                                if (!isQueueUpdate)
                                                {
                                                    // Each subscription entry overwrites both flags, so
                                                    // a later entry for the same queue wins, and a key
                                                    // it lacks resets that flag to null.
                                                    qUpdates[qName].Subscribed = qUpdate.Value<bool?>("subscribed");
                                                    qUpdates[qName].StandbyActive = qUpdate.Value<bool?>("standby_active");
                                                }
                                                // One entry can carry both subscription flags and a
                                                // change. A change value other than agent or channel
                                                // still creates the queue's record but adds nothing
                                                // to its lists.
                                                string type = qUpdate.Value<string>("change") ?? "";
                                                if (String.Equals(type, "agent"))
                                                {
                                                    string action = qUpdate.Value<string>("type") ?? "";
                                                    switch (action)
                                                    {
                                                        case "new":
                                                            JToken newAgent = qUpdate.Value<JToken>("user");
                                                            if ( newAgent != null)
                                                            {
                                                                qUpdates[qName].AddedAgents.Add(newAgent.ToObject<QueueAgentData>(JsonSerializer.Create(settings)));
                                                            }
                                                            break;
                                                        case "updated":
                                                            JToken updatedAgent = qUpdate.Value<JToken>("user");
                                                            if ( updatedAgent != null)
                                                            {
                                                                qUpdates[qName].UpdatedAgents.Add(updatedAgent.ToObject<QueueAgentData>(JsonSerializer.Create(settings)));
                                                            }
                                                            break;
                                                        case "removed":
                                                            // A removed agent arrives as a bare user_id, so only
                                                            // AgentId is filled. A value that cannot convert to
                                                            // int throws and aborts the rest of the message.
                                                            JToken removedAgentId = qUpdate.Value<JToken>("user_id");
                                                            if (removedAgentId != null) 
                                                            {
                                                                qUpdates[qName].RemovedAgents.Add(new QueueAgentData { AgentId = removedAgentId.Value<int>() });
                                                            }
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                }
                                                else if (String.Equals(type, "channel"))
                                                {
                                                    string action = qUpdate.Value<string>("type") ?? "";
                                                    switch (action)
                                                    {
                                                        case "new":
                                                            JToken newChannel = qUpdate.Value<JToken>("channel");
                                                            if ( newChannel != null)
                                                            {
                                                                qUpdates[qName].AddedChannel.Add(newChannel.ToObject<QueueChannelData>(JsonSerializer.Create(settings)));
                                                            }
                                                            break;
                                                        case "updated":
                                                            JToken updatedChannel = qUpdate.Value<JToken>("channel");
                                                            if ( updatedChannel != null)
                                                            {
                                                                qUpdates[qName].UpdatedChannels.Add(updatedChannel.ToObject<QueueChannelData>(JsonSerializer.Create(settings)));
                                                            }
                                                            break;
                                                        case "removed":
                                                            JToken removedChannelId = qUpdate.Value<JToken>("channel_id");
                                                            if (removedChannelId != null) 
                                                            {
                                                                // A removed channel likewise carries only
                                                                // channel_id, which is stored as ZyTag.
                                                                qUpdates[qName].RemovedChannels.Add(new QueueChannelData { ZyTag = removedChannelId.Value<string>() });
                                                            }
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                        // Update Changes
                                        List<QueuesUpdated> updates = qUpdates.Values.ToList();
                                        // No event is raised when every entry in the array lacked
                                        // both a queue name and an id.
                                        if (updates.Any())
                                        {
                                            QueuesUpdated?.Invoke(this, new QueuesUpdatedEventArgs(updates));
                                        }
                                    }
                                }
                                if (queues.TryGetValue("removed", out JToken qRemoved))
                                {
                                    List<string> removedQueuesId = new List<string>();
                                    List<AgentData> removedQueuesData = new List<AgentData>();
                                    foreach (JToken queue in qRemoved)
                                    {
                                        // Each removed queue needs an "id"; without one, ToString
                                        // is called on null, which throws and aborts the rest of
                                        // the message.
                                        removedQueuesId.Add(queue["id"].ToString());
                                    }
                                    QueuesRemoved?.Invoke(this, new QueuesRemovedEventArgs(removedQueuesId, removedQueuesData));
                                }
                            }
                            break;
                        }
                    case "users":
                        {
                            if (agentEvent["agent"]["users"] is JObject users)
                            {
                                if (users.TryGetValue("new", out JToken uNew))
                                {
                                    List<AgentData> newUsers = new List<AgentData>();
                                    // Each element of "new" becomes one AgentData, in message
                                    // order, and all of them are raised together in one
                                    // AgentsAdded event.
                                    foreach (JToken user in uNew)
                                    {
                                        newUsers.Add(user.ToObject<AgentData>(JsonSerializer.Create(settings)));
                                    }
                                    AgentsAdded?.Invoke(this, new AgentAddedEventArgs<AgentData>(newUsers));
                                }
                                if (users.TryGetValue("updated", out JToken uUpdated))
                                {
                                    List<AgentData> updatedUsers = new List<AgentData>();
                                    foreach (JToken user in uUpdated)
                                    {
                                        updatedUsers.Add(user.ToObject<AgentData>(JsonSerializer.Create(settings)));
                                    }
                                    AgentsUpdated?.Invoke(this, new AgentUpdatedEventArgs<AgentData>(updatedUsers));
                                }
                                if (users.TryGetValue("removed", out JToken uRemoved))
                                {
                                    List<int> removedUsersId = new List<int>();
                                    foreach (JToken user in uRemoved)
                                    {
                                        // Removed users are read only through user_id; entries
                                        // without it or with a non-numeric value are skipped. For
                                        // example, [{"user_id":"42"},{"user_id":"x"},{}] yields
                                        // [42].
                                        if (int.TryParse(user["user_id"]?.ToString(), out int agentId))
                                        {
                                            removedUsersId.Add(agentId);
                                        }
                                    }
                                    AgentsRemoved?.Invoke(this, new AgentRemovedEventArgs(removedUsersId));
                                }
                            }
                            break;
                        }
                    case "channels":
                        {
                            if (agentEvent["agent"]["channels"] is JObject channels)
                            {
                                // The four channel sub-lists are raised in the fixed order new,
                                // updated, handled, removed, whatever order they have in the JSON.
                                if (channels.TryGetValue("new", out JToken cNew))
                                {
                                    List<ChannelData> newChannels = new List<ChannelData>();
                                    foreach (JToken channel in cNew)
                                    {
                                        newChannels.Add(channel.ToObject<ChannelData>(JsonSerializer.Create(settings)));
                                    }
                                    ChannelAdded?.Invoke(this, new ChannelAddedEventArgs(newChannels));
                                }
                                if (channels.TryGetValue("updated", out JToken cUpdated))
                                {
                                    List<ChannelData> updatedChannels = new List<ChannelData>();
                                    foreach (JToken channel in cUpdated)
                                    {
                                        updatedChannels.Add(channel.ToObject<ChannelData>(JsonSerializer.Create(settings)));
                                    }
                                    ChannelUpdated?.Invoke(this, new ChannelUpdatedEventArgs(updatedChannels));
                                }
                                if (channels.TryGetValue("handled", out JToken cHandled))
                                {
                                    List<string> handledChannels = new List<string>();
                                    foreach (JToken channel in cHandled)
                                    {
                                        // Handled channels are reported only by zytag. An entry
                                        // without zytag throws and ends processing before
                                        // ChannelRemoved.
                                        handledChannels.Add(channel["zytag"].ToString());
                                    }
                                    ChannelHandled?.Invoke(this, new ChannelHandledEventArgs(handledChannels));
                                }
                                if (channels.TryGetValue("removed", out JToken cRemoved))
                                {
                                    List<ChannelData> removedChannels = new List<ChannelData>();

                                    foreach (JToken channel in cRemoved)
                                    {
                                        // Unlike removed agents and removed queue channels,
                                        // removed channels are deserialized in full as
                                        // ChannelData.
                                        removedChannels.Add(channel.ToObject<ChannelData>(JsonSerializer.Create(settings)));
                                    }
                                    ChannelRemoved?.Invoke(this, new ChannelRemovedEventArgs(removedChannels));
                                }
                            }
                            break;
                        }
                    case "lookup":
                        {
                            if (agentEvent["agent"]["lookup"] is JObject lookup)
                            {
                                string type = lookup["type"]?.ToString();
                                // The parse ignores case, so "url" and "URL" both select
                                // LookupType.Url. A type that does not parse drops the lookup
                                // silently.
                                if (Enum.TryParse(type, true, out LookupType lookupType))
                                {
                                    LookupData lookupData = null;
                                    switch (lookupType)
                                    {
                                        // Each type deserializes the same lookup object into its
                                        // own LookupData subtype. A parsed type with no case here
                                        // leaves lookupData null, so no event is raised.
                                        case LookupType.Dde:
                                            lookupData = lookup.ToObject<DdeLookupData>(JsonSerializer.Create(settings));
                                            break;
                                        case LookupType.Dll:
                                            lookupData = lookup.ToObject<DllLookupData>(JsonSerializer.Create(settings));
                                            break;
                                        case LookupType.Command:
                                            lookupData = lookup.ToObject<CmdLookupData>(JsonSerializer.Create(settings));
                                            break;
                                        case LookupType.Url:
                                            lookupData = lookup.ToObject<UrlLookupData>(JsonSerializer.Create(settings));
                                            break;
                                        case LookupType.Zendesk:
                                            lookupData = lookup.ToObject<ZendeskLookupData>(JsonSerializer.Create(settings));
                                            break;
                                    }
                                    if (lookupData != null)
                                    {
                                        LookupRequest?.Invoke(this, new LookupEventsArgs(lookupData));
                                    }
                                }
                            }
                            break;
                        }
                    default:
                        // This branch covers unlisted section names and the null operation from an
                        // empty or non-object "agent"; no event is raised for either.
                        Log.LogWarningLowLevel(logId, "HandleEvent. Cannot handle unknown event: " + operation);
                        break;
                }
            }
            catch (Exception e)
            {
                // Catches every exception, including ones thrown by subscriber handlers, so
                // HandleEvent never throws to its caller.
                Log.LogExceptionLowLevel(logId, "HandleEvent error:", e);
            }
        }
        #endregion

    }
}
