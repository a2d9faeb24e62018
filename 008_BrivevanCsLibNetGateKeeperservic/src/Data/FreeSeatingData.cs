using Newtonsoft.Json;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    /// <summary>
    /// Occupancy depends only on the guest number; the host number and id do not affect it.
    /// </summary>
    public class FreeSeatingData
    {
        /// Free Seating Host Id
        [JsonProperty("id")]
        public string Id { get; set; } = "";

        /// The Free Seating Host Name
        [JsonProperty("name")]
        public string Name { get; set; } = "";

        /// Is the Free Seating Host marked as the preferred host
        [JsonProperty("free_seating_current_host")]
        public bool CurrentHost { get; set; } = false;

        /// The Guest Dn (an empty string means that the Free Seating Host card is not occupied)
        [JsonProperty("guest_phone_number")]
        public string GuestNumber { get; set; } = "";

        /// The Free Seating Host Dn
        [JsonProperty("phone_number")]
        public string HostNumber { get; set; } = "";

        /// <summary>
        /// False for both null and empty, so an unoccupied host may send either.
        /// </summary>
        public bool IsOccupied => !string.IsNullOrEmpty(GuestNumber);
    }
}
