/*
 * Builds a PresenceAggregatorProxy from the user provider and presence aggregator components. The
 * constructor declares both as dependencies under the CallControl license, and Init later fetches
 * them with GetArgument and passes them to the proxy.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Presence;
using Brivevan.Cs.App.Zydesk.Features.Presence.Components;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    class cPresenceAggregatorProxy : FeatureComponent<PresenceAggregatorProxy>
    {
        private PresenceAggregator pressenceAggregator;
        private UserProvider userprovider;

        public cPresenceAggregatorProxy()
            : base(FeatureLicense.CallControl)
        {
            RequireBackendComponent<UserProvider, cZUserProvider>();
            RequireFeatureComponent<PresenceAggregator, cPresenceAggregator>();
        }

        /// <summary>
        /// Relies on the two requirements declared in the constructor, since GetArgument fetches
        /// exactly those types; the proxy takes the user provider first, then the aggregator.
        /// </summary>
        protected override void Init(out PresenceAggregatorProxy data)
        {
            pressenceAggregator = GetArgument<PresenceAggregator>();
            userprovider = GetArgument<UserProvider>();

            data = new PresenceAggregatorProxy(userprovider, pressenceAggregator);
        }
    }
}
