/*
 * Holds a mobile phone's status as read from JSON, with its forwards and ongoing calls kept in
 * lists that start empty; MobileCall is the shape of each call entry.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    public class Mobile : IStatus
    {
        [JsonProperty("type"), JsonConverter(typeof(StatusTypeConverter<Status.StatusType>))]
        public Status.StatusType Type { get; set; }
        public string Dn { get; set; } = "";
        [JsonProperty("status"), JsonConverter(typeof(StatusConverter<Status.StatusValue>))]
        public Status.StatusValue Status { get; set; } = global::Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.StatusValue.Unknown;
        [JsonProperty("age_in_seconds")]
        public string AgeInSeconds { get; set; } = "";
        [JsonProperty("phone_number")]
        public string PhoneNumber { get; set; } = "";
        [JsonProperty("forwards")]
        public List<Forward> Forwards { get; set; } = new List<Forward>();
        [JsonProperty("calls")]
        public List<MobileCall> Calls { get; set; } = new List<MobileCall>();

        /// <summary>
        /// The roaming country fields are filled from the "text" and "location" keys, the same key
        /// names that Lync and Sametime use for free text and location.
        /// </summary>
        [JsonProperty("text")]
        public string RoamingCountry { get; set; } = "";
        [JsonProperty("location")]
        public string RoamingCountryCode { get; set; } = "";
    }

    public class MobileCall
    {
        [JsonProperty("remote_extension")]
        public string RemoteExtension { get; set; } = "";
        /// <summary>
        /// The call time stays the raw string from the JSON.
        /// </summary>
        [JsonProperty("call_time")]
        public string CallTime { get; set; } = "";
    }
}
