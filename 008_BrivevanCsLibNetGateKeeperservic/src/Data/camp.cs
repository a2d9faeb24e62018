using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    /// <summary>
    /// Camp class
    /// </summary>
    public class Camp : IStatus
    {
        /// type
        [JsonProperty("type")]
        [JsonConverter(typeof(StatusTypeConverter<Status.StatusType>))]
        public Status.StatusType Type { get; set; }

        /// DN of status
        public string Dn { get; set; } = "";

        /// status
        [JsonProperty("status")]
        [JsonConverter(typeof(StatusConverter<Status.StatusValue>))]
        public Status.StatusValue Status { get; set; } = Data.Status.StatusValue.Unknown;

        /// <summary>
        /// Array of calls
        /// </summary>
        [JsonProperty("calls")]
        public List<CampedCall> CampedCalls { get; set; } = new List<CampedCall>();
        
        /// <summary>
        /// Is there campedCalls?
        /// </summary>
        public bool HasCampedCalls => CampedCalls.Any();

        /// Age of the status in seconds
        [JsonProperty("age_in_seconds")]
        public string AgeInSeconds { get; set; }

        /// <summary>
        /// Number of camped calls
        /// </summary>
        public int CampCount => CampedCalls.Count; 
    }
}
