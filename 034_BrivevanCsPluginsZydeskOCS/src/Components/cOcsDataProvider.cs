/*
 * Creates the OCS DataProvider with localized status texts and the "SIP address same as e-mail"
 * setting, and keeps the provider's place in the presence aggregator in step with the UseOCS
 * setting. Init registers the provider when UseOCS is on and subscribes Config_Apply to the
 * configurator's Apply event. The aggregating flag records the current registration, so
 * Config_Apply registers or deregisters only when the setting has actually changed.
 */
using System;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features;
using Brivevan.Cs.App.Zydesk.Features.Presence;
using Brivevan.Cs.Mod.Ocs;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Features.Presence.Config;
using Brivevan.Cs.App.Zydesk.Features.Location.Config;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.Plugins.Zydesk.OCS.Components {
    public class cOcsDataprovider : FeatureComponent<DataProvider> {
        /// <summary>
        /// True while the provider is registered with the PresenceAggregator. It keeps the provider
        /// from being registered or deregistered twice.
        /// </summary>
        private bool aggregating;

        public cOcsDataprovider()
            : base(new FeatureLicense[] { FeatureLicense.LIC_ZYDESK_OCS }) {
            RequireBackendComponent<LanguageConfig, App.Zydesk.Features.Language.Components.cLanguageConfig>();
            RequireFeatureComponent<PresenceAggregator, App.Zydesk.Features.Presence.Components.cPresenceAggregator>();
            RequireFeatureComponent<PresenceAggregatorConfig, App.Zydesk.Features.Presence.Components.cPresenceAggregatorConfig>();
            RequireLoginComponent<ConfiguratorController<App.Zydesk.ConfigEndpoint, App.Zydesk.ConfigIDs>, App.Zydesk.Features.Configuration.Components.cConfiguration>();
            RequireBackendComponent<ConfReader, App.Zydesk.Features.Configuration.Components.cConfReader>();
        }

        protected override void Init(out DataProvider data) {
            LanguageConfig langconfig = GetArgument<LanguageConfig>();
            // The sipAddrSameAsEmail key is read as a bool from the OCS configuration section and
            // is passed once to the provider's constructor.
            bool sipSame = GetArgument<ConfReader>().GetOcsConfig().AsBool[ConfOcs.sipAddrSameAsEmail];
            // The friendly name falls back to "Lync" when the language config has no entry for it.
            data = new DataProvider(new OcsLanguage(langconfig), sipSame, langconfig.EntryString(LanguageIdentifiers.LI_Lync_FriendlyName, "Lync"));

            if (GetArgument<PresenceAggregatorConfig>().UseOCS) {
                aggregating = true;
                GetArgument<PresenceAggregator>().RegisterProvider(data);
            }
            // Subscribed after the first registration, so each later apply compares against the
            // flag set just above.
            GetArgument<ConfiguratorController<App.Zydesk.ConfigEndpoint, App.Zydesk.ConfigIDs>>().Apply += Config_Apply;
        }

        /// <summary>
        /// Re-reads UseOCS on every apply and acts only on a change. For example, if aggregating is
        /// true and UseOCS is now false, TData (the provider made in Init) is deregistered and the
        /// flag is cleared.
        /// </summary>
        private void Config_Apply(object sender, EventArgs e) {
            bool useOcs = GetArgument<PresenceAggregatorConfig>().UseOCS;
            if (useOcs != aggregating) {
                if (useOcs) {
                    aggregating = true;
                    GetArgument<PresenceAggregator>().RegisterProvider(TData);
                }
                else {
                    aggregating = false;
                    GetArgument<PresenceAggregator>().DeregisterProvider(TData);
                }
            }
        }

        /// <summary>
        /// Adapts LanguageConfig to the DataProvider.Language interface. Each explicitly
        /// implemented property calls EntryString on every read instead of keeping a stored copy of
        /// the string.
        /// </summary>
        private class OcsLanguage : DataProvider.Language {
            LanguageConfig langconf;

            public OcsLanguage(LanguageConfig langconf) {
                this.langconf = langconf;
            }

            string DataProvider.Language.Connected {
                get { return langconf.EntryString(LanguageIdentifiers.LI_OcsConnected); }
            }

            string DataProvider.Language.Connecting {
                get { return langconf.EntryString(LanguageIdentifiers.LI_OcsConnecting); }
            }

            string DataProvider.Language.Disconnected {
                get { return langconf.EntryString(LanguageIdentifiers.LI_OcsDisconnected); }
            }

            string DataProvider.Language.Disconnecting {
                get { return langconf.EntryString(LanguageIdentifiers.LI_OcsDisconnecting); }
            }

            string DataProvider.Language.Unknown {
                get { return langconf.EntryString(LanguageIdentifiers.LI_OcsUnknown); }
            }

            string DataProvider.Language.NoAccountFound {
                get { return langconf.EntryString(LanguageIdentifiers.LI_OcsNoAccountFound); }
            }

            string DataProvider.Language.NoServerConfigured {
                get { return langconf.EntryString(LanguageIdentifiers.LI_OcsNoServerConfigured); }
            }

            string DataProvider.Language.CannotParseURINoAtFound {
                get { return langconf.EntryString(LanguageIdentifiers.LI_OcsCannotParseURINoAtFound); }
            }

            string DataProvider.Language.CannotParseURINoColonFound {
                get { return langconf.EntryString(LanguageIdentifiers.LI_OcsCannotParseURINoColonFound); }
            }
        }
    }
}
