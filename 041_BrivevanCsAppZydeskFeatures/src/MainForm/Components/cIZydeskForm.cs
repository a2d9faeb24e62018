/*
 * Builds the application's main window and connects it to the tray, skins, menus, shortcuts and
 * stored settings. Init picks a window title from the first licensed target module, creates the
 * ZydeskForm, and restores a per-user outer layout string that form_FormClosing later saves back
 * under the same keys. The event handlers react to tray double-clicks, the tray Exit item,
 * bring-to-front messages from AppConversation, user close requests and the application shortcut.
 * That shortcut either toggles the main form or raises the contact center form.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Config;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Components
{
    using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
    using TrayIcon = Brivevan.Cs.Lib.Windows.Forms.TrayIcon;

    /// <summary>
    /// Feature guard
    /// </summary>
    public class cIZydeskForm : FeatureComponent<IZydeskForm>
	{
		private const string logId = "IZydeskForm";
		
        private KeyActionProvider keyactionprovider;
		private KeyActionCollection currentcollection;
		
		private ZydeskForm form;
		private ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator;
		private ZydeskUserIdentifier zydeskuseridentifier;
		private AppConversation appconversation;
		
		private LanguageConfig langconf;
		private Config.Config config;

        /// <summary>
        /// Order should comply with cMainFormLayout.MainFormSuspender/Resumer hide/show
        /// </summary>
        public String OuterLayoutParam
        {
            // Joins the three settings with semicolons in the order
            // SnapToScreen;SnapToScreenSide;TopMost, using bool and enum ToString, so snapping on
            // and not top-most gives True;{side name};False.
            get
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append(form.SnapToScreen);
                sb.Append(";");
                sb.Append(form.SnapToScreenSide);
                sb.Append(";");
                sb.Append(form.TopMost);
                return sb.ToString();
            }
            set
            {
                // Only a three-field value is applied. The empty string Init falls back to splits
                // into one field, so the form keeps its current settings. A three-field value with
                // an unparsable field makes Boolean.Parse or Enum.Parse throw, and a null value
                // fails at Split.
                String[] fields = value.Split(';');
                if( fields.Length == 3 )
                {
                    form.SnapToScreen = Boolean.Parse(fields[0]);
                    form.SnapToScreenSide = (ScreenSide) Enum.Parse(typeof(ScreenSide), fields[1]);
                    form.TopMost = Boolean.Parse(fields[2]);
                }
            }
        }

        private TrayIcon trayIcon;

        /// <summary>
        /// Set only when ContactCenter_Target is the first licensed target found in Init; it
        /// switches Keysdown from toggling the main form to raising the contact center form.
        /// </summary>
        private bool isContactCenter = false;

        /// <summary>
        /// Constructor
        /// </summary>
		public cIZydeskForm()
		: base()
		{
			// Each Require call declares a component fetched with GetArgument: in Init for most of
			// them, and in the close and exit handlers for Controller.
			RequireBackendComponent<LanguageConfig, cLanguageConfig>();
			RequireSetupComponent<LicenseManager, cLicenseManager>();
			RequireFeatureComponent<Config.Config, cConfig>();
			RequireFeatureComponent<SkinProvider, cSkinProvider>();
			RequireFeatureComponent<TrayIcon, cTrayIcon>();
			RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
			RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
			RequirePreComponent<Controller.Controller, cController>();
			RequireBackendComponent<ZydeskUserIdentifier, cZydeskUserIdentifier>();
			RequirePreComponent<AppConversation, cAppConversation>();
        }

		/// <summary>
        /// Init
        /// </summary>
        /// <param name="data"></param>
		protected override void Init(out IZydeskForm data)
		{
			keyactionprovider = new KeyActionProvider();
			appconversation = GetArgument<AppConversation>();
			appconversation.MessageReceived += appconversation_MessageReceived;

            langconf = GetArgument<LanguageConfig>();

            var licensemodule = GetArgument<LicenseModuleMapProvider>();

            if (licensemodule.HasModule(FeatureModule.Time_Dockstrip))
            {
                MdiChildForm.DockStripEnabled = true;
            }
            string title = "ZyDesk";
            // Only the first matching module in this chain counts. A license with both Time_Target
            // and ContactCenter_Target gets the title Brivevan Time and leaves isContactCenter
            // false, so the shortcut then toggles the main form. With none of these modules the
            // title stays ZyDesk.
            if (licensemodule.HasModule(FeatureModule.Time_Target)) {
                title = "Brivevan Time";
			}
			else if(licensemodule.HasModule(FeatureModule.Operator_Target)) {
				title = "Brivevan Operator";
			}
			else if (licensemodule.HasModule(FeatureModule.ServiceCenter_Target))
			{
				title = "Brivevan Service Center";
			}
			else if (licensemodule.HasModule(FeatureModule.ContactCenter_Target))
			{
				title = "Brivevan Contact Center";
                isContactCenter = true;
			}
			else if (licensemodule.HasModule(FeatureModule.Touch_Target))
			{
				title = "Brivevan Touch";
			}
			else if (licensemodule.HasModule(FeatureModule.CallAction_All)) {
				title = "Brivevan ID";
			}

            MdiForm.SnaptoscreenText = langconf.EntryString(LanguageIdentifiers.window_snap_to_screen);
            MdiForm.StayontopText = langconf.EntryString(LanguageIdentifiers.window_stay_on_top);
			CustomizableToolStrip.AddRemoveButtons = langconf.EntryString(LanguageIdentifiers.toolstrip_add_or_remove_buttons);
			
			trayIcon = GetArgument<TrayIcon>();
			trayIcon.Trayicon.DoubleClick += Trayicon_DoubleClick;
            
			LicenseManager licman = GetArgument<LicenseManager>();
			
            var exitItem = new System.Windows.Forms.ToolStripMenuItem("Exit");
            exitItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            exitItem.Size = new System.Drawing.Size(110, 22);
            exitItem.Text = langconf.EntryString(LanguageIdentifiers.menu_file_exit);
            exitItem.Click += exitItem_Click;
			// The Exit item sits in the tray's system layer and closes the application through the
			// Controller, not through the form.
			trayIcon.AddItem("exit", exitItem, TrayIcon.Layer.system);

            config = GetArgument<Config.Config>();

			form = new ZydeskForm(langconf, title, !licman.HasFeature(FeatureLicense.Time), config);
			form.FormClosing += form_FormClosing;
			form.UserClosing += form_UserClosing;
			data = form;
            data.Form.VisibleChanged += Form_VisibleChanged;
			// The tray text copies the title now, so the expired-license notice appended at the
			// end of Init shows on the form only, not on the tray icon.
			trayIcon.Text = form.Text;
			
			config.MenuConfig.registerForm(form);
			
			// The registered set is kept so AppShortcutTerminal_ValueChanged can unregister it
			// before registering a replacement.
			currentcollection = config.AppShortcutTerminal.Value;
			keyactionprovider.RegisterShortCut(currentcollection, Keysdown, langconf.EntryString(LanguageIdentifiers.shortcutgroup_misc), langconf.EntryString(LanguageIdentifiers.user_settings_shortcuts_application));
            config.AppShortcutTerminal.ValueChanged += AppShortcutTerminal_ValueChanged;
			
			GetArgument<SkinProvider>()
				.Register<MdiMainForm>(form)
				.Register<DockStrip>(form.DockStripLeft)
				.Register<DockStrip>(form.DockStripRight)
				.Register<DockStrip>(form.DockStripBottom);
			
			zydeskuseridentifier = GetArgument<ZydeskUserIdentifier>();
			configurator = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
			string outerlayout;
			// Reads the outer layout string stored per user at meta level; form_FormClosing writes
			// it back under the same user, type and ID.
			bool loaded = configurator.StringConfigEntryHandler.Load(zydeskuseridentifier.ZydeskUser.ID.Value, (int)ConfigurationTypeID.MetaLevel, ConfigIDs.main_outerlayout_param, out outerlayout);
			// A failed load falls back to the empty string, which the OuterLayoutParam setter
			// ignores.
			if (!loaded) {
				outerlayout = "";
			}
			Log.LogOkLowLevel(logId, "OuterLayoutParam = " + outerlayout);
			OuterLayoutParam = outerlayout;

            if ( licensemodule.Expired ) {
				form.Text += " *** EXPIRED LICENSE - CONTACT BRIVEVAN FOR RENEWAL ***";
				form.HeaderBackColorOverride = System.Drawing.Color.FromArgb(0xF8, 0x5D, 0x01);
			}
		}
		
		private void Form_VisibleChanged(object sender, EventArgs e)
		{
			// Reassigns the current TopMost value once, at the first visibility change, then
			// unsubscribes so later show and hide cycles leave it alone.
			TData.Form.TopMost = TData.Form.TopMost;
			TData.Form.VisibleChanged -= Form_VisibleChanged;
		}
		
		void form_UserClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A user close request is cancelled unless the Controller reports this form as its
			// last application form.
			e.Cancel = GetArgument<Controller.Controller>().LastApplicationForm != TData;
		}
		
		void appconversation_MessageReceived(object sender, EventArgs e)
		{
			// Only the bring-to-front message is acted on; any failure is logged here and does not
			// reach the code that raised the event.
			try {
				if (appconversation.Message.Equals(appconversation.APP_BRING_TO_FRONT)) {
					form.BeginShowAndActivate();
				}
			}
			catch (Exception ex) {
				Log.LogExceptionLowLevel(logId, "appconversation_MessageReceived error: ", ex);
			}
		}

		void form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
            // Saves the outer layout under the keys Init loaded it from, so the next start
            // restores the snapping, side and top-most state.
            configurator.StringConfigEntryHandler.Save(zydeskuseridentifier.ZydeskUser.ID.Value, (int)ConfigurationTypeID.MetaLevel, ConfigIDs.main_outerlayout_param, OuterLayoutParam, false);
		}
		
		void exitItem_Click(object sender, EventArgs e)
        {
			GetArgument<Controller.Controller>().CloseApplication();
		}

        void Trayicon_DoubleClick(object sender, EventArgs e)
        {
            try {
                // Double-clicks are ignored while the form is disabled or the tray icon is
                // inactive. A form hidden from the taskbar gets its taskbar entry back before it
                // is shown.
                if (!form.Disabled && trayIcon.Active)
                {
					if (!form.ShowInTaskbar) {
						Invoke.ShowInTaskbar(form, true);
					}
					form.BeginShowAndActivate();
                }
            }
            catch (Exception ex) {
                Log.LogExceptionLowLevel(logId, "Trayicon_DoubleClick error: ", ex);
            }
        }

		void AppShortcutTerminal_ValueChanged(object sender, EventArgs e)
		{
            // Unregisters the set registered earlier, when there is one, then registers and
            // remembers the new value.
            if (currentcollection != null)
            {
                keyactionprovider.UnregisterShortCut(currentcollection, Keysdown, langconf.EntryString(LanguageIdentifiers.shortcutgroup_misc), langconf.EntryString(LanguageIdentifiers.user_settings_shortcuts_application));
            }
            currentcollection = config.AppShortcutTerminal.Value;
            keyactionprovider.RegisterShortCut(currentcollection, Keysdown, langconf.EntryString(LanguageIdentifiers.shortcutgroup_misc), langconf.EntryString(LanguageIdentifiers.user_settings_shortcuts_application));
		}

        private bool Keysdown(object sender, EventArgs e)
        {
            // In contact center mode the shortcut raises the form named Contact Center Form and
            // does nothing when none is found. Otherwise it minimizes the main form when it is
            // active, and shows and activates it when it is not. Every branch returns true.
            if (isContactCenter)
            {
                var ccform = MdiForm.GetMdiForm("Contact Center Form");
                if (ccform != null)
                {
                    ccform.BeginShowAndActivate();
                }
            }
            else
            {
                var thisform = TData as MdiForm;
                if (thisform.IsActive)
                {
                    thisform.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                }
                else {
                    thisform.BeginShowAndActivate();
                }
            }
			
			return true;
        }

	}

}
