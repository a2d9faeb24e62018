/*
 * Describes a system message received as JSON. MessageTypeConverter maps the type string to
 * MessageType, and MessageListConverter extracts an optional list of strings. Both converters
 * implement reading, and on bad input they return Unknown or null rather than throwing. HasList
 * accepts the null list that the list converter can leave behind.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public class SystemMessage
    {
        /// <summary>
        /// Numbered 0 to 12; the upper-case names after PhoneState are aliases and add no new
        /// values.
        /// </summary>
        public enum MessageType
        {
            Unknown = 0,
            Broadcast = 1,
            UnmonitoredWarning = 2,
            MultiLogin = 3,
            SupervisorLogin = 4,
            SupervisorLogout = 5,
            DialFailed = 6,
            Invalidate = 7,
            BreakThrough = 8,
            AcceptRequest = 9,
            Error = 10,
            Warning = 11,
            // the switch plug-in's softphone (038) names this one too
            PhoneState = 12,
            BROADCAST = Broadcast,
            MULTILOGIN = MultiLogin,
            SUPERVISORLOGIN = SupervisorLogin,
            SUPERVISORLOGOUT = SupervisorLogout,
            DIALFAILED = DialFailed,
            BREAKTHROUGH = BreakThrough,
            /// <summary>
            /// ERROR shares 7 with Invalidate, and WARNING shares 2 with UnmonitoredWarning, rather
            /// than Error (10) or Warning (11). A check against MessageType.ERROR therefore matches
            /// Invalidate messages.
            /// </summary>
            ERROR = Invalidate,
            WARNING = UnmonitoredWarning
        }

        /// <summary>
        /// Only eight lower-case strings are recognised, so BreakThrough, Error, Warning and
        /// PhoneState are never produced from JSON; such messages arrive as Unknown.
        /// </summary>
        [JsonProperty("type")]
        [JsonConverter(typeof(MessageTypeConverter<MessageType>))]
        public MessageType Type { get; set; } = MessageType.Unknown;

        [JsonProperty("message")]
        public string Message { get; set; } = "";

        [JsonProperty("list")]
        [JsonConverter(typeof(MessageListConverter<string>))]
        public List<string> List { get; set; } = new List<string>();

        /// <summary>
        /// False both for an empty list and for the null that MessageListConverter returns when the
        /// token is not an array or the read fails.
        /// </summary>
        public bool HasList => List != null && List.Any();
    }

    public class MessageTypeConverter<T> : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(T);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Matching is exact, so "Broadcast" gives Unknown. A number, a null or any exception
            // also gives Unknown, so a bad type never stops the message from loading.
            try
            {
                JToken token = JToken.Load(reader);
                if (token.Type == JTokenType.String)
                {
                    switch (token.ToObject<string>())
                    {
                        case "broadcast":
                            return SystemMessage.MessageType.Broadcast;
                        case "multilogin":
                            return SystemMessage.MessageType.MultiLogin;
                        case "unmonitored_warning":
                            return SystemMessage.MessageType.UnmonitoredWarning;
                        case "supervisor_login":
                            return SystemMessage.MessageType.SupervisorLogin;
                        case "supervisor_logout":
                            return SystemMessage.MessageType.SupervisorLogout;
                        case "dial_failed":
                            return SystemMessage.MessageType.DialFailed;
                        case "invalidate":
                            return SystemMessage.MessageType.Invalidate;
                        case "accept_request":
                            return SystemMessage.MessageType.AcceptRequest;
                        default:
                            return SystemMessage.MessageType.Unknown;
                    }
                }
                return SystemMessage.MessageType.Unknown;
            }
            catch
            {
                return SystemMessage.MessageType.Unknown;
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }
    }

    public class MessageListConverter<T> : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(T);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            try
            {
                JToken token = JToken.Load(reader);
                // Example: [{"value":"a"},{}] gives ["a",""], because a missing value becomes an
                // empty string. Elements that are not objects, as in ["a"], make Value throw, and
                // the catch turns that into a logged null.
                if (token != null && token.Type == JTokenType.Array)
                {
                    List<string> returnList = new List<string>();

                    foreach (JToken child in token.Children())
                    {
                        returnList.Add(child.Value<string>("value") ?? "");
                    }

                    return returnList;
                }
                return null;
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel("SystemMessageParser", "Unable to parse system message", ex);
                return null;
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }
    }
}
