/*
 * Describes a Lync presence record read from JSON. The generic type and status go through the
 * shared converters, while the Lync-specific "state" string goes through LyncStatusConverter into
 * its own enum. Call forwards arrive as a list of LyncForward entries, and HasForward reports
 * whether that list holds any.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    public class Lync : IStatus
    {
        [JsonProperty("type"), JsonConverter(typeof(StatusTypeConverter<Status.StatusType>))]
        public Status.StatusType Type { get; set; }
        public string Dn { get; set; } = "";
        [JsonProperty("status"), JsonConverter(typeof(StatusConverter<Status.StatusValue>))]
        public Status.StatusValue Status { get; set; } = global::Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.StatusValue.Unknown;
        [JsonProperty("age_in_seconds")]
        public string AgeInSeconds { get; set; } = "";
        [JsonProperty("text")]
        public string Text { get; set; } = "";
        [JsonProperty("location")]
        public string Location { get; set; } = "";
        /// <summary>
        /// Kept apart from Status: "status" feeds the generic StatusValue and "state" feeds the
        /// Lync enum, so the two can disagree.
        /// </summary>
        [JsonProperty("state"), JsonConverter(typeof(LyncStatusConverter<Status.LyncStatus>))]
        public Status.LyncStatus LyncState { get; set; } = global::Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.LyncStatus.Unknown;
        [JsonProperty("lync_activity")]
        public string LyncActivity { get; set; } = "";
        [JsonProperty("lync_sip_uri")]
        public string LyncSipUri { get; set; } = "";
        [JsonProperty("lync_number")]
        public string LyncNumber { get; set; } = "";
        [JsonProperty("lync_ip_number")]
        public string LyncIpNumber { get; set; } = "";
        [JsonProperty("forwards")]
        public List<LyncForward> Forwards { get; set; } = new List<LyncForward>();

        /// <summary>
        /// True once the forwards list holds at least one entry; an empty "forwards" array leaves
        /// it false.
        /// </summary>
        public bool HasForward
        {
            get { return Forwards.Any(); }
        }

        public class LyncForward
        {
            /// <summary>
            /// No converter is attached, so Json.NET's default enum handling applies, which accepts
            /// a member name or its integer value.
            /// </summary>
            [JsonProperty("type")]
            public ForwardType ForwardType { get; set; } = ForwardType.Unknown;
            [JsonProperty("level")]
            public ForwardLevel ForwardLevel { get; set; } = ForwardLevel.Unknown;
            [JsonProperty("target")]
            public string Target { get; set; } = "";
        }
    }
}
