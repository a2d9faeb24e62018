/*
 * Plugs the queue overview into the Zydesk main form as a feature component that starts only when
 * the service center module is licensed. The constructor declares the dependencies. Init then
 * fetches them with GetArgument, builds the main view with its language, filter store and
 * configuration, and wraps the view in a QueueOverviewHost window. When a main form exists, that
 * window is docked into the form's child window, layout and skin handling. The host is handed out
 * as this component's data.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net;
using Brivevan.Cs.Mod.Switch.AdministerQueues;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.Mod.Switch.QueueOverview;
using Brivevan.Cs.Mod.Switch.QueueOverview.ViewModels;
using Brivevan.Cs.Mod.Switch.QueueOverview.Views;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using StateMachine;
using StateMachine.StateMachineEvents;
using Brivevan.Cs.Plugins.Zydesk.Switch;
using StateMachine.StateMachineHelpers;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    /// <summary>
    ///   A QueueOverview component to be used with the Zydesk main form.
    /// </summary>
    public class cQueueOverview : FeatureComponent<QueueOverviewHost>
    {
        /// <summary>Required dependencies for this component to initialize.</summary>
        /// <remarks>
        ///   Besides the essential feature licenses, which must ALWAYS be supplied to the base constructor,
        ///   the dependencies should be added right below.
        /// </remarks>
        public cQueueOverview()
            : base(FeatureLicense.Switch)
        {
            // Every type that Init reads with GetArgument appears in this list, including the
            // layout handler and the skin provider, which are used only when a main form exists.
            RequireFeatureComponent<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler, cLayoutHandler>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireFeatureComponent<SkinProvider, cSkinProvider>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireFeatureComponent<AdministerQueuesWindow, cAdministerQueues>();
            RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            RequireFeatureComponent<DestinationTargetManager, cDestinationTargetManager>();
            RequireFeatureComponent<SwitchConfig, cSwitchConfig>();
            RequireBackendComponent<ZydeskUserIdentifier, cZydeskUserIdentifier>();
            // Configuration is required as a login component, unlike the backend and feature
            // dependencies around it. QueueOverviewFilterConfig reads and writes the stored filter
            // through it.
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }

        /// <summary>
        ///   After all dependecies are resolved, this method is called to set up any internal resources.
        /// </summary>
        /// <param name="data">The data instance passed out to other dependent components.</param>
        protected override void Init(out QueueOverviewHost data)
        {
            statemachine = GetArgument<StateMachine.StateMachine>();
            zydeskForm = GetArgument<IZydeskForm>();
            var languageData = GetArgument<LanguageConfig>();

            // The filter store picks its config entry from the same license map that AbortInit
            // checks, and binds to the current user's ID at construction.
            QueueOverviewFilterConfig qConfig = new QueueOverviewFilterConfig(
                GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>(),
                GetArgument<ZydeskUserIdentifier>(),
                GetArgument<LicenseModuleMapProvider>());
            data = new QueueOverviewHost(new QueueOverviewMainView(statemachine,
                                       GetArgument<DestinationTargetManager>(), 
                                       new QueueOverviewLanguage(languageData),
                                       GetArgument<AdministerQueuesWindow>(),
                                       GetArgument<SwitchConfig>().IConfig,
                                       qConfig));
            // A zero border width and a minimum size of 203 by 134 pixels are set before the
            // window is registered with the main form.
            data.BorderWidth = 0;
            data.MinimumSize = new System.Drawing.Size(203, 134);
            // The title reads the same identifier as QueueOverviewLanguage.Header but falls back
            // to "Queue Overview" rather than "Queues", so the two texts differ when no
            // translation exists.
            data.Text = languageData.EntryString(LanguageIdentifiers.QueueOverview_Header, "Queue Overview");
            // Register the window to appear as a zydesk child
            if (zydeskForm != null)
            {
                // The as cast leaves Owner null when the form is an IZydeskForm that is not a
                // ZydeskForm.
                data.Owner = zydeskForm as ZydeskForm;
                var layoutHandler = GetArgument<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler>();
                // The tool strip item provider returned by this registration is passed to the
                // layout handler, so registration has to come first. The two string keys name the
                // window for the main form and for the layout handler respectively.
                ToolStripItemProvider provider = zydeskForm.RegisterMdiChildForm(data,
                                                                                "switch_advanced_queue_view_window");
                layoutHandler.Register(new MdiChildLayoutHandler(provider,
                                                                 data,
                                                                 zydeskForm.Form,
                                                                 "mdiform_switch_advanced_queueviewwwindow"));
                // Skin registration belongs to the same branch. Without a main form, no child
                // window, layout or skin registration takes place and the host stays unowned.
                GetArgument<SkinProvider>().Register<MdiChildForm>(data);
            }
        }

        /// <summary>
        ///   Is set if a license is lacking.
        /// </summary>
        protected override bool AbortInit
        {
            get
            {
                // Returns true, which skips initialization, when the license map lacks the service
                // center module; a contact center or switchboard license alone does not start this
                // component.
                return !GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.ServiceCenter_Target);
            }
        }
        #region Private members
        private StateMachine.StateMachine statemachine;
        private IZydeskForm zydeskForm;
        #endregion
    }
}
