/*
 * Turns the string form of an agent device in JSON into an Agent.AgentDevice value when Json.NET
 * reads it; State attaches it to its AgentDevice property. It implements reading only.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    /// <summary>
    /// The type parameter only decides which type CanConvert accepts; ReadJson returns an
    /// Agent.AgentDevice value whatever T is.
    /// </summary>
    class AgentDeviceConverter<T> : JsonConverter
    {
        public override bool CanConvert(System.Type objectType)
        {
            return (objectType == typeof(T));
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            JToken token = JToken.Load(reader);
            // Matching is exact and case-sensitive, so "SIP" or " sip" falls to the default case
            // and yields Unknown. A token that is not a string, such as a number or null, also
            // yields Unknown.
            if (token.Type == JTokenType.String)
            {
                switch (token.ToString())
                {
                    case "broadtouch":
                        return Agent.AgentDevice.BroadTouch;
                    case "broadworks":
                        return Agent.AgentDevice.BroadWorks;
                    case "internal_broadworks":
                        return Agent.AgentDevice.InternalBroadWorks;
                    case "internal_brivevan_mediaserver":
                        return Agent.AgentDevice.InternalBrivevanMediaServer;
                    case "cisco":
                        return Agent.AgentDevice.Cisco;
                    case "lync":
                        return Agent.AgentDevice.Lync;
                    case "mobile":
                        return Agent.AgentDevice.Mobile;
                    case "sip":
                        return Agent.AgentDevice.SIP;
                    case "none":
                        return Agent.AgentDevice.None;
                    default:
                        return Agent.AgentDevice.Unknown;
                }
            }
            return Agent.AgentDevice.Unknown;
        }

        /// <summary>
        /// Returning false makes Json.NET leave this converter out when writing, so the properties
        /// it is attached to are written the serializer's own way and WriteJson is not reached.
        /// </summary>
        public override bool CanWrite { get { return false; } }

        /// <summary>
        /// If serializing to JSON is needed
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="value"></param>
        /// <param name="serializer"></param>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new System.NotImplementedException();
        }
    }
}
