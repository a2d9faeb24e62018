using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    /// <summary>
    /// Strings default to empty rather than null when the member is missing from the JSON.
    /// </summary>
    public class AbsenceData
    {
        /// The owner DN
        [JsonProperty("user_id")]
        public string Dn { get; set; } = "";
        /// Is true if the Dn property is set
        public bool HasDn => !string.IsNullOrEmpty(Dn);

        /// The From date and time in ISO 8601
        [JsonProperty("from")]
        public string From { get; set; } = "";

        /// The To date and time in ISO 8601
        [JsonProperty("to")]
        public string To { get; set; } = "";

        /// The translated category
        [JsonProperty("subject")]
        public string Subject { get; set; } = "";

        /// The Text used in the out of office message
        [JsonProperty("value")]
        public string Value { get; set; } = "";
        /// The absence categories
        [JsonProperty("categories")]
        public List<AbsenceCategory> Categories { get; set; } = new List<AbsenceCategory>();

        /// Number of Categories
        public int CategoriesCount => Categories?.Count ?? 0;

        /// Is true if there is at least one category
        public bool HasCategory => Categories?.Any() ?? false;
    }
}
