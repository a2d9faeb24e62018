/*
 * Binds three more lookup variants from JSON: a command, a URL, and a Zendesk entry with URL,
 * username and token. Each overrides Type and ActionType only to attach their JSON names.
 */
using Newtonsoft.Json;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public class CmdLookupData : LookupData
    {
        [JsonProperty("type")]
        public override LookupType Type { get; set; } = LookupType.Unknown;

        [JsonProperty("action_type")]
        public override string ActionType { get; set; } = "";

        /// <summary>
        /// The command text is read from the "url" key, not from a key named after the property.
        /// </summary>
        [JsonProperty("url")]
        public string Command { get; set; } = "";
    }

    public class UrlLookupData : LookupData
    {
        [JsonProperty("type")]
        public override LookupType Type { get; set; } = LookupType.Unknown;

        [JsonProperty("action_type")]
        public override string ActionType { get; set; } = "";

        [JsonProperty("url")]
        public string Url { get; set; } = "";
    }

    public class ZendeskLookupData : LookupData
    {
        [JsonProperty("type")]
        public override LookupType Type { get; set; } = LookupType.Unknown;

        [JsonProperty("action_type")]
        public override string ActionType { get; set; } = "";

        [JsonProperty("url")]
        public string Url { get; set; } = "";

        /// <summary>
        /// Holds the JSON "username" value, not a display name.
        /// </summary>
        [JsonProperty("username")]
        public string Name { get; set; } = "";

        [JsonProperty("token")]
        public string Token { get; set; } = "";
        
    }
}
