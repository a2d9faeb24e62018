/*
 * Describes one channel waiting in a queue, with its call time, tag and last custom queue time,
 * and supplies the converter that reads those times.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public class QueueChannelData
    {
        [JsonProperty("call_time")]
        [JsonConverter(typeof(TimeConverter<DateTime>))]
        public DateTime CallTime { get; set; } = DateTime.Now;
        
        [JsonProperty("zytag")]
        public String ZyTag { get; set; } = "";
        
        [JsonProperty("last_custom_queue_time")]
        [JsonConverter(typeof(TimeConverter<DateTime>))]
        public DateTime? LastCustomQueueTime { get; set; } = null;
    }
    
    class TimeConverter<T> : JsonConverter
    {
        public override bool CanConvert(Type objectType) => objectType == typeof(T);

        /// <summary>
        /// Only a token the reader has already recognised as a date is used, converted to local
        /// time. Any other token yields DateTime.Now at the moment of reading, so such a channel
        /// appears to have just arrived.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var token = JToken.Load(reader);
            if (token.Type == JTokenType.Date)
            {
                return token.Value<DateTime>().ToLocalTime();
            }
                
            return DateTime.Now;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) => throw new NotSupportedException();
    }
}
