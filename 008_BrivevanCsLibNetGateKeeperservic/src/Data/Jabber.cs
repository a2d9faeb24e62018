using Newtonsoft.Json;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    /// Holds information about Cisco Unified Presence status
    public class Jabber : IStatus
    {
        /// DN of client
        public string Dn { get; set; } = "";

        /// type
        [JsonProperty("type")]
        [JsonConverter(typeof(StatusTypeConverter<Status.StatusType>))]
        public Status.StatusType Type { get; set; }

        /// status
        [JsonProperty("status")]
        [JsonConverter(typeof(StatusConverter<Status.StatusValue>))]
        public Status.StatusValue Status { get; set; } = Data.Status.StatusValue.Unknown;

        /// Age of the status in seconds
        [JsonProperty("age_in_seconds")]
        public string AgeInSeconds { get; set; } = "";

        /// URI of client
        [JsonProperty("uri")]
        public string Uri { get; set; }

        /// Text for custom status
        [JsonProperty("text")]
        public string Text { get; set; } = "";

        /// Location for custom status
        [JsonProperty("location")]
        public string Location { get; set; } = "";
    }
}
