/*
 * Describes a queue as read from JSON: its identity, media type, opening and wrap-up settings,
 * subscription state, the subscribed agents and the channels waiting in it. Nested converters
 * shape the input: the type string is mapped onto QueueType, and subscriptions may come as a
 * single object or an array. Equality is by Id alone. The Is*Queue, AgentCount and ChannelCount
 * members are computed from the stored fields on each read.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public class QueueData: IEquatable<QueueData>
    {
        [JsonProperty("name")]
        public String Name { get; set; } = "";
        
        [JsonProperty("queue_number")]
        public String Number { get; set; } = "";
        
        [JsonProperty("id")]
        public String Id { get; set; } = "";
        /// <summary>
        /// Strings such as "Switch" are mapped by QueueTypeConverter; a missing field leaves the
        /// Unknown default.
        /// </summary>
        [JsonProperty("type")]
        [JsonConverter(typeof(QueueTypeConverter<QueueType>))]
        public QueueType Type { get; set; } = QueueType.Unknown;
        
        [JsonProperty("chat_type")]
        public ChatType ChatType { get; set; } = ChatType.Unknown;
        
        [JsonProperty("is_public")]
        public bool IsPublic { get; set; } = false;
        [JsonProperty("warning_seconds")]
        public int WarningSeconds { get; set; } = 0;
        [JsonProperty("open")]
        public bool Open { get; set; } = false;
        
        /// <summary>
        /// -1 remains when wrapup_time is absent, which tells a missing value apart from an
        /// explicit 0.
        /// </summary>
        [JsonProperty("wrapup_time")]
        public int WrapupTime { get; set; } = -1;
        
        [JsonProperty("color")]
        public String Color { get; set; } = "#00FFFFFF";
        
        [JsonProperty("subscribed")]
        public bool Subscribed { get; set; } = false;
        [JsonProperty("can_subscribe")]
        public bool CanSubscribe { get; set; } = false;

        /// <summary>
        /// -1 remains when backup_ready is absent.
        /// </summary>
        [JsonProperty("backup_ready")]
        public int BackupReady { get; set; } = -1;
        [JsonProperty("standby_active")]
        public bool StandbyActive { get; set; } = false;

        [JsonProperty("service_goal_secs")]
        public int ServiceGoalSeconds { get; set; } = 0;

        /// <summary>
        /// Accepts a single subscription object as well as an array, and either way yields a list,
        /// so AgentCount is 1 for a single object.
        /// </summary>
        [JsonProperty("subscriptions")]
		[JsonConverter(typeof(SingleOrArrayConverter<Subscription>))]
        public List<Subscription> Subscriptions { get; set; } = new List<Subscription>();

        [JsonProperty("channels")]
        public List<QueueChannelData> Channels { get; set; } = new  List<QueueChannelData>();

        [JsonProperty("max_channels")] 
        public int MaxChannels { get; set; } = -1;
        
        /// <summary>
        /// Compares by Id only, so two queues with the same Id but different names are equal; a
        /// null other gives false because Id.Equals(null) is false.
        /// </summary>
        public bool Equals(QueueData other)
        {            
            return Id.Equals(other?.Id);
        }

        public bool IsVoiceQueue => Type == QueueType.Voice;
        public bool IsChatQueue => Type == QueueType.Chat;
        public bool IsMailQueue => Type == QueueType.Mail;
        public bool IsSocialQueue => Type == QueueType.Social;

        /// <summary>
        /// Counts the subscription entries exactly as they were read from JSON.
        /// </summary>
        public int AgentCount => Subscriptions.Count;

        public int ChannelCount => Channels.Count;
        
        /// <summary>
        /// Unlike the converter in LogoutSafety, array elements are converted whole, without
        /// reading a nested property.
        /// </summary>
        class SingleOrArrayConverter<T> : JsonConverter
		{
		    public override bool CanConvert(Type objectType) => objectType == typeof(List<T>);
		
		    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		    {
		        var token = JToken.Load(reader);
		        if (token.Type == JTokenType.Array)
		        {
		            List<T> list = new List<T>();
		            foreach (var item in token.Children())
		            {
		                list.Add(item.ToObject<T>());
		            }
		
		            return list;
		        }

		        return new List<T> {token.ToObject<T>()};
		    }
		
		    public override bool CanWrite => false;
		
		    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) => throw new NotSupportedException();
		}
		
		/// <summary>
		/// Builds the list from the call_time property of each array element, or from the whole
		/// token when a single value is given.
		/// </summary>
		class SingleOrArrayCallsConverter<T> : JsonConverter
		{
		    public override bool CanConvert(Type objectType) => objectType == typeof(List<T>);
		
		    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		    {
		        var token = JToken.Load(reader);
		        if (token.Type == JTokenType.Array)
		        {
		            List<T> list = new List<T>();
		            foreach (var item in token.Children())
		            {
		                list.Add(item["call_time"].ToObject<T>());
		            }
		
		            return list;
		        }

		        return new List<T> {token.ToObject<T>()};
		    }
		
		    public override bool CanWrite => false;
		
		    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) => throw new NotSupportedException();
		}


		/// <summary>
		/// Both "Switch" and "ContactCenter" map to Voice. A non-string token, or any other string
		/// including one with different casing, yields Unknown. Writing is not supported.
		/// </summary>
		class QueueTypeConverter<T> : JsonConverter
		{
		    public override bool CanConvert(Type objectType) => objectType == typeof(QueueType);
		
		    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		    {
		        var token = JToken.Load(reader);
		        if (token.Type == JTokenType.String)
		        {
		            switch (token.ToString())
		            {     
		                case "Switch":
		                case "ContactCenter":
							return QueueType.Voice;
		                case "Chat":
		                    return QueueType.Chat;
		                case "Mail":
		                    return QueueType.Mail;
		                case "Social":
		                    return QueueType.Social;
		            }
		
		        }
				return QueueType.Unknown;
		    }
		
		    public override bool CanWrite => false;
		
		    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) => throw new NotSupportedException();
		}
	}
}
