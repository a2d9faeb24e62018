/*
 * Sets up the contact-center status column of the presence grid. Init builds a
 * ContactCenterStatusProvider for the own user's DN and registers it with the presence data
 * provider. This component is that provider's collection source: it returns the grid's current
 * view and relays each timer invalidation of the grid as CollectionUpdated. The UseContactCenter
 * setting decides whether the provider is also registered with the presence aggregator. That
 * setting is checked at Init and again on each configuration Apply, and the aggregating flag
 * tracks the current registration.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.Presence.PresenceClient;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Windows.Forms;
using System.Collections.Generic;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
    using User = Brivevan.Cs.Mod.User.User;

    class cContactCenterStatusProvider : FeatureComponent<ContactCenterStatusProvider>, ICollectionProvider
    {
        IGant<User> gant;

        /// <summary>
        /// True while TData is registered with the aggregator. Apply compares it with the setting,
        /// so the provider is never registered twice or deregistered when it was never added.
        /// </summary>
        bool aggregating = false;

        public cContactCenterStatusProvider()
            : base(FeatureLicense.Time)
        {
            RequireFeatureComponent<PresenceDataProvider, cPresenceDataProvider>();
            RequireFeatureComponent<PresenceAggregator, cPresenceAggregator>();
            RequireFeatureComponent<Config.PresenceAggregatorConfig, cPresenceAggregatorConfig>();
            RequireFeatureComponent<IGant<User>, Gant.Components.cGant>();
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireBackendComponent<Brivevan.Cs.Mod.User.UserBaseProvider, Features.User.Components.cUserBaseProvider>();
            RequireBackendComponent<Language.Config.LanguageConfig, Language.Components.cLanguageConfig>();
        }

        protected override bool AbortInit
        {
            get
            {
                // Returns true when the license map lacks the Time_ContactCenterColumn module.
                return !GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Time_ContactCenterColumn);
            }
        }

        protected override void Init(out ContactCenterStatusProvider data)
        {
            var lang = GetArgument<Language.Config.LanguageConfig>();
            var provider = GetArgument<PresenceDataProvider>();

            data = new ContactCenterStatusProvider(provider, this, GetArgument<UserBaseProvider>().OwnUser.Dn, lang);
            provider.RegisterSubscriber(data);

            gant = GetArgument<IGant<User>>();
            gant.Grid.InvalidatedFromTimer += new EventHandler(Grid_InvalidatedFromTimer);

            if (GetArgument<Config.PresenceAggregatorConfig>().UseContactCenter)
            {
                aggregating = true;
                GetArgument<PresenceAggregator>().RegisterProvider(data);
            }

            GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>().Apply += new EventHandler(cContactCenterStatusProvider_Apply);
        }

        private void cContactCenterStatusProvider_Apply(object sender, EventArgs e)
        {
            var ccConfig = GetArgument<Config.PresenceAggregatorConfig>().UseContactCenter;
            // Only a change in the setting does anything. For example, false to true registers
            // TData, true to false deregisters it, and an unchanged value leaves the registration
            // alone.
            if (ccConfig != aggregating)
            {
                if (ccConfig)
                {
                    aggregating = true;
                    GetArgument<PresenceAggregator>().RegisterProvider(this.TData);
                }
                else
                {
                    aggregating = false;
                    GetArgument<PresenceAggregator>().DeregisterProvider(this.TData);
                }
            }
        }

        private void Grid_InvalidatedFromTimer(object sender, EventArgs e)
        {
            // The event is raised only when a handler is attached; otherwise the timer tick is
            // ignored.
            if (CollectionUpdated != null)
            {
                CollectionUpdated(this, System.EventArgs.Empty);
            }
        }

        IEnumerable<User> ICollectionProvider.GetCurrentCollection()
        {
            // Returns whatever the grid currently holds as its view, so the provider works on that
            // set of users.
            return gant.CurrentView;
        }

        public event EventHandler CollectionUpdated;
    }
}
