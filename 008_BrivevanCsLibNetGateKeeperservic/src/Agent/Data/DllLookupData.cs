/*
 * Binds a DLL-kind lookup entry from JSON; it overrides Type and ActionType only to attach their
 * JSON names, and adds the DLL name and its parameter.
 */
using Newtonsoft.Json;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public class DllLookupData : LookupData
    {

        [JsonProperty("type")]
        public override LookupType Type { get; set; } = LookupType.Unknown;

        [JsonProperty("action_type")]
        public override string ActionType { get; set; } = "";

        [JsonProperty("dll_name")]
        public string DllName { get; set; } = "";

        [JsonProperty("dll_parameter")]
        public string DllParameter { get; set; } = "";
    }
}
