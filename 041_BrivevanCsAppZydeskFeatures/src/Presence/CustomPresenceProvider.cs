/*
 * Adapts presence data arriving as XML message bodies into CustomPresence values for grid columns,
 * on top of the PresenceProvider base class. Each user is keyed by the value of the configured
 * user property, and Disabled turns the key off so no user gets one. parseEvent reads the
 * aggregate state plus the manual state and note out of the body, and ParseUnified maps the
 * aggregate state to a PresenceStatus. Any body that is empty or cannot be read yields an unknown
 * presence with an empty note, so callers always get a value back.
 */
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using System;
using System.Linq;
using System.Xml;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    using User = Brivevan.Cs.Mod.User.User;
    public class CustomPresenceProvider : PresenceProvider<CustomPresence>
    {
        private const string logId = "customPresenceProvider";

        private User.Property mapping;

        public bool Disabled { get; set; }

        public CustomPresenceProvider(Brivevan.Cs.Mod.Presence.PresenceClient.PresenceDataProvider provider, string displayName, ICollectionProvider collectionProvider, string ownDn, User.Property mapping) : base(provider, displayName, collectionProvider, ownDn)
        {
            this.mapping = mapping;
        }

        /// <summary>
        /// The key is the user's value for the property passed to the constructor; while Disabled
        /// is set, every user gets a null key instead.
        /// </summary>
        protected override string GetKey(User user)
        {
            if (Disabled)
            {
                return null;
            }
            else
            {
                return user.Get(mapping);
            }
        }

        public override string Type
        {
            get { return "custom.presence"; }
        }

        protected override string[] SubscriptionKeys
        {
            // The keys are copied to an array while subscriptionMap is locked, so callers can
            // iterate the copy while other threads change the map.
            get { using (ZyLock.Lock(subscriptionMap, "CustomPresenceProvider - subscriptionMap")) { return subscriptionMap.Keys.ToArray(); } }
        }

        public override IGridColumnDataProvider<User, CustomPresence> Clone()
        {
            // The copy gets the same constructor arguments but not Disabled, so it starts out
            // enabled.
            return new CustomPresenceProvider(provider, displayName, collectionProvider, ownDn, mapping);
        }

        public override CustomPresence parseEvent(ref string id, string body)
        {
            // An empty or null body is not treated as an error: it is not logged and gives the
            // same unknown result as a failed parse.
            if (String.IsNullOrEmpty(body))
            {
                return new CustomPresence(null, String.Empty, PresenceInfo.PresenceStatus.unknown);
            }

            XmlDocument document = new XmlDocument();

            try
            {
                document.LoadXml(body);

                // If any expected element is missing, the indexer returns null and the next access
                // throws; the catch below logs the body and falls through to the unknown result.
                XmlElement customerPresenceData = document["RenlaRaData"];
                    
                //AggregatePresence 
                String unifiedState = customerPresenceData["AggregatePresence"]["State"].InnerText;

                //Presence data
                XmlElement presenceData = customerPresenceData["Presence"];
                String manualState = presenceData["State"].InnerText;
                String note = presenceData["Note"].InnerText;

                return new CustomPresence(manualState, note, ParseUnified(unifiedState));
            }
            catch (Exception e)
            {
                Log.LogExceptionMiddleLevel(logId, "Exception caught parsing custom XML:\n" + body, e);
            }
            
            return new CustomPresence(null, String.Empty, PresenceInfo.PresenceStatus.unknown);
        }

        private PresenceInfo.PresenceStatus ParseUnified(String s)
        {
            if (String.IsNullOrEmpty(s))
                return PresenceInfo.PresenceStatus.unknown;

            // The match ignores case, so "Busy" and "busy" both give busy; any other non-empty
            // text logs a warning and gives unknown.
            switch (s.ToLower())
            {
                case "available": return PresenceInfo.PresenceStatus.available;
                case "away": return PresenceInfo.PresenceStatus.away;
                case "busy": return PresenceInfo.PresenceStatus.busy;
            }

            Log.LogWarningLowLevel(logId, "Unknown presence status encountered: " + s);

            return PresenceInfo.PresenceStatus.unknown;
        }

        protected override PresenceInfo ToPresenceInfo(CustomPresence status)
        {
            return new PresenceInfo(status.UnifiedStatus, status.Note);
        }
    }
}
