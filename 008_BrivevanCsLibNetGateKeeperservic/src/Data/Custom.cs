using Newtonsoft.Json;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    /// Holds information about a custom status
    public class Custom : IStatus
    {
        /// type
        [JsonProperty("type")]
        [JsonConverter(typeof(StatusTypeConverter<Status.StatusType>))]
        public Status.StatusType Type { get; set; }

        /// DN of client
        public string Dn { get; set; } = "";

        /// status
        [JsonProperty("status")]
        [JsonConverter(typeof(StatusConverter<Status.StatusValue>))]
        public Status.StatusValue Status { get; set; } = Data.Status.StatusValue.Unknown;

        /// Age of the status in seconds
        [JsonProperty("age_in_seconds")]
        public string AgeInSeconds { get; set; } = "";

        /// Text for custom status
        [JsonProperty("text")]
        public string Text { get; set; } = "";
    }

}
