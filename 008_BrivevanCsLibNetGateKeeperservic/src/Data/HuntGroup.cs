using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    /// <summary>
    /// Matches both the per-group and my-group messages; the member list may come as "users" or a
    /// single "subscription".
    /// </summary>
    public class HuntGroupData
    {
        /// Is the user logged into this huntgroup
        [JsonProperty("logged_in")]
        public bool LoggedIn
        {
            get { return loggedIn; }
            // Setting LoggedIn at all, even to false, marks the group as the user's own; groups
            // whose JSON lacks "logged_in" stay not mine.
            set {
                loggedIn = value;
                IsMyHuntGroup = true;
            }
        }
        private bool loggedIn = false;

        /// If this is my hunt group or not
        public bool IsMyHuntGroup { get; set; } = false; 

        /// The Id of the hunt group
        [JsonProperty("id")]
        public string Id { get; set; } = "";

        /// The name of the hunt group
        [JsonProperty("name")]
        public string Name { get; set; } = "";

        /// The Dn of the hunt group
        [JsonProperty("phone_number")]
        public string PhoneNumber { get; set; } = "";

        /// Number of total user in the hunt group
        [JsonProperty("total_users")]
        public int TotalUsers { get; set; } = 0;

        /// Number of active users in the hunt group
        [JsonProperty("active_users")]
        public int ActiveUsers { get; set; } = 0;

        /// List of members other members in this hunt group (available under prop. name: user/users)
        [JsonProperty("users")]
        private List<HuntGroupSubscriptionData> Sub1 { get; set; } = null;

        /// The subscription of the user in the hunt group (available under prop. name: subscription)
        [JsonProperty("subscription")]
        private HuntGroupSubscriptionData Sub2 { get; set; } = null;

        /// List of members in my hunt group
        public List<HuntGroupSubscriptionData> Subscription
        {
            get
            {
                // "users" wins over "subscription" when both are present.
                if (Sub1 != null)
                {
                    return Sub1;
                }
                else if (Sub2 != null)
                {
                    // A new list is built on every read, so adding to it does not change the
                    // stored data.
                    return new List<HuntGroupSubscriptionData>() { Sub2 };
                }
                // Never null; an empty list when neither member was sent.
                return new List<HuntGroupSubscriptionData>();
            }
        }
    }

    public class HuntGroupSubscriptionData
    {
        /// The user Dn
        [JsonProperty("user_id")]
        public string UserDn { get; set; } = "";

        /// The user name
        [JsonProperty("name")]
        public string Name { get; set; } = "";

        /// <summary>
        /// Private setters are still filled by Json.NET because the member carries JsonProperty.
        /// </summary>
        [JsonProperty("active")]
        private bool Active { get; set; } = false;

        [JsonProperty("subscribed")]
        private bool Subbed { get; set; } = false;

        /// Is true if the user is active in thie huntgroup
        public bool Subscribed => (Subbed || Active);

        /// The office phone status of the member
        [JsonProperty("status")]
        public OfficePhone OfficePhone { get; set; } = new OfficePhone();

        /// Is true if the member's office phone is set to do not disturb
        public bool DnD => OfficePhone.DND;

        /// The state of the member's office phone
        public CallState PhoneState => OfficePhone.PhoneState;
    }

    /// JsonConverter that maps an availability string to a CallState
    internal class TempConverter<T> : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(T);
        }

        /// <summary>
        /// Only "available" and "busy" are mapped; everything else, including non-strings, is
        /// Unknown.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var token = JToken.Load(reader);

            if (token.Type == JTokenType.String)
            {
                switch (token.Value<string>())
                {
                    case "available":
                        return CallState.OnHook;
                    case "busy":
                        return CallState.Talking;
                    default:
                        return CallState.Unknown;
                }
            }
            return CallState.Unknown;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
