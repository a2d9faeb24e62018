using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    /// <summary>
    /// Identity is the server call id only, so two snapshots of the same call in different states
    /// compare equal.
    /// </summary>
    public class Call : IEquatable<Call>
    {
        /// <summary>
        /// Prefers "Name (number)", then the number alone, then the remote extension; a name
        /// without a number falls back to the extension.
        /// </summary>
        public override string ToString()
        {
            if (CallInformation != null)
            {
                if (CallInformation.HasName && CallInformation.HasPhoneNumber)
                {
                    return $"{CallInformation.Name} ({CallInformation.PhoneNumber})";
                }
                else if (CallInformation.HasPhoneNumber)
                {
                    return $"{CallInformation.PhoneNumber}";
                }
                return RemoteExtension;
            }
            else
            {
                return RemoteExtension;
            }
        }

        /// Calls are equal when they have the same call id
        public bool Equals(Call other)
        {
            // Equals is not paired with a GetHashCode override, so hashing collections do not use
            // this equality.
            if (other != null)
            {
                return CallId == other.CallId;
            }
            return false;
        }

        /// The internal id of the brivevan tap server
        [JsonProperty("call_id")]
        public string CallId { get; set; } = "";

        /// If the call can be answered
        [JsonProperty("can_answer_call")]
        public bool CanAnswer { get; set; } = false;

        /// The call state
        [JsonProperty("status")]
        [JsonConverter(typeof(CallStateConverter<CallState>))]
        public CallState CallState { get; set; } = CallState.Unknown;

        /// If the call is incoming (true) or outgoing (false)
        [JsonProperty("incoming")]
        public bool IsIncoming { get; set; } = false;

        /// The call duration in seconds
        [JsonProperty("duration_seconds")]
        public int Duration { get; set; } = 0;

        /// Dn of remote client
        [JsonProperty("remote_extension")]
        public string RemoteExtension { get; set; } = "";

        /// Is true if we have the original called phone number
        public bool HasOriginalTo => !string.IsNullOrEmpty(OriginalTo);

        /// The original number called
        [JsonProperty("original_to_extension")]
        public string OriginalTo { get; set; } = "";

        /// Is true if we have the original called name
        public bool HasOriginalToName => !string.IsNullOrEmpty(OriginalToName);

        /// The original name called
        [JsonProperty("original_to_name")]
        public string OriginalToName { get; set; } = "";

        /// CallInformation object - if we have the contactdetails from Brivevan.TAP
        [JsonProperty("id")]
        public CallInformation CallInformation { get; set; } = null;

        /// Is true if we have the callInformation object
        public bool HasCallInfomation => CallInformation != null;
    }

    // https://www.newtonsoft.com/json/help/html/JsonConverterGeneric.htm
    internal class CallStateConverter<T> : JsonConverter
    {

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(T);
        }

        /// <summary>
        /// Any value that is not one of the listed strings, or not a string at all, maps to Unknown
        /// instead of throwing.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var token = JToken.Load(reader);

            if (token.Type == JTokenType.String)
            {
                switch (token.Value<string>())
                {
                    case "on_hook":
                        return CallState.OnHook;
                    case "alerting":
                        return CallState.Alerting;
                    case "dialing":
                        return CallState.Dialing;
                    case "talking":
                        return CallState.Talking;
                    case "off_hook":
                        return CallState.OffHook;
                    // The wire value "on_hold" maps to Held.
                    case "on_hold":
                        return CallState.Held;
                    case "bridged":
                        return CallState.Bridged;
                }
            }
            return CallState.Unknown;
        }

        /// <summary>
        /// Only reading is supported; serializing a Call with this converter throws.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
