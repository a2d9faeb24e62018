/*
 * Maps a JSON forward setting onto a Forward object. Its "type" string goes through
 * ForwardTypeConverter to a ForwardType, and any string it doesn't recognise becomes
 * ForwardType.Unknown. Its "level" is read by the serializer's default enum handling. The
 * converter works in one direction only, so a Forward can be read from JSON but not written back
 * with its type.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    public class Forward
    {
        /// The forward destination
        [JsonProperty("target")]
        public string Destination { get; set; } = "";

        /// The forward type (busy, no answer etc.)
        [JsonProperty("type")]
        [JsonConverter(typeof(ForwardTypeConverter<ForwardType>))]
        public ForwardType ForwardType { get; set; } = ForwardType.Unknown;

        /// The forward level
        [JsonProperty("level")]
        public ForwardLevel ForwardLevel { get; set; } = ForwardLevel.Unknown;
    }

    /// The JsonConverter to parse ForwardType - used when deserializing
    internal class ForwardTypeConverter<T> : JsonConverter
    {
        /// <summary>
        /// Writing is not supported, so serializing a Forward through this converter throws.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new System.NotSupportedException();
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            var token = JToken.Load(reader);

            // Only a string token is matched, and the match is case-sensitive. A number, null or
            // an unlisted string such as "Busy" falls through to ForwardType.Unknown instead of
            // failing the whole object.
            if (token.Type == JTokenType.String)
            {
                switch (token.Value<string>())
                {
                    case "normal":
                        return ForwardType.Normal;
                    case "busy":
                        return ForwardType.Busy;
                    case "no_answer":
                        return ForwardType.NoAnswer;
                    case "not_reached":
                        return ForwardType.NotReached;
                    case "remote_office":
                        return ForwardType.RemoteOffice;
                }
            }
            return ForwardType.Unknown;
        }
        /// <summary>
        /// This only matters if the converter is registered in serializer settings; through the
        /// attribute on ForwardType it is used directly.
        /// </summary>
        public override bool CanConvert(System.Type objectType)
        {
            return objectType == typeof(T);
        }
    }
}
