/*
 * Creates the operator data provider and keeps it registered with the presence aggregator exactly
 * when line state is enabled in the aggregator config. Init builds the provider from the call
 * generator, the Gantt source, the CallCenter, the call-center user provider and a localized
 * line-state column title. It registers the provider if line state is on and subscribes to the
 * configurator's Apply event. Each Apply re-reads the setting and registers or deregisters only
 * when it differs from the tracked state.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Operator.Components {
    
    
    /// <summary>
    ///A component for the cOperatorDataProvider class.
    ///</summary>
    internal class cOperatorDataProvider : Controller.FeatureComponent<OperatorDataProvider> {
        
        /// <summary>
        /// Mirrors whether the provider is currently registered with the aggregator, so register
        /// and deregister each happen only once per change.
        /// </summary>
        private bool aggregating = false;
        
        public cOperatorDataProvider() : 
                base(new FeatureLicense[] {
                        FeatureLicense.Operator}) {
            this.RequireFeatureComponent<Mod.User.IGant<Mod.User.User>, Gant.Components.cGant>();
            this.RequireFeatureComponent<Mod.Operator.OperatorGenerator, cCallGenerator>();
            this.RequireFeatureComponent<Presence.PresenceAggregator, Presence.Components.cPresenceAggregator>();
            this.RequireFeatureComponent<Presence.Config.PresenceAggregatorConfig, Presence.Components.cPresenceAggregatorConfig>();
            this.RequireBackendComponent<Language.Config.LanguageConfig, Language.Components.cLanguageConfig>();
            this.RequireLoginComponent<Lib.Configuration.ConfiguratorController<ConfigEndpoint, ConfigIDs>, Configuration.Components.cConfiguration>();
            this.RequireFeatureComponent<Mod.Operator.CallCenter, cCallCenter>();
            this.RequireFeatureComponent<Mod.Operator.CallCenterUserProvider, cCallCenterUserProvider>();
        }

        /// <summary>
        /// The localized title is resolved once here, so changing the language later does not
        /// rename the line-state column.
        /// </summary>
        protected override void Init(out OperatorDataProvider data) {
            Mod.User.IGant<Mod.User.User> gant = GetArgument<Mod.User.IGant<Mod.User.User>>();
            Mod.Operator.OperatorGenerator generator = GetArgument<Mod.Operator.OperatorGenerator>();
            Language.Config.LanguageConfig lcfg = GetArgument<Language.Config.LanguageConfig>();
            Mod.Operator.CallCenterUserProvider pairing = GetArgument<Mod.Operator.CallCenterUserProvider>();
            data = new OperatorDataProvider(generator, gant, GetArgument<Mod.Operator.CallCenter>(), pairing, lcfg.EntryString(Language.LanguageIdentifiers.operator_gantt_column_line_state));
            if (GetArgument<Presence.Config.PresenceAggregatorConfig>().UseLinestate) {
                aggregating = true;
                GetArgument<Presence.PresenceAggregator>().RegisterProvider(data);
            }
            GetArgument<Lib.Configuration.ConfiguratorController<ConfigEndpoint, ConfigIDs>>().Apply += new System.EventHandler(cLinestateProvider_Apply);
        }
        
        /// <summary>
        /// Compares the saved setting with the tracked state. If they match, as when line state was
        /// already on and stays on, nothing is re-registered.
        /// </summary>
        private void cLinestateProvider_Apply(object sender, System.EventArgs e) {
            bool value = GetArgument<Presence.Config.PresenceAggregatorConfig>().UseLinestate;
            if ((value != aggregating)) {
                if (value) {
                    aggregating = true;
                    GetArgument<Presence.PresenceAggregator>().RegisterProvider(TData);
                }
                else {
                    aggregating = false;
                    GetArgument<Presence.PresenceAggregator>().DeregisterProvider(TData);
                }
            }
        }
    }
}
