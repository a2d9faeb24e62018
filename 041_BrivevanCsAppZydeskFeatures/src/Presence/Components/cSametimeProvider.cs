/*
 * Builds the Sametime presence provider and keeps its registration with the PresenceAggregator in
 * step with the UseSametime setting. Init creates the provider from the presence data provider,
 * this component as collection source and the own user's Dn, and subscribes it to presence data.
 * Grid timer invalidations are forwarded as CollectionUpdated. The provider is registered with the
 * aggregator at start-up if UseSametime is set, and each configuration Apply registers or
 * deregisters it only when UseSametime differs from the aggregating flag.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Presence.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.Presence.PresenceClient;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
    using User = Brivevan.Cs.Mod.User.User;

    public class cSametimeProvider : FeatureComponent<SametimeProvider>, ICollectionProvider
    {
        private IGant<User> gant;
        /// <summary>
        /// Tracks whether the provider is registered with the aggregator, so Apply changes
        /// registration only on a real change.
        /// </summary>
        bool aggregating = false;

        public cSametimeProvider()
            : base(new FeatureLicense[] { FeatureLicense.Time })
        {
            // require PresenceDataProvider
            this.RequireFeatureComponent<PresenceDataProvider, cPresenceDataProvider>();

            this.RequireFeatureComponent<IGant<User>, cGant>();
            this.RequireFeatureComponent<PresenceAggregator, cPresenceAggregator>();
            this.RequireFeatureComponent<Config.PresenceAggregatorConfig, cPresenceAggregatorConfig>();

            this.RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();

            this.RequireBackendComponent<Brivevan.Cs.Mod.User.UserBaseProvider, Features.User.Components.cUserBaseProvider>();
        }

        protected override bool AbortInit
        {
            // Initialisation is skipped when the presence data provider was aborted.
            get { return IsAborted<PresenceDataProvider>(); }
        }

        protected override void Init(out SametimeProvider data)
        {
            var presenceClient = GetArgument<PresenceDataProvider>();

            data = new SametimeProvider(presenceClient, this, GetArgument<Brivevan.Cs.Mod.User.UserBaseProvider>().OwnUser.Dn);
            // Subscribing the provider to the presence data provider is what lets it receive
            // presence data.
            presenceClient.RegisterSubscriber(data);


            this.gant = GetArgument<IGant<User>>();
            gant.Grid.InvalidatedFromTimer += Grid_InvalidatedFromTimer;

            var presenceaggregatorconf = GetArgument<Config.PresenceAggregatorConfig>();
            if (presenceaggregatorconf.UseSametime)
            {
                aggregating = true;
                GetArgument<PresenceAggregator>().RegisterProvider(data);
            }

            var config = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            config.Apply += cSametimeProvider_Apply;
        }

        void cSametimeProvider_Apply(object sender, EventArgs e)
        {
            var configentry = GetArgument<PresenceAggregatorConfig>();
            // Example: UseSametime false while aggregating is true leads to DeregisterProvider and
            // aggregating set to false; the same Apply again does nothing.
            if (configentry.UseSametime != aggregating)
            {
                if (configentry.UseSametime)
                {
                    aggregating = true;
                    GetArgument<PresenceAggregator>().RegisterProvider(TData);
                }
                else
                {
                    aggregating = false;
                    GetArgument<PresenceAggregator>().DeregisterProvider(TData);
                }
            }

        }

        private void Grid_InvalidatedFromTimer(object sender, EventArgs e)
        {
            // Re-raises the grid timer event with this component as sender; skipped when there are
            // no subscribers.
            if (CollectionUpdated != null)
            {
                CollectionUpdated(this, e);
            }
        }

        public IEnumerable<Mod.User.User> GetCurrentCollection()
        {
            // Returns the grid's current view; calling it before Init sets gant would throw.
            return this.gant.CurrentView;
        }

        public event EventHandler CollectionUpdated;
    }


}
