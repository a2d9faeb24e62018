/*
 * Knowledge-base message read by Json.NET, each property bound to its snake_case key; absent keys
 * leave null strings and a Position of 0.
 */
using Newtonsoft.Json;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public class KnowledgeBaseMessage
    {
        [JsonProperty("message")]
        public string Message { get; set; }
        [JsonProperty("position")]
        public int Position { get; set; }
        [JsonProperty("media_type")]
        public string MediaType { get; set; }
        [JsonProperty("display_name")]
        public string DisplayName { get; set; }
    }
}
