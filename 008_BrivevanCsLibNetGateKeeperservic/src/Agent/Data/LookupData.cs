/*
 * Defines the common shape of lookup entries and the DDE variant. Subclasses override the virtual
 * properties only to attach their JSON names. ClickAction is true whenever ActionType is
 * non-empty.
 */
using Newtonsoft.Json;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public abstract class LookupData
    {
        public virtual LookupType Type { get; set; } = LookupType.Unknown;

        public virtual string ZyTag { get; set; } = "";

        public virtual string ActionType { get; set; } = "";

        public bool ClickAction => string.IsNullOrEmpty(ActionType) == false;
    }

    /// <summary>
    /// Adds the DDE application, topic, object and message, and unlike the other lookup variants in
    /// these files it also binds zytag.
    /// </summary>
    public class DdeLookupData : LookupData
    {
        [JsonProperty("type")]
        public override LookupType Type { get; set; } = LookupType.Unknown;

        [JsonProperty("zytag")]
        public override string ZyTag { get; set; } = "";

        [JsonProperty("action_type")]
        public override string ActionType { get; set; } = "";

        [JsonProperty("dde_application")]
        public string DdeApplication { get; set; } = "";

        [JsonProperty("dde_topic")]
        public string DdeTopic { get; set; } = "";

        [JsonProperty("dde_object")]
        public string DdeObject { get; set; } = "";

        [JsonProperty("message")]
        public string Message { get; set; } = "";

    }
}
