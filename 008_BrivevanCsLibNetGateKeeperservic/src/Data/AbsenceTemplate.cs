using Newtonsoft.Json;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    /// <summary>
    /// Every member defaults to an empty string, including the time and duration fields, which are
    /// kept as unparsed text.
    /// </summary>
    public class AbsenceTemplate
    {
        /// The <see cref="AbsenceData"/> encoded as a parameter string
        [JsonProperty("template")]
        public string Template { get; set; } = "";

        /// The translated preset description
        [JsonProperty("description")]
        public string Description { get; set; } = "";

        /// The translated subject
        [JsonProperty("subject")]
        public string Subject { get; set; } = "";

        /// The forwarding destination
        [JsonProperty("forward")]
        public string Forward { get; set; } = "";

        /// The localised parameter strings
        [JsonProperty("language")]
        public string Language { get; set; } = "";

        /// The start time
        [JsonProperty("start_time")]
        public string StartTime { get; set; } = "";

        /// Number of minutes the out of office message should last after the time has expired.
        [JsonProperty("duration_minutes")]
        public string DurationMinutes { get; set; } = "";

        /// Absence category. Defined by codes in the configuration.
        [JsonProperty("category")]
        public string Category { get; set; } = "";
    }
}
