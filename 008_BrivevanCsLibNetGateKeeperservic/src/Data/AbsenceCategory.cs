/*
 * JSON model for a single absence category, read from its "value" field.
 */
using Newtonsoft.Json;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    public class AbsenceCategory
    {
        /// The category
        [JsonProperty("value")]
        public string Value { get; set; } = "";
    }
}
