/*
 * Builds the Jabber presence provider and keeps its registration with the PresenceAggregator in
 * step with the UseJabber setting. Init creates the provider from the presence data provider,
 * passing this component as its collection source and the own user's Dn. Init then subscribes the
 * provider to presence data, forwards grid timer invalidations as CollectionUpdated, and registers
 * with the aggregator if UseJabber is set. Each configuration Apply compares UseJabber with the
 * aggregating flag and registers or deregisters only when they differ.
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

    public class cJabberProvider : FeatureComponent<JabberProvider>, ICollectionProvider
    {
        private IGant<User> gant;
        /// <summary>
        /// Mirrors whether the provider is currently registered with the aggregator, so Apply never
        /// registers or deregisters it twice.
        /// </summary>
        bool aggregating = false;


        public cJabberProvider()
            : base(new FeatureLicense[] { FeatureLicense.Time })
        {
            this.RequireFeatureComponent<PresenceDataProvider, cPresenceDataProvider>();
            this.RequireFeatureComponent<IGant<User>, cGant>();
            this.RequireFeatureComponent<PresenceAggregator, cPresenceAggregator>();
            this.RequireFeatureComponent<PresenceAggregatorConfig, cPresenceAggregatorConfig>();

            this.RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();

            this.RequireBackendComponent<Brivevan.Cs.Mod.User.UserBaseProvider, Features.User.Components.cUserBaseProvider>();
        }

        /// <summary>
        /// Initialisation is skipped whenever the presence data provider itself was aborted, since
        /// the Jabber provider cannot work without it.
        /// </summary>
        protected override bool AbortInit
        {
            get { return IsAborted<PresenceDataProvider>(); }
        }


        protected override void Init(out JabberProvider data)
        {
            var presenceClient = GetArgument<PresenceDataProvider>();

            // Passing this lets the provider read users through GetCurrentCollection and listen to
            // CollectionUpdated.
            data = new JabberProvider(presenceClient, this, GetArgument<Brivevan.Cs.Mod.User.UserBaseProvider>().OwnUser.Dn);
            presenceClient.RegisterSubscriber(data);

            this.gant = GetArgument<IGant<User>>();
            gant.Grid.InvalidatedFromTimer += Grid_InvalidatedFromTimer;

            var presenceaggregatorconf = GetArgument<PresenceAggregatorConfig>();
            if (presenceaggregatorconf.UseJabber)
            {
                aggregating = true;
                GetArgument<PresenceAggregator>().RegisterProvider(data);
            }

            var config = GetArgument<ConfiguratorController<ConfigEndpoint,ConfigIDs>>();
            config.Apply += cJabberProvider_Apply;
        }

        void cJabberProvider_Apply(object sender, EventArgs e)
        {
            var configentry = GetArgument<PresenceAggregatorConfig>();
            // Only acts on a change: for example, if UseJabber is switched on while aggregating is
            // already true, nothing happens.
            if (configentry.UseJabber!=aggregating)
            {
                if (configentry.UseJabber)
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
            // The null check covers the case where nobody has subscribed yet.
            if (CollectionUpdated != null)
            {
                CollectionUpdated(this, e);
            }
        }


        public IEnumerable<Mod.User.User> GetCurrentCollection()
        {
            // Returns the grid's current view, so the set changes with what the grid shows; before
            // Init assigns gant this call would throw.
            return this.gant.CurrentView;
        }

        public event EventHandler CollectionUpdated;


    }


}
