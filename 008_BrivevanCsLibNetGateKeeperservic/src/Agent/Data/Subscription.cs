/*
 * Subscription entry read from JSON: user_id binds to AgentId and type to SubscriptionType;
 * missing keys leave -1 and Unknown.
 */
using Newtonsoft.Json;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public class Subscription
    {
        /// <summary>
        /// The ID for this subscription
        /// </summary>
        [JsonProperty("user_id")]
        public int AgentId { get; set; } = -1;

        [JsonProperty("type")]
        public Agent.SubscriptionType SubscriptionType { get; set; } = Agent.SubscriptionType.Unknown;
    }
}
