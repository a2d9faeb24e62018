/*
 * Standard message read from JSON by its position, header and message keys; absent keys leave 0
 * and empty strings.
 */
using Newtonsoft.Json;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public class StandardMessageData
    {
        [JsonProperty("position")]
        public int Posistion { get; set; } = 0;
        [JsonProperty("header")]
        public string Header { get; set; } = "";
        [JsonProperty("message")]
        public string Message { get; set; } = "";
    }
}
