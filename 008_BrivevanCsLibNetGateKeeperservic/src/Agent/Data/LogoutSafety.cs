/*
 * Reads a logout-safety answer from JSON: whether logging out is safe, an owner flag, and a list
 * of reasons. A private converter lets reasons arrive either as a single value or as an array of
 * objects. When fields are absent, the object defaults to safe with no reasons.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public class LogoutSafety
    {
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
                        // Each array element must be an object with a "value" property; that
                        // property, not the element itself, becomes the list entry.
                        list.Add(item["value"].ToObject<T>());
                    }

                    return list;
                }
                
                // A lone value is converted whole and wrapped in a one-item list.
                return new List<T> {token.ToObject<T>()};
            }

            public override bool CanWrite => false;

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) => throw new NotSupportedException();
        }
        [JsonProperty("is_logout_safe")]
        public Boolean IsLogoutSafe { get; set; } = true;
        [JsonProperty("owner")]
        public Boolean Owner { get; set; } = false;
        
        [JsonProperty("reasons")]
        [JsonConverter(typeof(SingleOrArrayConverter<String>))]
        public List<String> Reasons { get; set; } = new List<string>();
    }

}
