/*
 * Records one past link read from JSON: the agent, the target, the extension, the duration and a
 * text timestamp. ParsedTimestamp converts the text to local time, while CompareTo and equality
 * work on the raw text and on identity.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public class LastLinks : IEquatable<LastLinks>, IComparable<LastLinks>
    {
        [JsonProperty("agent_link")]
        public bool IsAgentLink { get; set; } = false;
        [JsonProperty("agent")]
        public string AgnetDn { get; set; } = "";
        [JsonProperty("agent_name")]
        public string AgentName { get; set; } = "";
        [JsonProperty("to")]
        public string To { get; set; } = "";
        [JsonProperty("to_extension")]
        public string ToExtension { get; set; } = "";
        /// <summary>
        /// -1 stays when the JSON carries no duration_seconds, which sets it apart from a real
        /// zero-second link.
        /// </summary>
        [JsonProperty("duration_seconds")]
        public int DurationSec { get; set; } = -1;
        [JsonProperty("timestamp")]
        public string Timestamp { get; set; } = "";
        public DateTime ParsedTimestamp
        {
            get
            {
                // The exact format uses the invariant culture, so the date separator in "/" is
                // a literal slash; any other shape falls back to DateTime.MinValue.
                bool success = DateTime.TryParseExact(Timestamp, "MM/dd/yyyy HH:mm:ss",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime parsedDT);
                if (success)
                {
                    // DateTimeStyles.None leaves Kind unspecified, and ToLocalTime treats such a
                    // value as UTC before shifting it to the local zone.
                    return parsedDT.ToLocalTime();
                }

                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// A null other sorts after this one. Otherwise the order is that of the raw Timestamp
        /// strings, compared by the current culture, not that of ParsedTimestamp.
        /// </summary>
        public virtual int CompareTo(LastLinks other)
        {
            if (other == null)
                return -1;

            // Compare for reference equality.
            if (object.ReferenceEquals(this, other))
                return 0;
            
            return Timestamp.CompareTo(other.Timestamp);
        }

        bool IEquatable<LastLinks>.Equals(LastLinks other)
        {
            return this == other;
        }
    }
}
