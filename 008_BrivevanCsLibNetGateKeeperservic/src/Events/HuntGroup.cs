using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Events
{
    public class HuntGroup
    {
        /// Event handler for HuntGroupMembershipChanged
        public event EventHandler<HuntGroupMembershipChanged> HuntGroupMembershipChanged;

        /// Event handler for HuntGroupMemberChanged
        public event EventHandler<HuntGroupMemberChanged> HuntGroupMemberChanged;

        /// To handle the incoming event message
        /// The message
        public void HandleEvent(string message)
        {
            // A malformed message or a failing handler is logged and swallowed, so one bad event
            // never stops the caller's receive loop.
            try
            {
                var serializeSettings = new JsonSerializerSettings {MissingMemberHandling = MissingMemberHandling.Ignore};
                var json = JObject.Parse(message);
                // Check if it looks like we go a huntgroup
                var hgData = json.Value<JToken>("huntgroup");
                // A message may carry both a "huntgroup" and a "user" object; each present one
                // raises its own event, hunt group first.
                if (hgData != null)
                {
                    // Unknown JSON members are ignored so new server fields do not make the parse
                    // fail.
                    var huntGroupData = hgData.ToObject<HuntGroupData>(JsonSerializer.Create(serializeSettings));
                    // Raise Event
                    HuntGroupMembershipChanged?.Invoke(this, new HuntGroupMembershipChanged(huntGroupData));
                }
                // Check if it looks like we got a User
                var userData = json.Value<JToken>("user");
                if (userData != null)
                {
                    var subscriptionData = userData.ToObject<HuntGroupSubscriptionData>(JsonSerializer.Create(serializeSettings));
                    // Raise Event
                    HuntGroupMemberChanged?.Invoke(this, new HuntGroupMemberChanged(subscriptionData));
                }
            }
            catch (Exception e)
            {
                // Exceptions thrown by subscribers to either event land here as well and are
                // logged as parse failures.
                Log.LogExceptionLowLevel("HuntGroupEventParser", "Failed to parse hunt group event", e);
            }
        }
    }

    /// <summary>
    /// EventArgs for change or status in a huntgroup
    /// </summary>
    public class HuntGroupMembershipChanged : EventArgs
    {
        /// The huntgroup data
        public HuntGroupData HuntGroupData { get; set; }

        /// <summary>
        /// The data object is passed through as is and may be null if the token was a JSON null.
        /// </summary>
        public HuntGroupMembershipChanged(HuntGroupData huntGroupData)
        {
            HuntGroupData = huntGroupData;
        }
    }

    /// <summary>
    /// EventArgs for change or status in a huntgroup
    /// </summary>
    public class HuntGroupMemberChanged : EventArgs
    {
        /// HuntGroupSubscriptionData
        public HuntGroupSubscriptionData HuntGroupSubscriptionData { get; set; }

        public HuntGroupMemberChanged(HuntGroupSubscriptionData huntGroupSubscriptionData)
        {
            HuntGroupSubscriptionData = huntGroupSubscriptionData;
        }
    }
}
