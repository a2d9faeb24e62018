/*
 * Creates the chat presence provider from the ZyGo presence data provider and the own user's SMTP
 * address. It is licensed through Switch, unlike the Time-licensed providers. It declares the
 * aggregator, config, configuration, license and user base components as prerequisites.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.Mod.Presence.PresenceClient;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.User;




namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
    public class cZyLyncChatPresenceProvider : FeatureComponent<ZyLyncChatPresenceProvider>
    {
        /// <summary>
        /// Kept from Init; only OwnUser.Smtp is read from it here.
        /// </summary>
        UserBaseProvider userprovider;

        public cZyLyncChatPresenceProvider()
            :base(new FeatureLicense[]{FeatureLicense.Switch})
        {
            // require ZYGOPresence
            this.RequireFeatureComponent<PresenceDataProvider, cPresenceDataProvider>();

            this.RequireFeatureComponent<PresenceAggregator, cPresenceAggregator>();
            this.RequireFeatureComponent<Config.PresenceAggregatorConfig, cPresenceAggregatorConfig>();

            this.RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();

            this.RequireBackendComponent<License.LicenseModuleMapProvider, License.Components.cLicenseModuleMapProvider>();
            this.RequireBackendComponent<UserBaseProvider, User.Components.cUserBaseProvider>();
        }

        protected override void Init(out ZyLyncChatPresenceProvider data)
        {
            var presenceClient = GetArgument<PresenceDataProvider>();
            userprovider = GetArgument<UserBaseProvider>();
            // Uses the own user's Smtp value, whereas the Jabber, Lync and Sametime providers use
            // the Dn; no subscriber or aggregator registration happens in this Init.
            data = new ZyLyncChatPresenceProvider(presenceClient, userprovider.OwnUser.Smtp);
        }
    }
}
