/*
 * Resolves presence information for a user given either by a DN string or by a User object. A DN
 * is first turned into a User through the user provider, and then the presence aggregator is
 * asked. An empty DN, or a user that is null or cannot be found, gets a fallback PresenceInfo with
 * the default status value and empty text, and the aggregator is not called.
 */
using Brivevan.Cs.App.Zydesk.Features.Presence;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Plugins.Switch
{
    /// <summary>
    /// Looks up presence information for users known by the user provider
    /// </summary>
    internal class PresenceAggregatorProxy
    {
        private UserProvider userprovider;
        private PresenceAggregator presenceAggregator;

        public PresenceAggregatorProxy(UserProvider userprovider, PresenceAggregator presenceAgrregator)
        {
            this.userprovider = userprovider;
            this.presenceAggregator = presenceAgrregator;
        }

        public PresenceInfo GetPresenceInfoFromDn(string Dn)
        {
            if (string.IsNullOrEmpty(Dn))
            {
                // A null or empty DN never reaches the user provider.
                return new PresenceInfo(default(PresenceInfo.PresenceStatus), "");
            }
            // If the provider returns null for an unknown DN, the null check in
            // GetPresenceInfoFromUser produces the same fallback as an empty DN.
            return this.GetPresenceInfoFromUser(this.userprovider.GetUserFromDn(Dn));
        }

        public PresenceInfo GetPresenceInfoFromUser(User user)
        {
            if (user == null)
            {
                return new PresenceInfo(default(PresenceInfo.PresenceStatus), "");
            }
            return this.presenceAggregator.GetInfo(user);
        }
    }
}
