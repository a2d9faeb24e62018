using Newtonsoft.Json;
namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    /// <summary>
    /// CampedCall class
    /// </summary>
    public class CampedCall
    {
        /// <summary>
        /// zytag
        /// </summary>
        [JsonProperty("zytag")]
        public string ZyTag { get; set; }
    }
}
