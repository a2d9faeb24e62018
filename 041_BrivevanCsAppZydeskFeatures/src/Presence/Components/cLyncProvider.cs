/*
 * Builds the Lync presence provider and keeps its registration with the PresenceAggregator in step
 * with the UseOCS setting. Init reads the Lync settings from ConfReader: whether SIP addresses
 * equal e-mail addresses, the presence host name and the client port. It builds the provider with
 * these, the language config, this component as collection source and the own user's Dn. Grid
 * timer invalidations are forwarded as CollectionUpdated. Each configuration Apply registers or
 * deregisters the provider only when UseOCS differs from the aggregating flag.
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
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.App.Zydesk.Components;


namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
    using User = Brivevan.Cs.Mod.User.User;

    public class cLyncProvider : FeatureComponent<LyncProvider>, ICollectionProvider
    {
        private IGant<User> gant;
        /// <summary>
        /// True while the provider is registered with the aggregator; compared against UseOCS on
        /// every Apply.
        /// </summary>
        bool aggregating = false;

        public cLyncProvider()
            : base(new FeatureLicense[] { FeatureLicense.Time })
        {
            // require PresenceDataProvider
            this.RequireFeatureComponent<PresenceDataProvider, cPresenceDataProvider>();

            this.RequireFeatureComponent<IGant<User>, cGant>();
            this.RequireFeatureComponent<PresenceAggregator, cPresenceAggregator>();
            this.RequireFeatureComponent<PresenceAggregatorConfig, cPresenceAggregatorConfig>();

            this.RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();

            this.RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
            this.RequireBackendComponent<Brivevan.Cs.Mod.User.UserBaseProvider, Features.User.Components.cUserBaseProvider>();

            this.RequireBackendComponent<License.LicenseModuleMapProvider, License.Components.cLicenseModuleMapProvider>();

            this.RequireBackendComponent<Lib.Configuration.ConfReader, Configuration.Components.cConfReader>();

            this.RequireBackendComponent<Language.Config.LanguageConfig, Language.Components.cLanguageConfig>();
        }

        protected override bool AbortInit
        {
            // Initialisation is skipped when the license lacks the Time_OCS module or when the
            // presence data provider was aborted; because of the || operator, the license check
            // runs first.
            get { return !GetArgument<License.LicenseModuleMapProvider>().HasModule(FeatureModule.Time_OCS) || IsAborted<PresenceDataProvider>(); }
        }


        protected override void Init(out LyncProvider data)
        {
            var presenceClient = GetArgument<PresenceDataProvider>();
            bool sipAddrSameAsEmail = GetArgument<Lib.Configuration.ConfReader>().GetLyncConfig().AsBool[Lync.sipAddrSameAsEmail];
            // Host name and client port are passed on as raw strings; no parsing or range check
            // happens here.
            string presenceurl = GetArgument<Lib.Configuration.ConfReader>().GetLyncPresenceConfig()[LyncPresence.hostName];
            string clientport = GetArgument<Lib.Configuration.ConfReader>().GetLyncPresenceConfig()[LyncPresence.clientPort];
            var langconf = GetArgument<Language.Config.LanguageConfig>();

            // Unlike the Jabber and Sametime components, this Init does not call
            // RegisterSubscriber on the presence data provider.
            data = new LyncProvider(presenceClient, this, langconf, GetArgument<Brivevan.Cs.Mod.User.UserBaseProvider>().OwnUser.Dn, sipAddrSameAsEmail, presenceurl, clientport);

            this.gant = GetArgument<IGant<User>>();
            gant.Grid.InvalidatedFromTimer += Grid_InvalidatedFromTimer;

            var presenceaggregatorconf = GetArgument<PresenceAggregatorConfig>();
            // The initial registration follows UseOCS at start-up; later changes are handled by
            // cLyncProvider_Apply.
            if (presenceaggregatorconf.UseOCS)
            {
                aggregating = true;
                GetArgument<PresenceAggregator>().RegisterProvider(data);
            }

            var config = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            config.Apply += cLyncProvider_Apply;
        }


        void cLyncProvider_Apply(object sender, EventArgs e)
        {
            var configentry = GetArgument<PresenceAggregatorConfig>();
            // Registers or deregisters only on a real change, so repeated Apply events with the
            // same setting do nothing.
            if (configentry.UseOCS != aggregating)
            {
                if (configentry.UseOCS)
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
            // Re-raises the grid timer event with this component as sender; the null check covers
            // having no subscribers.
            if (CollectionUpdated != null)
            {
                CollectionUpdated(this, e);
            }
        }

        public IEnumerable<Mod.User.User> GetCurrentCollection()
        {
            // Returns the grid's current view; the call would throw before Init has set gant.
            return this.gant.CurrentView;
        }

        public event EventHandler CollectionUpdated;
    }


}
