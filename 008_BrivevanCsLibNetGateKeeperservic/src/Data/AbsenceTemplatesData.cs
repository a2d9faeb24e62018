using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    /// <summary>
    /// The list is replaced by null if the JSON sends null explicitly; the count and the check
    /// below return 0 and false then.
    /// </summary>
    public class AbsenceTemplatesData
    {
        /// List of AbsenceTemplates
        [JsonProperty("absence_templates")]
        public List<AbsenceTemplate> AbsenceTemplates { get; set; } = new List<AbsenceTemplate>();

        /// Number of templates
        public int AbsenceTemplatesCount => AbsenceTemplates?.Count ?? 0;

        /// Whether or not we have any absence templates
        public bool HasAbsenceTemplate => AbsenceTemplates?.Any() ?? false;
    }
}
