/*
 * Builds the Active Channels window once a Switch Call Center license is present. The window's
 * main view is wired to the state machine, the caller lookup, a history form, the backend
 * distribution host taken from the interfaces config, and the localized strings. When a main form
 * exists, the window is made an MDI child and is registered with the layout handler and the skin
 * provider.
 */
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.Switch.ContactCenter;
using Brivevan.Cs.Plugins.Switch.Config;
using Brivevan.Cs.Plugins.Switch.Components;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;
using Brivevan.Cs.Mod.Switch.ActiveChannelView.Views;


namespace Brivevan.Cs.Plugins.Switch.Components
{
	/// <summary>
	/// The ActiveChannelsHost built in Init is the data this component exposes.
	/// </summary>
	public class cActiveChannels : FeatureComponent<ActiveChannelsHost>
	{
		/// <summary>
		/// These fields are set in Init and are not read anywhere else in this class.
		/// </summary>
		StateMachine.StateMachine statemachine;
		App.Zydesk.IZydeskForm zydeskForm;


		/// <summary>
		/// Each Require call pairs an interface with the component that provides it. Init can only
		/// fetch an argument through GetArgument if its type is declared here.
		/// </summary>
		public cActiveChannels () : base (FeatureLicense.SwitchCallCenter)
		{
			RequireFeatureComponent<Mod.ZydeskUser.LayoutHandler, App.Zydesk.Features.Layout.Components.cLayoutHandler> ();
			RequireBackendComponent<App.Zydesk.Features.License.LicenseModuleMapProvider, App.Zydesk.Features.License.Components.cLicenseModuleMapProvider> ();
			RequireFeatureComponent<App.Zydesk.Features.Skins.SkinProvider, App.Zydesk.Features.Skins.Components.cSkinProvider> ();
			RequireFeatureComponent<App.Zydesk.IZydeskForm, App.Zydesk.Features.MainForm.Components.cIZydeskForm> ();
			RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine> ();
			RequireFeatureComponent<StateMachine.StateMachineHelpers.DestinationTargetManager, cDestinationTargetManager> ();
			RequireBackendComponent<App.Zydesk.Features.Language.Config.LanguageConfig, App.Zydesk.Features.Language.Components.cLanguageConfig> ();
			RequireFeatureComponent<Brivevan.Cs.Plugins.Zydesk.Switch.Config.SwitchConfig, cSwitchConfig> ();
			RequireFeatureComponent<Plugins.Zydesk.Switch.Components.cCallerLookup, Plugins.Zydesk.Switch.Components.cCallerLookup> ();
			RequireBackendComponent<Brivevan.Cs.Lib.Configuration.ConfReader, App.Zydesk.Features.Configuration.Components.cConfReader>();
		}

		/// <summary>
		/// The window's size and title are set before it is handed to the main form and the layout
		/// handler.
		/// </summary>
		protected override void Init (out ActiveChannelsHost data)
		{
            statemachine = GetArgument<StateMachine.StateMachine>();
			zydeskForm = GetArgument<App.Zydesk.IZydeskForm> ();

			var langconf = GetArgument<App.Zydesk.Features.Language.Config.LanguageConfig> ();
			// This local holds the interfaces section of the configuration, despite its name. It
			// supplies only the BackendDistributionHost entry read below.
			ConfSection<App.Zydesk.ConfInterfaces> languageConfig = App.Zydesk.Extension.GetInterfacesConfig (GetArgument<Brivevan.Cs.Lib.Configuration.ConfReader> ());
			var distributionIP_Port = languageConfig [App.Zydesk.ConfInterfaces.BackendDistributionHost];

			// The language strings come from the separate LanguageConfig argument, wrapped in
			// ActiveChannelsLanguage, and not from the section read above.
			data = new ActiveChannelsHost (new ActiveChannelsMainView (statemachine, GetArgument<Plugins.Zydesk.Switch.Components.cCallerLookup>(), new HistoryForm (new History()), distributionIP_Port, new ActiveChannelsLanguage(langconf)));
			data.BorderWidth = 0;
			// A minimum of 203 by 134 pixels keeps the window from being shrunk below that size.
			data.MinimumSize = new System.Drawing.Size (203, 134);
			data.Text = "Active Channels";

			// With no main form, the window is still built and returned, but it gets no owner, no
			// MDI, layout or skin registration.
			if (zydeskForm != null) {
				// The as cast gives a null owner if the form is not a ZydeskForm.
				data.Owner = zydeskForm as App.Zydesk.Features.MainForm.ZydeskForm;

				Mod.ZydeskUser.LayoutHandler layouthandler = GetArgument<Mod.ZydeskUser.LayoutHandler> ();
				// The key "ActiveChannels" is used again in the layout handler below, which ties
				// the toolstrip item and the saved layout to the same child form.
				ToolStripItemProvider toolstripitemprovider = zydeskForm.RegisterMdiChildForm (data, "ActiveChannels");

				layouthandler.Register (new MdiChildLayoutHandler (toolstripitemprovider, data, (MdiMainForm)zydeskForm.Form, "ActiveChannels"));
                GetArgument<App.Zydesk.Features.Skins.SkinProvider>().Register(data);
			}
		}
	}
}
