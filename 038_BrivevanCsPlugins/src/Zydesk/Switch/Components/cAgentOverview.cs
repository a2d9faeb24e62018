/*
 * Builds the agent overview window as a licensed feature component and keeps the user's chosen
 * filter across sessions. cAgentOverview names its dependencies in the constructor and gates
 * itself on the Switch_AgentOverview module. In Init it assembles an AgentOverviewMainView from
 * the state machine, destination targets, a switch flag, the language texts and a filter store,
 * and wraps that view in an AgentOverviewHost. When a main form is available, the host is owned by
 * it, listed as an MDI child window, handed to the layout handler and skinned.
 * AgentOverviewFilterConfig saves and loads the filter enum as a per-user string, under a config
 * ID chosen from the licensed modules.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NDde;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Plugins.Switch.Components;
using Brivevan.Cs.Mod.Switch.AgentOverview.Views;
using StateMachine;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.Mod.Switch.AgentOverview;
using StateMachine.StateMachineHelpers;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.Mod.Switch.AgentOverview.ViewModels;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cAgentOverview : FeatureComponent<AgentOverviewHost>
    {
        private StateMachine.StateMachine statemachine;
        private IZydeskForm zydeskForm;

        /// <summary>
        /// The base constructor receives the Switch_AdvancedAgentView license, while AbortInit
        /// checks a separate module flag.
        /// </summary>
        public cAgentOverview() : base(FeatureLicense.Switch_AdvancedAgentView)
        {
            // Each of the ten types fetched with GetArgument in Init and AbortInit is registered
            // here; the configurator is the one requested as a login component.
            this.RequireFeatureComponent<LayoutHandler, cLayoutHandler>();
            this.RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            this.RequireFeatureComponent<SkinProvider, cSkinProvider>();
            this.RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            this.RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            this.RequireFeatureComponent<DestinationTargetManager, cDestinationTargetManager>();
            this.RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            this.RequireFeatureComponent<SwitchConfig, cSwitchConfig>();
            this.RequireBackendComponent<ZydeskUserIdentifier, cZydeskUserIdentifier>();
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
        }

        protected override void Init(out AgentOverviewHost data)
        {
            statemachine = GetArgument<StateMachine.StateMachine>();
            zydeskForm = GetArgument<IZydeskForm>();
            var zydeskLanguageConfig = GetArgument<LanguageConfig>();
            var configurator = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            var userIdentifier = GetArgument<ZydeskUserIdentifier>();
            var zydekLicenseModuleMapProvider = GetArgument<LicenseModuleMapProvider>();

            // A new filter store is built on each Init, and the user ID is captured inside its
            // constructor.
            IAgentOverviewFilterConfig agentOverviewFilterConfig = new AgentOverviewFilterConfig(configurator, userIdentifier, zydekLicenseModuleMapProvider);

            // ShowSameQueuesOnly is read once here and passed to the view as a plain value.
            data = new AgentOverviewHost(
                new AgentOverviewMainView(statemachine, GetArgument<DestinationTargetManager>(),
                GetArgument<SwitchConfig>().IConfig.ShowSameQueuesOnly, new AgentOverviewLanguage(zydeskLanguageConfig), agentOverviewFilterConfig));

            data.BorderWidth = 0; // keep this value for the window to able to move borders
            data.MinimumSize = new Size(203, 134);
            data.Text = zydeskLanguageConfig.EntryString(LanguageIdentifiers.Switch_AgentOverview_AgentOverview, "Agent Overview");

            // Without a main form the host is still created and titled, but it gets no owner, menu
            // entry, layout registration or skin.
            if (zydeskForm != null)
            {
                // The as-cast gives a null owner when the IZydeskForm is not a ZydeskForm.
                data.Owner = zydeskForm as ZydeskForm;

                var layouthandler = GetArgument<LayoutHandler>();

                // The returned menu item is handed to the layout handler below, so that it and the
                // window are managed together.
                ToolStripItemProvider menuitem = zydeskForm.RegisterMdiChildForm(data, "switch_advanced_agent_view_window");

                layouthandler.Register(new MdiChildLayoutHandler(menuitem, data, zydeskForm.Form, "mdiform_switch_advanced_agentviewwwindow"));

                GetArgument<SkinProvider>().Register(data);
            }
        }
        /// <summary>
        /// Evaluates to true when the license map lacks Switch_AgentOverview, and it fetches the
        /// map again on every read.
        /// </summary>
        protected override bool AbortInit => !GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Switch_AgentOverview);
    }

    /// <summary>
    /// Persists the agent overview filter through the configurator's string entries at user auth
    /// level, keyed by the owner ID and one config ID.
    /// </summary>
    public class AgentOverviewFilterConfig : IAgentOverviewFilterConfig
    {
        private readonly ConfiguratorController<ConfigEndpoint, ConfigIDs> _configurator;
        private string _ownerID;
        private int _authLevel;
        private ConfigIDs _configID;

        public AgentOverviewFilterConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator, ZydeskUserIdentifier userIdentifier,
            LicenseModuleMapProvider licenseModuleMapProvider)
        {
            this._configurator = configurator;
            // The owner is fixed when the object is built, so a later change of user does not
            // redirect loads or saves.
            this._ownerID = userIdentifier.ZydeskUser.ID.Value;
            this._authLevel = (int)Brivevan.Cs.Lib.Configuration.AuthLevel.User;

            // The order decides the key when several modules are licensed. For example, a license
            // with both Switch_AgentOverview and Switch_HybridAgent uses FilterCM, HybridAgent
            // alone uses FilterBW, and neither uses FilterSwitch.
            if (licenseModuleMapProvider.HasModule(FeatureModule.Switch_AgentOverview))
            {
                this._configID = ConfigIDs.AgentOverview_FilterCM;
            }
            else if (licenseModuleMapProvider.HasModule(FeatureModule.Switch_HybridAgent))
            {
                this._configID = ConfigIDs.AgentOverview_FilterBW;
            }
            else
            {
                this._configID = ConfigIDs.AgentOverview_FilterSwitch;
            }
        }

        public void Set(AgentOverviewFilter agentOverviewFilter)
        {
            // The enum is stored by its ToString form, which is the member name for a defined
            // value, e.g. a stored "AllAgents".
            _configurator.StringConfigEntryHandler.Save(_ownerID, this._authLevel, this._configID, agentOverviewFilter.ToString(), false);
        }

        public AgentOverviewFilter? Get()
        {
            // Null is returned when the load fails, the entry is empty, or the text does not
            // parse. Enum.TryParse also accepts numeric text, so "7" parses even if no member has
            // that value.
            if (_configurator.StringConfigEntryHandler.Load(_ownerID, this._authLevel, this._configID, out string agentOverviewFilter))
            {
                if (!string.IsNullOrEmpty(agentOverviewFilter) && Enum.TryParse<AgentOverviewFilter>(agentOverviewFilter, out AgentOverviewFilter agentOverviewFilterEnumValue))
                {
                    return agentOverviewFilterEnumValue;
                }
            }

            return null;
        }
    }
}
