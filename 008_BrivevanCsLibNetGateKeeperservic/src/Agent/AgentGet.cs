/*
 * Sends agent-related read requests over the shared gatekeeper connection and turns each JSON
 * reply into typed data handed to a caller-supplied callback. Each public method follows one path:
 * if the GateKeeper reports Connected, a Create*String helper builds a request shaped like
 * {"get":[{"tag_type":"agent","request_type":...}]}, SendMessage carries it, and the reply
 * delegate passes the raw text to the matching Parse* helper before invoking the callback with the
 * result and value. When not connected, the callback is called at once, before the method returns,
 * with a NotConnected result. The parsers share one pattern: read the first element of the reply's
 * "get" array, check its "result" object, then deserialize the payload, turning any exception into
 * a logged ParseError.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent
{
    public class AgentGet
    {
        /// <summary>
        /// Connection shared with the rest of the library. Each request method reads its Connected
        /// flag and sends through it. It is assigned once in the constructor and never replaced.
        /// </summary>
        private readonly GateKeeper gatekeeper;

        /// <summary>
        /// Internal, so instances are created only inside this assembly and bound to an existing
        /// GateKeeper. Nothing is sent until a request method is called.
        /// </summary>
        internal AgentGet(GateKeeper gateKeeper)
        {
            this.gatekeeper = gateKeeper;
        }

        /// <summary>
        /// Callback for State. On success it receives the State deserialized from the first "get"
        /// entry; otherwise it receives null with a NotConnected, ParseError or server-reported
        /// result.
        /// </summary>
        public delegate void GetStateCallback(GateKeeperResult result, State state);
        /// <summary>
        /// Requests the agent state. A null or empty userId leaves user_id out of the request
        /// entirely (see CreateStateString) instead of sending an empty value.
        /// </summary>
        public void State(string userId, GetStateCallback callback)
        {
            if (gatekeeper.Connected)
            {
                // The anonymous delegate is the reply handler. It parses the message text and
                // always invokes the caller's callback, passing the out result even when the
                // parsed value is null.
                gatekeeper.SendMessage(CreateStateString(userId), delegate (string message)
                {
                    State s = ParseState(message, out GateKeeperResult r);
                    callback(r, s);
                });
            }
            else
            {
                // On the not-connected path the callback runs synchronously on the calling thread
                // with a null value, so callers must handle a null State even though nothing was
                // sent.
                callback(new GateKeeperResult(Result.NotConnected), null);
            }
        }

        /// <summary>
        /// Callback for IsLogoutSafe. The LogoutSafety value is null on every non-Ok result.
        /// </summary>
        public delegate void GetIsLogoutSafeCallback(GateKeeperResult result, LogoutSafety logoutSafety);
        public void IsLogoutSafe(GetIsLogoutSafeCallback callback)
        {
            if (gatekeeper.Connected)
            {
                gatekeeper.SendMessage(CreateIsLogoutSafeString(), delegate (string message)
                {
                    LogoutSafety l = ParseIsLogoutSafe(message, out GateKeeperResult r);
                    callback(r, l);
                });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected), null);
            }
        }

        public delegate void GetQueuesCallback(GateKeeperResult result, QueuesAdded queues);
        /// <summary>
        /// Requests queues and queue members in the given scope. The reply fills both the Queues
        /// and the Agents collections of a single QueuesAdded object (see ParseQueues).
        /// </summary>
        public void Queues(Agent.QueueScope queueScope, GetQueuesCallback callback)
        {
            if (gatekeeper.Connected)
            {
                gatekeeper.SendMessage(CreateQueuesString(queueScope), delegate (string message)
                {
                    QueuesAdded q = ParseQueues(message, out GateKeeperResult r);
                    callback(r, q);
                });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected), null);
            }
        }

        public delegate void GetUsersCallback(GateKeeperResult result, List<AgentData> users);
        /// <summary>
        /// Requests agents for the scope. The enum is sent as its wire string, and a value outside
        /// the four mapped cases goes out as "unknown".
        /// </summary>
        public void Agents(Agent.AgentScope agentScope, GetUsersCallback callback)
        {
            if (gatekeeper.Connected)
            {
                gatekeeper.SendMessage(CreateUsersString(agentScope), delegate (string message)
                {
                    List<AgentData> a = ParseUsers(message, out GateKeeperResult r);
                    callback(r, a);
                });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected), null);
            }
        }

        public delegate void GetSpyAgentsCallback(GateKeeperResult result, List<SpyAgentData> spyAgents);
        /// <summary>
        /// Like Agents, but it asks for request_type users_spy. ParseSpyAgents joins the reply's
        /// users and channels so that each agent can carry its active voice channel.
        /// </summary>
        public void SpyAgents(Agent.SpyAgentScope scope, GetSpyAgentsCallback callback)
        {
            if (gatekeeper.Connected)
            {
                gatekeeper.SendMessage(CreateGetSpyAgentsString(scope), delegate (string message)
                {
                    List<SpyAgentData> s = ParseSpyAgents(message, out GateKeeperResult r);
                    callback(r, s);
                });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected), null);
            }
        }

        /// <summary>
        /// Shared by Channels and CallId. Both deliver a list of ChannelData, but they read
        /// different reply arrays ("channels" versus "calls").
        /// </summary>
        public delegate void GetCallIdCallback(GateKeeperResult result, List<ChannelData> calls);
        public void Channels(GetCallIdCallback callback)
        {
            if (gatekeeper.Connected)
            {
                // Uses request_type channels; ParseChannels reads the reply's "channels" array.
                gatekeeper.SendMessage(CreateChannelsString(), delegate (string message)
                {
                    List<ChannelData> c = ParseChannels(message, out GateKeeperResult r);
                    callback(r, c);
                });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected), null);
            }
        }

        /// <summary>
        /// Same flow as Channels, but with request_type call_id. ParseCallId reads the reply's
        /// "calls" array into the same ChannelData type.
        /// </summary>
        public void CallId(GetCallIdCallback callback)
        {
            if (gatekeeper.Connected)
            {
                gatekeeper.SendMessage(CreateCallIdString(), delegate (string message)
                {
                    List<ChannelData> c = ParseCallId(message, out GateKeeperResult r);
                    callback(r, c);
                });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected), null);
            }
        }

        public delegate void GetCallStatisticsCallback(GateKeeperResult result, CallStatistic callStatistics);
        /// <summary>
        /// Requests call statistics. The userDn argument is sent under the user_id key and, unlike
        /// in State, is always included even when null or empty.
        /// </summary>
        public void CallStatistics(string userDn, GetCallStatisticsCallback callback)
        {
            if (gatekeeper.Connected)
            {
                gatekeeper.SendMessage(CreateCallStatisticsString(userDn), delegate (string message)
                {
                    CallStatistic c = ParseCallStatistics(message, out GateKeeperResult r);
                    callback(r, c);
                });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected), null);
            }
        }

        public delegate void GetCallbackCallback(GateKeeperResult reuslt, CallbackData callbackData);
        /// <summary>
        /// Requests callback data. The request carries nothing beyond the tag and the request type.
        /// </summary>
        public void Callback(GetCallbackCallback callback)
        {
            if (gatekeeper.Connected)
            {
                gatekeeper.SendMessage(CreateCallbackString(), delegate (string message)
                {
                    CallbackData c = ParseCallback(message, out GateKeeperResult r);
                    callback(r, c);
                });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected), null);
            }
        }

        public delegate void GetReasonCodesCallback(GateKeeperResult result, AllReasonCodeData allReasonCodes);
        /// <summary>
        /// Requests reason codes. A non-empty queueName adds a "queue" filter to the request.
        /// ParseReasonCodes takes its single-queue branch whenever the reply holds a "queue"
        /// object.
        /// </summary>
        public void ReasonCodes(string queueName, GetReasonCodesCallback callback)
        {
            if (gatekeeper.Connected)
            {
                gatekeeper.SendMessage(CreateReasonCodeString(queueName), delegate (string message)
                {
                    AllReasonCodeData a = ParseReasonCodes(message, out GateKeeperResult r);
                    callback(r, a);
                });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected), null);
            }
        }

        /// <summary>
        /// Logout codes arrive in the inactive parameter and standby codes in the standby
        /// parameter, both taken from AllReasonCodeData.
        /// </summary>
        public delegate void GetStateReasonCodesCallback(GateKeeperResult result, List<string> inactive, List<string> standby);
        public void StateReasonCodes(GetStateReasonCodesCallback callback)
        {
            if (gatekeeper.Connected)
            {
                gatekeeper.SendMessage(CreateStateReasonCodeString(), delegate (string message)
                {
                    AllReasonCodeData a = ParseReasonCodes(message, out GateKeeperResult r);
                    // Unlike the other methods, this callback never receives null lists. On
                    // NotConnected, ParseError or a server error each list is a new empty List, so
                    // a caller can tell failure apart only by the result. Because it reuses
                    // ParseReasonCodes, a reply holding a "queue" object also yields two empty
                    // lists here.
                    callback(r, a?.LogoutReasonCodes ?? new List<string>(), a?.StandbyReasonCodes ?? new List<string>());
                });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected), new List<string>(), new List<string>());
            }
        }

        public delegate void GetChannelHistoryCallback(GateKeeperResult result, List<ChannelHistory> callHistory);
        /// <summary>
        /// Requests the history of the call identified by zytag; an empty zytag omits the key. Only
        /// the first entry of the reply's "calls" array is read (see ParseChannelHistory).
        /// </summary>
        public void ChannelHistories(string zytag, GetChannelHistoryCallback callback)
        {
            if (gatekeeper.Connected)
            {
                gatekeeper.SendMessage(CreateChannelHistoryString(zytag), delegate (string message)
                {
                    List<ChannelHistory> c = ParseChannelHistory(message, out GateKeeperResult r);
                    callback(r, c);
                });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected), null);
            }
        }

        public delegate void GetKnowledgeBaseCallback(GateKeeperResult result, List<KnowledgeBaseMessage> knowledgeBaseMessages);
        /// <summary>
        /// Requests knowledge-base messages. profileId is always sent; mediaType is sent only when
        /// non-empty.
        /// </summary>
        public void KnowledgeBase(int profileId, string mediaType, GetKnowledgeBaseCallback callback)
        {
            if (gatekeeper.Connected)
            {
                gatekeeper.SendMessage(CreateKnowledgeBaseString(profileId, mediaType), delegate (string message)
                {
                    List<KnowledgeBaseMessage> k = ParseKnowledgeBaseMessage(message, out GateKeeperResult r);
                    callback(r, k);
                });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected), null);
            }
        }

        /// <summary>
        /// Each Create*String helper builds the same envelope: an object whose "get" array holds
        /// exactly one request object with tag_type "agent", a request_type and optional filters.
        /// For example, userId "42" yields
        /// {"get":[{"tag_type":"agent","request_type":"state","user_id":"42"}]}, written with
        /// indentation because JObject.ToString() formats indented.
        /// </summary>
        private string CreateStateString(string userId)
        {
            JObject message = new JObject();
            JArray get = new JArray();

            JObject request = new JObject();
            request["tag_type"] = "agent";
            request["request_type"] = "state";
            // A null or empty userId leaves user_id out instead of sending an empty string.
            if (!string.IsNullOrEmpty(userId))
            {
                request["user_id"] = userId;
            }
            get.Add(request);

            message.Add("get", get);

            return message.ToString();
        }

        /// <summary>
        /// Takes no parameters; the request carries only the tag and the request type.
        /// </summary>
        private string CreateIsLogoutSafeString()
        {
            JObject message = new JObject();
            JArray get = new JArray();

            JObject request = new JObject();
            request["tag_type"] = "agent";
            request["request_type"] = "is_logout_safe";
            get.Add(request);

            message.Add("get", get);

            return message.ToString();
        }

        private string CreateQueuesString(Agent.QueueScope queueScope)
        {
            JObject message = new JObject();
            JArray get = new JArray();

            JObject request = new JObject();
            request["tag_type"] = "agent";
            request["request_type"] = "queues";
            // ParseQueueScope returns null for an unmapped enum value. The assignment then stores
            // a JSON null, so "scope": null is sent rather than the key being dropped.
            request["scope"] = ParseQueueScope(queueScope);
            get.Add(request);

            message.Add("get", get);

            return message.ToString();
        }

        private string CreateUsersString(Agent.AgentScope agentScope)
        {
            JObject message = new JObject();
            JArray get = new JArray();

            JObject request = new JObject();
            request["tag_type"] = "agent";
            request["request_type"] = "users";
            // The scope string comes from ParseAgentScope; unmapped enum values are sent as the
            // literal "unknown".
            request["scope"] = ParseAgentScope(agentScope);
            get.Add(request);

            message.Add("get", get);

            return message.ToString();
        }

        private string CreateGetSpyAgentsString(Agent.SpyAgentScope spyAgentScope)
        {
            JObject message = new JObject();
            JArray get = new JArray();

            JObject request = new JObject();
            request["tag_type"] = "agent";
            // ParseSpyAgents expects the reply to this request to contain a "channels" array as
            // well as "users"; a missing "channels" key ends as ParseError.
            request["request_type"] = "users_spy";
            request["scope"] = ParseSpyScope(spyAgentScope);
            get.Add(request);

            message.Add("get", get);

            return message.ToString();
        }

        private string CreateCallIdString()
        {
            JObject message = new JObject();
            JArray get = new JArray();

            JObject request = new JObject();
            request["tag_type"] = "agent";
            request["request_type"] = "call_id";
            get.Add(request);

            message.Add("get", get);

            return message.ToString();
        }

        private string CreateChannelsString()
        {
            JObject message = new JObject();
            JArray get = new JArray();

            JObject request = new JObject();
            request["tag_type"] = "agent";
            request["request_type"] = "channels";
            get.Add(request);

            message.Add("get", get);

            return message.ToString();
        }

        private string CreateCallStatisticsString(string userDn)
        {
            JObject message = new JObject();
            JArray get = new JArray();

            JObject request = new JObject();
            request["tag_type"] = "agent";
            request["request_type"] = "call_statistics";
            // user_id is assigned unconditionally, so a null userDn becomes a JSON null value in
            // the request.
            request["user_id"] = userDn;
            get.Add(request);

            message.Add("get", get);

            return message.ToString();
        }

        private string CreateCallbackString()
        {
            JObject message = new JObject();
            JArray get = new JArray();

            JObject request = new JObject();
            request["tag_type"] = "agent";
            request["request_type"] = "callback";
            get.Add(request);

            message.Add("get", get);

            return message.ToString();
        }

        private string CreateReasonCodeString(string queueName)
        {
            JObject message = new JObject();
            JArray get = new JArray();

            JObject request = new JObject
            {
                ["tag_type"] = "agent",
                ["request_type"] = "reason_codes"
            };
            // The queue filter is added only for a non-empty name; otherwise the request carries
            // no queue key.
            if (!string.IsNullOrEmpty(queueName))
            {
                request["queue"] = queueName;
            }
            get.Add(request);

            message.Add("get", get);

            return message.ToString();
        }

        private string CreateStateReasonCodeString()
        {
            JObject message = new JObject();
            JArray get = new JArray();

            // Uses the separate request_type reason_codes_state. The reply is still parsed by
            // ParseReasonCodes, and StateReasonCodes reduces it to the logout and standby lists.
            JObject request = new JObject
            {
                ["tag_type"] = "agent",
                ["request_type"] = "reason_codes_state"
            };
            get.Add(request);

            message.Add("get", get);

            return message.ToString();
        }

        private string CreateChannelHistoryString(string zytag)
        {
            JObject message = new JObject();
            JArray get = new JArray();

            JObject request = new JObject
            {
                ["tag_type"] = "agent",
                ["request_type"] = "call_history"
            };
            // The zytag key is sent only when it is non-empty.
            if (!string.IsNullOrEmpty(zytag))
            {
                request["zytag"] = zytag;
            }
            get.Add(request);

            message.Add("get", get);

            return message.ToString();
        }

        private string CreateKnowledgeBaseString(int profileId, string mediaType)
        {
            JObject message = new JObject();
            JArray get = new JArray();

            // profile_id goes in as an integer JSON value, so 0 or a negative id is still sent;
            // only media_type is optional.
            JObject request = new JObject
            {
                ["tag_type"] = "agent",
                ["request_type"] = "knowledge_base",
                ["profile_id"] = profileId
            };
            if (!string.IsNullOrEmpty(mediaType))
            {
                request["media_type"] = mediaType;
            }

            get.Add(request);

            message.Add("get", get);

            return message.ToString();
        }

        /// <summary>
        /// Maps the queue scope enum to its wire string. Unlike the agent and spy mappers, an
        /// unmapped value yields null rather than "unknown".
        /// </summary>
        private string ParseQueueScope(Agent.QueueScope queueScope)
        {
            switch (queueScope)
            {
                case Agent.QueueScope.All: return "all";
                case Agent.QueueScope.MyCurrentQueues: return "my_current_queues";
                case Agent.QueueScope.MyQueues: return "my_queues";
            }

            return null;
        }

        /// <summary>
        /// Gives the wire names for agent scopes; an unmapped value falls through to "unknown".
        /// </summary>
        private string ParseAgentScope(Agent.AgentScope agentScope)
        {
            switch (agentScope)
            {
                case Agent.AgentScope.All: return "all";
                case Agent.AgentScope.LoggedIn: return "logged_in";
                case Agent.AgentScope.SameQueues: return "same_queues";
                case Agent.AgentScope.SameQueueLoggedIn: return "same_queue_logged_in";
            }

            return "unknown";
        }

        /// <summary>
        /// Produces the same wire strings as ParseAgentScope. The enum member SameQueuesLoggedIn
        /// (plural) still maps to the singular "same_queue_logged_in".
        /// </summary>
        private string ParseSpyScope(Agent.SpyAgentScope spyAgentScope)
        {
            switch (spyAgentScope)
            {
                case Agent.SpyAgentScope.All: return "all";
                case Agent.SpyAgentScope.LoggedIn: return "logged_in";
                case Agent.SpyAgentScope.SameQueues: return "same_queues";
                case Agent.SpyAgentScope.SameQueuesLoggedIn: return "same_queue_logged_in";
            }

            return "unknown";
        }

        /// <summary>
        /// Maps a work state to its wire string. Both Unknown and any unmapped value give
        /// "unknown".
        /// </summary>
        private string ParseWorkState(Agent.WorkState workState)
        {
            switch (workState)
            {
                case Agent.WorkState.Active: return "active";
                case Agent.WorkState.Inactive: return "inactive";
                case Agent.WorkState.InactiveQc: return "inactive_qc";
                case Agent.WorkState.Standby: return "standby";
                case Agent.WorkState.Monitor: return "monitor";
                case Agent.WorkState.Unknown: return "unknown";
            }

            return "unknown";
        }

        /// <summary>
        /// Source tag passed to the low-level exception log by every parser in this class.
        /// </summary>
        private static string logId = "AgentGet";
        /// <summary>
        /// Every Parse* method treats the first element of the reply's "get" array as the answer to
        /// the single request sent. A missing "get" key, or a first entry that is not an object,
        /// gives null and a ParseError; an empty array throws and also ends as ParseError. The
        /// payload is read only when the result element maps to Result.Unknown, and the out result
        /// is then replaced by a plain Ok.
        /// </summary>
        private State ParseState(string message, out GateKeeperResult result)
        {
            try
            {
                JObject reply = JObject.Parse(message);
                JObject firstGet = reply["get"]?[0] as JObject;
                if (firstGet == null)
                {
                    result = new GateKeeperResult(Result.ParseError, message);
                    return null;
                }

                // ParseResultElement receives null when "result" is absent or is not an object.
                // Any value it returns other than Unknown reaches the callback unchanged, paired
                // with a null value.
                result = Service.ParseResultElement(firstGet["result"] as JObject);
                if (result.Result == Result.Unknown)    // Unknown result indicates success
                {
                    result = new GateKeeperResult(Result.Ok);
                }
                else
                {
                    return null;
                }

                // Ignore is set explicitly so that reply properties with no matching member are
                // skipped instead of raising an error.
                JsonSerializerSettings settings = new JsonSerializerSettings
                {
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };

                // The whole first "get" entry, including tag_type and result, is mapped onto
                // State; properties that State does not declare are ignored.
                State state = firstGet.ToObject<State>(JsonSerializer.Create(settings));

                return state;
            }
            catch (System.Exception e)
            {
                // Any exception from parsing or deserializing is logged together with the raw
                // message and reported as a ParseError carrying that message; the caller receives
                // null.
                Brivevan.Cs.Lib.Data.Log.LogExceptionLowLevel(logId, "ParseState, message = " + message, e);
                result = new GateKeeperResult(Result.ParseError, message);
                return null;
            }
        }

        private LogoutSafety ParseIsLogoutSafe(string message, out GateKeeperResult result)
        {
            try
            {
                JObject reply = JObject.Parse(message);
                JObject firstGet = reply["get"]?[0] as JObject;
                if (firstGet == null)
                {
                    result = new GateKeeperResult(Result.ParseError, message);
                    return null;
                }

                result = Service.ParseResultElement(firstGet["result"] as JObject);
                if (result.Result == Result.Unknown)    // Unknown result indicates success
                {
                    result = new GateKeeperResult(Result.Ok);
                }
                else
                {
                    return null;
                }

                JsonSerializerSettings settings = new JsonSerializerSettings
                {
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };

                LogoutSafety logoutSafety = firstGet.ToObject<LogoutSafety>(JsonSerializer.Create(settings));

                return logoutSafety;
            }
            catch (System.Exception e)
            {
                Brivevan.Cs.Lib.Data.Log.LogExceptionLowLevel(logId, "ParseIsLogoutSafe, message = " + message, e);
                result = new GateKeeperResult(Result.ParseError, message);
                return null;
            }
        }

        private QueuesAdded ParseQueues(string message, out GateKeeperResult result)
        {
            try
            {
                JObject reply = JObject.Parse(message);
                JObject firstGet = reply["get"]?[0] as JObject;
                if (firstGet == null)
                {
                    result = new GateKeeperResult(Result.ParseError, message);
                    return null;
                }

                result = Service.ParseResultElement(firstGet["result"] as JObject);
                if (result.Result == Result.Unknown)    // Unknown result indicates success
                {
                    result = new GateKeeperResult(Result.Ok);
                }
                else
                {
                    return null;
                }

                // The container is created only after the result check passes, so a server error
                // returns null rather than an empty QueuesAdded.
                QueuesAdded queuesAdded = new QueuesAdded();

                JsonSerializerSettings settings = new JsonSerializerSettings
                {
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };

                // "queues" and "users" must both be present. A missing key gives null and the
                // foreach throws, turning the whole reply into a ParseError even when the other
                // list was valid.
                foreach (JToken queue in firstGet["queues"])
                {
                    queuesAdded.Queues.Add(queue.ToObject<QueueData>(JsonSerializer.Create(settings)));
                }
                foreach (JToken queue in firstGet["users"])
                {
                    // Entries of "users" become QueueAgentData in the Agents list, kept in reply
                    // order.
                    queuesAdded.Agents.Add(queue.ToObject<QueueAgentData>(JsonSerializer.Create(settings)));
                }

                return queuesAdded;
            }
            catch (System.Exception e)
            {
                Brivevan.Cs.Lib.Data.Log.LogExceptionLowLevel(logId, "ParseQueues, message = " + message, e);
                result = new GateKeeperResult(Result.ParseError, message);
                return null;
            }
        }

        private List<AgentData> ParseUsers(string message, out GateKeeperResult result)
        {
            try
            {
                JObject reply = JObject.Parse(message);
                JObject firstGet = reply["get"]?[0] as JObject;
                if (firstGet == null)
                {
                    result = new GateKeeperResult(Result.ParseError, message);
                    return null;
                }

                result = Service.ParseResultElement(firstGet["result"] as JObject);
                if (result.Result == Result.Unknown)    // Unknown result indicates success
                {
                    result = new GateKeeperResult(Result.Ok);
                }
                else
                {
                    return null;
                }

                JsonSerializerSettings settings = new JsonSerializerSettings
                {
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };
                List<AgentData> users = new List<AgentData>();

                // A missing "users" key throws here and yields ParseError. An empty array yields
                // an empty, non-null list with an Ok result.
                foreach (JToken user in firstGet["users"])
                {
                    users.Add(user.ToObject<AgentData>(JsonSerializer.Create(settings)));
                }

                return users;
            }
            catch (System.Exception e)
            {
                Brivevan.Cs.Lib.Data.Log.LogExceptionLowLevel(logId, "ParseUsers, message = " + message, e);
                result = new GateKeeperResult(Result.ParseError, message);
                return null;
            }
        }

        private List<SpyAgentData> ParseSpyAgents(string message, out GateKeeperResult result)
        {
            try
            {
                JObject reply = JObject.Parse(message);
                JObject firstGet = reply["get"]?[0] as JObject;
                if (firstGet == null)
                {
                    result = new GateKeeperResult(Result.ParseError, message);
                    return null;
                }

                result = Service.ParseResultElement(firstGet["result"] as JObject);
                if (result.Result == Result.Unknown)    // Unknown result indicates success
                {
                    result = new GateKeeperResult(Result.Ok);
                }
                else
                {
                    return null;
                }

                JsonSerializerSettings settings = new JsonSerializerSettings
                {
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };

                // Indexes voice channels by owning agent id. Only the first voice channel per
                // owner is kept; later ones with the same Owner are skipped, and non-voice
                // channels are never indexed.
                Dictionary<int, ChannelData> channelData = new Dictionary<int, ChannelData>();

                // "channels" is read before "users" so the lookup is complete by the time users
                // are processed.
                foreach (JToken channel in firstGet["channels"])
                {
                    ChannelData c = channel.ToObject<ChannelData>(JsonSerializer.Create(settings));
                    if (c.IsVoice && !channelData.ContainsKey(c.Owner))
                    {
                        channelData.Add(c.Owner, c);
                    }
                }

                List<SpyAgentData> spyAgentData = new List<SpyAgentData>();

                foreach (JToken user in firstGet["users"])
                {
                    SpyAgentData a = user.ToObject<SpyAgentData>(JsonSerializer.Create(settings));
                    // Users are matched to channels by comparing AgentId with ChannelData.Owner.
                    // Example: channels [{owner 7, voice}, {owner 7, voice}, {owner 9, not voice}]
                    // with users 7 and 9 give user 7 the first of the two channels and leave user
                    // 9's ActiveChannel untouched.
                    if (channelData.TryGetValue(a.AgentId, out ChannelData c))
                    {
                        a.ActiveChannel = c;
                    }
                    // Every user is returned, matched or not, in reply order.
                    spyAgentData.Add(a);
                }

                return spyAgentData;
            }
            catch (System.Exception e)
            {
                Brivevan.Cs.Lib.Data.Log.LogExceptionLowLevel(logId, "ParseSpyAgents, message = " + message, e);
                result = new GateKeeperResult(Result.ParseError, message);
                return null;
            }
        }

        private List<ChannelData> ParseChannels(string message, out GateKeeperResult result)
        {
            try
            {
                JObject reply = JObject.Parse(message);
                JObject firstGet = reply["get"]?[0] as JObject;
                if (firstGet == null)
                {
                    result = new GateKeeperResult(Result.ParseError, message);
                    return null;
                }

                result = Service.ParseResultElement(firstGet["result"] as JObject);
                if (result.Result == Result.Unknown)    // Unknown result indicates success
                {
                    result = new GateKeeperResult(Result.Ok);
                }
                else
                {
                    return null;
                }

                JsonSerializerSettings settings = new JsonSerializerSettings
                {
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };
                List<ChannelData> channelData = new List<ChannelData>();

                // Every channel is kept, voice or not, in reply order.
                foreach (JToken channel in firstGet["channels"])
                {
                    channelData.Add(channel.ToObject<ChannelData>(JsonSerializer.Create(settings)));
                }

                return channelData;
            }
            catch (System.Exception e)
            {
                Brivevan.Cs.Lib.Data.Log.LogExceptionLowLevel(logId, "ParseChannels, message = " + message, e);
                result = new GateKeeperResult(Result.ParseError, message);
                return null;
            }
        }

        private List<ChannelData> ParseCallId(string message, out GateKeeperResult result)
        {
            try
            {
                JObject reply = JObject.Parse(message);
                JObject firstGet = reply["get"]?[0] as JObject;
                if (firstGet == null)
                {
                    result = new GateKeeperResult(Result.ParseError, message);
                    return null;
                }

                result = Service.ParseResultElement(firstGet["result"] as JObject);
                if (result.Result == Result.Unknown)    // Unknown result indicates success
                {
                    result = new GateKeeperResult(Result.Ok);
                }
                else
                {
                    return null;
                }

                JsonSerializerSettings settings = new JsonSerializerSettings
                {
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };
                List<ChannelData> channels = new List<ChannelData>();

                // CallId reads the "calls" array, not "channels", into the same ChannelData type;
                // a missing key ends as ParseError.
                foreach (JToken call in firstGet["calls"])
                {
                    channels.Add(call.ToObject<ChannelData>(JsonSerializer.Create(settings)));
                }

                return channels;
            }
            catch (System.Exception e)
            {
                Brivevan.Cs.Lib.Data.Log.LogExceptionLowLevel(logId, "ParseCallId, message = " + message, e);
                result = new GateKeeperResult(Result.ParseError, message);
                return null;
            }
        }

        private CallStatistic ParseCallStatistics(string message, out GateKeeperResult result)
        {
            try
            {
                JObject reply = JObject.Parse(message);
                JObject firstGet = reply["get"]?[0] as JObject;
                if (firstGet == null)
                {
                    result = new GateKeeperResult(Result.ParseError, message);
                    return null;
                }

                result = Service.ParseResultElement(firstGet["result"] as JObject);
                if (result.Result == Result.Unknown)    // Unknown result indicates success
                {
                    result = new GateKeeperResult(Result.Ok);
                }
                else
                {
                    return null;
                }

                JsonSerializerSettings settings = new JsonSerializerSettings
                {
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };

                // As in ParseState, the whole first "get" entry maps onto one CallStatistic
                // object.
                CallStatistic callStatistic = firstGet.ToObject<CallStatistic>(JsonSerializer.Create(settings));

                return callStatistic;
            }
            catch (System.Exception e)
            {
                Brivevan.Cs.Lib.Data.Log.LogExceptionLowLevel(logId, "ParseCallStatistics, message = " + message, e);
                result = new GateKeeperResult(Result.ParseError, message);
                return null;
            }
        }

        private CallbackData ParseCallback(string message, out GateKeeperResult result)
        {
            try
            {
                JObject reply = JObject.Parse(message);
                JObject firstGet = reply["get"]?[0] as JObject;
                if (firstGet == null)
                {
                    result = new GateKeeperResult(Result.ParseError, message);
                    return null;
                }

                result = Service.ParseResultElement(firstGet["result"] as JObject);
                if (result.Result == Result.Unknown)    // Unknown result indicates success
                {
                    result = new GateKeeperResult(Result.Ok);
                }
                else
                {
                    return null;
                }

                JsonSerializerSettings settings = new JsonSerializerSettings
                {
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };

                // The first "get" entry maps directly onto CallbackData; no nested array is read.
                CallbackData callback = firstGet.ToObject<CallbackData>(JsonSerializer.Create(settings));

                return callback;
            }
            catch (System.Exception e)
            {
                Brivevan.Cs.Lib.Data.Log.LogExceptionLowLevel(logId, "ParseCallback, message = " + message, e);
                result = new GateKeeperResult(Result.ParseError, message);
                return null;
            }
        }

        /// <summary>
        /// Accepts two reply shapes. When the first "get" entry holds a "queue" object, only that
        /// queue's ReasonCodeData is added and the other lists are ignored. Otherwise each of
        /// "reason_codes_standby", "reason_codes_logout" and "queues" is read only if it is an
        /// array, so absent lists are skipped instead of causing a failure.
        /// </summary>
        private AllReasonCodeData ParseReasonCodes(string message, out GateKeeperResult result)
        {
            try
            {
                JObject reply = JObject.Parse(message);
                JObject firstGet = reply["get"]?[0] as JObject;
                if (firstGet == null)
                {
                    // This early exit reports ParseError without attaching the raw message, unlike
                    // the catch block below.
                    result = new GateKeeperResult(Result.ParseError);
                    return null;
                }

                result = Service.ParseResultElement(firstGet["result"] as JObject);
                if (result.Result == Result.Unknown)    // Unknown result indicates success
                {
                    result = new GateKeeperResult(Result.Ok);
                }
                else
                {
                    return null;
                }

                JsonSerializerSettings settings = new JsonSerializerSettings
                {
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };

                // Created only after the result check passes. A reply with none of the recognised
                // keys still returns this object with an Ok result and nothing added.
                AllReasonCodeData allReasonCodeData = new AllReasonCodeData();

                // The "is JObject" test fails for a missing or null key, which sends the reply
                // down the multi-list branch.
                if (firstGet["queue"] is JObject)
                {
                    allReasonCodeData.QueueReasonCodes.Add(firstGet["queue"].ToObject<ReasonCodeData>(JsonSerializer.Create(settings)));
                }
                else
                {
                    if (firstGet["reason_codes_standby"] is JArray)
                    {
                        foreach (JToken reasonCode in firstGet["reason_codes_standby"])
                        {
                            // Only each entry's "value" field is kept, as a string. An entry
                            // without that field throws on ToString, and the whole reply becomes a
                            // ParseError.
                            allReasonCodeData.StandbyReasonCodes.Add(reasonCode["value"].ToString());
                        }
                    }
                    if (firstGet["reason_codes_logout"] is JArray)
                    {
                        foreach (JToken reasonCode in firstGet["reason_codes_logout"])
                        {
                            allReasonCodeData.LogoutReasonCodes.Add(reasonCode["value"].ToString());
                        }
                    }
                    if (firstGet["queues"] is JArray)
                    {
                        foreach (JToken reasonCode in firstGet["queues"])
                        {
                            allReasonCodeData.QueueReasonCodes.Add(reasonCode.ToObject<ReasonCodeData>(JsonSerializer.Create(settings)));
                        }
                    }
                }

                return allReasonCodeData;
            }
            catch (System.Exception e)
            {
                Brivevan.Cs.Lib.Data.Log.LogExceptionLowLevel(logId, "ParseReasonCodes, message = " + message, e);
                result = new GateKeeperResult(Result.ParseError, message);
                return null;
            }
        }

        private List<ChannelHistory> ParseChannelHistory(string message, out GateKeeperResult result)
        {
            try
            {
                JObject reply = JObject.Parse(message);
                JObject firstGet = reply["get"]?[0] as JObject;
                if (firstGet == null)
                {
                    result = new GateKeeperResult(Result.ParseError);
                    return null;
                }

                result = Service.ParseResultElement(firstGet["result"] as JObject);
                if (result.Result == Result.Unknown)    // Unknown result indicates success
                {
                    result = new GateKeeperResult(Result.Ok);
                }
                else
                {
                    return null;
                }

                JsonSerializerSettings settings = new JsonSerializerSettings
                {
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };

                List<ChannelHistory> channelHistory = new List<ChannelHistory>();

                // Only the first element of "calls" is examined, and only its "call_history" array
                // is read. A missing "calls" key or an empty array throws and ends as ParseError;
                // a first element that is not an object leaves the list empty with an Ok result.
                if (firstGet["calls"][0] is JObject call)
                {
                    foreach (JToken history in call["call_history"])
                    {
                        // History entries are appended in reply order.
                        channelHistory.Add(history.ToObject<ChannelHistory>(JsonSerializer.Create(settings)));
                    }
                }

                return channelHistory;
            }
            catch (System.Exception e)
            {
                Brivevan.Cs.Lib.Data.Log.LogExceptionLowLevel(logId, "ParseChannelHistory, message = " + message, e);
                result = new GateKeeperResult(Result.ParseError, message);
                return null;
            }
        }

        private List<KnowledgeBaseMessage> ParseKnowledgeBaseMessage(string message, out GateKeeperResult result)
        {
            try
            {
                JObject reply = JObject.Parse(message);
                JObject firstGet = reply["get"]?[0] as JObject;
                if (firstGet == null)
                {
                    // As in ParseReasonCodes, this early ParseError carries no message text.
                    result = new GateKeeperResult(Result.ParseError);
                    return null;
                }

                result = Service.ParseResultElement(firstGet["result"] as JObject);
                if (result.Result == Result.Unknown)    // Unknown result indicates success
                {
                    result = new GateKeeperResult(Result.Ok);
                }
                else
                {
                    return null;
                }

                JsonSerializerSettings settings = new JsonSerializerSettings
                {
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };

                List<KnowledgeBaseMessage> knowledgeBaseMessages = new List<KnowledgeBaseMessage>();

                // The pattern match only binds firstGet to a new name; firstGet is already a non-null JObject
                // here. A missing "knowledge_base" key throws on enumeration and ends in
                // ParseError.
                if (firstGet is JObject knowledgeBase)
                {
                    foreach (JToken message2 in knowledgeBase["knowledge_base"])
                    {
                        knowledgeBaseMessages.Add(message2.ToObject<KnowledgeBaseMessage>(JsonSerializer.Create(settings)));
                    }
                }

                // An empty "knowledge_base" array returns an empty list with an Ok result.
                return knowledgeBaseMessages;
            }
            catch (System.Exception e)
            {
                Brivevan.Cs.Lib.Data.Log.LogExceptionLowLevel(logId, "ParseKnowledgeBaseMessage, message = " + message, e);
                result = new GateKeeperResult(Result.ParseError, message);
                return null;
            }
        }
    }
}
