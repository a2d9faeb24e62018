/*
 * Defines the JSON-bound data shapes for agents, call forwarding, reason codes, callbacks and call
 * statistics, all read with Newtonsoft.Json. AgentData maps server fields onto typed properties.
 * Its defaults stand whenever a field is absent from the payload. Two read-only converters turn
 * loosely typed strings into a scope-flag object and a forward-type enum. CallbackData exposes its
 * call id as channel information that is built anew on every read.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Events;
using Log = Brivevan.Cs.Lib.Data.Log;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{

    public class AgentData : IEquatable<AgentData>
    {
        [JsonProperty("name")] public string Name { get; set; } = "";
        /// <summary>
        /// Stays -1 when the payload carries no user_id.
        /// </summary>
        [JsonProperty("user_id")] public int AgentId { get; set; } = -1;
        [JsonProperty("state")] public Agent.AgentState State { get; set; } = Agent.AgentState.Unknown;
        [JsonProperty("work_state")] public Agent.WorkState Workstate { get; set; } = Agent.WorkState.Unknown;
        [JsonProperty("work_state_reason")] public string WorkStateReason { get; set; } = "";
        [JsonProperty("distribution_mode")] public Agent.DistributionMode DistributionMode { get; set; } = Agent.DistributionMode.Unknown;
        [JsonProperty("follow_me")] public bool InFollowMe { get; set; } = false;
        [JsonProperty("device_type")] public string DeviceType { get; set; } = "";

        [JsonProperty("mail_enabled")] public bool MailEnabled { get; set; } = true;

        [JsonProperty("chat_enabled")] public bool LyncChatEnabled { get; set; } = true;
        /// <summary>
        /// Has no JsonProperty attribute, so Json.NET binds it by its own property name. It keeps
        /// true when no such field arrives.
        /// </summary>
        public bool XmppChatEnabled { get; set; } = true;

        [JsonProperty("social_enabled")] public bool SocialEnabled { get; set; } = true;

        /// <summary>
        /// Bound by property name like XmppChatEnabled, and true unless the payload says otherwise.
        /// </summary>
        public bool CustomChatEnabled { get; set; } = true;

        [JsonProperty("user")] public string Dn { get; set; } = "";
        [JsonProperty("is_logout_safe")] public bool IsLogoutSafe { get; set; } = false;

        [JsonProperty("channels")]
        public List<PrivateQueueChannelData> Channels { get; set; } = new List<PrivateQueueChannelData>();

        /// <summary>
        /// Compares Dn, the same field that Equals relies on, against OwnAgentInfo.Dn.
        /// </summary>
        public bool IsOwnAgent => Dn == OwnAgentInfo.Dn;
        /// <summary>
        /// Exact, case-sensitive comparison, so a device_type of "Mobile" yields false.
        /// </summary>
        public bool MobileAgent => DeviceType == "mobile";

        [JsonProperty("subscriptions")]
        [JsonConverter(typeof(ScopeSubscriptionsConverter<ScopeSubcriptions>))]
        public ScopeSubcriptions ScopeSubcriptions { get; set; }

        /// <summary>
        /// Read-only converter for the subscriptions field. Any non-string token, such as an array
        /// or object, yields a ScopeSubcriptions with default flags. A string is scanned for
        /// substrings, so "agent_scope,queue_scope" sets both flags and "queue_scope" sets only
        /// QueueScope.
        /// </summary>
        private class ScopeSubscriptionsConverter<T> : JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                return objectType == typeof(ScopeSubcriptions);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                JToken jToken = JToken.Load(reader);
                ScopeSubcriptions subs = new ScopeSubcriptions();
                if (jToken.Type == JTokenType.String)
                {
                    if (jToken.ToString().Contains("agent_scope")) subs.AgentScope = true;
                    if (jToken.ToString().Contains("queue_scope")) subs.QueueScope = true;
                }
                return subs;
            }

            /// <summary>
            /// With CanWrite false, Json.NET writes this property with its default handling instead
            /// of calling WriteJson.
            /// </summary>
            public override bool CanWrite => false;
            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }

        public bool Is(Agent.WorkState workstate)
        {
            return Workstate == workstate;
        }

        /// <summary>
        /// Identity rests on Dn alone. A null other passes null to string.Equals, which returns
        /// false.
        /// </summary>
        public bool Equals(AgentData other)
        {
            return Dn.Equals(other?.Dn);
        }
    }

    public class AgentStateForward
    {
        [JsonProperty("forward_type")]
        [JsonConverter(typeof(ForwardTypeConverter<AgentForwardType>))]
        public AgentForwardType ForwardType { get; set; } = AgentForwardType.Unknown;

        [JsonProperty("level")]
        public AgentForwardLevel ForwardLevel { get; set; } = AgentForwardLevel.Unknown;
    }

    /// <summary>
    /// Maps forward_type strings onto AgentForwardType by exact, case-sensitive match. "busy" gives
    /// Busy, while "Busy", a number or null gives Unknown. CanConvert accepts only objects of type
    /// T.
    /// </summary>
    internal class ForwardTypeConverter<T> : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue,
            JsonSerializer serializer)
        {
            var jsonResult = JToken.Load(reader);
            {
                if (jsonResult.Type == JTokenType.String)
                {
                    switch (jsonResult.Value<string>())
                    {
                        case "normal": return AgentForwardType.Normal;
                        case "busy": return AgentForwardType.Busy;
                        case "no_answer": return AgentForwardType.NoAnswer;
                        case "not_reached": return AgentForwardType.NotReached;
                        case "remote_office": return AgentForwardType.RemoteOffice;
                    }
                }
                return AgentForwardType.Unknown;
            }
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(T);
        }
    }

    /// <summary>
    /// Carries no JsonProperty attributes, so its fields bind by property name. Each list starts
    /// empty rather than null.
    /// </summary>
    public class AllReasonCodeData
    {
        public List<string> StandbyReasonCodes { get; set; } = new List<string>();
        public List<string> LogoutReasonCodes { get; set; } = new List<string>();
        public List<ReasonCodeData> QueueReasonCodes { get; set; } = new List<ReasonCodeData>();
    }

    public class CallbackData
    {
        [JsonProperty("queue")]
        public string Queue { get; set; }
        [JsonProperty("phone_number")]
        public string PhoneNumber { get; set; }
        [JsonProperty("call_id")]
        public string CallId { get; set; }
        /// <summary>
        /// Parsing of note is delegated to ChannelNoteConverter. The list starts empty before
        /// deserialization.
        /// </summary>
        [JsonProperty("note")] [JsonConverter(typeof(ChannelNoteConverter<List<ChannelNote>>))]
        public List<ChannelNote> Note { get; set; } = new List<ChannelNote>();

        /// <summary>
        /// Computed on each read. A new ChannelInformation is filled via SetValues only when CallId
        /// is non-empty; otherwise it keeps its own defaults. Changes made to the returned object
        /// are not kept.
        /// </summary>
        public ChannelInformation CallInformation
        {
            get
            {
                var information = new ChannelInformation();
                if (!string.IsNullOrEmpty(CallId)) information.SetValues(CallId);
                return information;
            }
        }

        /// <summary>
        /// Returns the same list instance as Note, not a copy.
        /// </summary>
        public List<ChannelNote> Notes => Note;
    }

    public class CallStatistic
    {
        [JsonProperty("calls_today")]
        public int CallsSameDay { get; set; }
        [JsonProperty("average_duration")]
        public int AverageDuration { get; set; }
    }
}
