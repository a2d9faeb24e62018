/*
 * Models one note attached to a channel, bound to snake_case JSON names, and turns it back into
 * JSON for sending. ToJObject emits only non-empty fields plus a fixed tag_type of "note".
 * ToBase64JObjectString wraps that object in a notes array and base64-encodes the compact UTF-8
 * text. IsOwnNote compares the note's owner with the shared OwnAgentInfo.Dn, so its answer depends
 * on OwnAgentInfo.Update having run.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public class ChannelNote: IEquatable<ChannelNote>
    {
        [JsonProperty("timestamp")]
        public String Timestamp { get; set; } = "";
        [JsonProperty("agent_name")]
        public String AgentName { get; set; } = "";
        [JsonProperty("message")]
        public String Message { get; set; } = "";
        [JsonProperty("on_behalf_name")]
        public String OnBehalfName { get; set; } = "";
        [JsonProperty("on_behalf_number")]
        public String OnBehalfNumber { get; set; } = "";
        [JsonProperty("dial_to_name")]
        public String DialToName { get; set; } = "";
        [JsonProperty("dial_to_number")]
        public String DialToNumber { get; set; } = "";
        [JsonProperty("owner_dn")]
        public String OwnerDn { get; set; } = "";
        
        
        /// <summary>
        /// Before OwnAgentInfo.Update runs Dn is empty, so only notes with an empty OwnerDn count
        /// as own.
        /// </summary>
        public bool IsOwnNote => OwnerDn.Equals(OwnAgentInfo.Dn);

        /// <summary>
        /// Parses with the current culture and throws FormatException on an empty or unparsable
        /// Timestamp; "g" gives short date plus short time.
        /// </summary>
        public String TimestampInLocalTime => DateTime.Parse(Timestamp).ToLocalTime().ToString("g");

        /// <summary>
        /// Uses the == operator, which this class does not overload, so only the same instance
        /// counts as equal.
        /// </summary>
        public bool Equals(ChannelNote other)
        {
            return this == other;
        }

        public JObject ToJObject()
        {
            JObject jNote = new JObject();
            jNote["tag_type"] = "note";
            if (!String.IsNullOrEmpty(Timestamp))
            {
                jNote["timestamp"] = Timestamp;
            }

            if (!String.IsNullOrEmpty(AgentName))
            {
                jNote["agent_name"] = AgentName;
            }

            if(!String.IsNullOrEmpty(DialToNumber))
            {
                jNote["dial_to_number"] = DialToNumber;
            }

            if (!String.IsNullOrEmpty(DialToName))
            {
                jNote["dial_to_name"] = DialToName;
            }

            if(!String.IsNullOrEmpty(OnBehalfNumber))
            {
                jNote["on_behalf_number"] = OnBehalfNumber;
            }

            if (!String.IsNullOrEmpty(OnBehalfName))
            {
                jNote["on_behalf_name"] = OnBehalfName;
            }

            if(!String.IsNullOrEmpty(Message))
            {
                jNote["message"] = Message;
            }

            if(!String.IsNullOrEmpty(OwnerDn))
            {
                jNote["owner_dn"] = OwnerDn;
            }

            return jNote;
        }

        public string ToBase64JObjectString()
        {
            JObject jBody = new JObject();
            jBody.Add("notes", new JArray() {ToJObject()});
            // Example: a note with only Message "hi" becomes
            // {"notes":[{"tag_type":"note","message":"hi"}]} before it is encoded.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(jBody.ToString(Formatting.None));
            return Convert.ToBase64String(bytes);
        }
    }
}
