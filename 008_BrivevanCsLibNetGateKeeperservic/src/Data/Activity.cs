/*
 * Reads an activity status record from JSON into a typed object, and supplies the converter that
 * turns its start and end times into local DateTime values. Its status value comes from the
 * "value" key, while the other status records use "status". The converters only read: serializing
 * an Activity reaches WriteJson, which throws NotSupportedException.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    public class Activity : IStatus
    {
        [JsonProperty("type"), JsonConverter(typeof(StatusTypeConverter<Status.StatusType>))]
        public Status.StatusType Type { get; set; }
        /// <summary>
        /// Dn has no JsonProperty, so Json.NET binds it only to a key matching the property name;
        /// otherwise the empty default stays.
        /// </summary>
        public string Dn { get; set; } = "";
        [JsonProperty("value"), JsonConverter(typeof(StatusConverter<Status.StatusValue>))]
        public Status.StatusValue Status { get; set; } = global::Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.StatusValue.Unknown;
        [JsonProperty("age_in_seconds")]
        public string AgeInSeconds { get; set; }
        [JsonProperty("display_name")]
        public string DisplayName { get; set; }
        [JsonProperty("template_id")]
        public string TemplateId { get; set; }
        [JsonProperty("icon")]
        public string Icon { get; set; }
        [JsonProperty("start_time"), JsonConverter(typeof(TimeConverter<DateTime>))]
        public DateTime StartTime { get; set; }
        [JsonProperty("end_time"), JsonConverter(typeof(TimeConverter<DateTime>))]
        public DateTime EndTime { get; set; }


    }

    class TimeConverter<T> : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(T);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var st = JToken.Load(reader);

            // By default Json.NET hands ISO-style date strings over as Date tokens. Any other
            // token, including null, gives the current local time, so "end_time": null becomes
            // DateTime.Now. A missing key never reaches this method and leaves DateTime.MinValue.
            if (st.Type == JTokenType.Date)
            {
                return st.Value<DateTime>().ToLocalTime();
            }

            return DateTime.Now;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
