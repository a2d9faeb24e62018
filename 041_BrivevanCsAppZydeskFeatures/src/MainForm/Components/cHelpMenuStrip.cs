/*
 * Builds the main form's Help menu and wires each entry to its action. The constructor only
 * declares the components this one depends on. Init then fetches them with GetArgument, creates
 * the menu items, registers them on the main form and adds About to the tray icon. It also
 * registers a layout item so the "show shortcuts in buttons" flag is saved and restored with the
 * user layout. The licensed modules decide whether the admin and statistics portal entries and the
 * show-shortcuts entry exist. Help and the two portal entries open URLs read from the interfaces
 * configuration through the shared FollowUrl routine.
 */
using System;
using System.Diagnostics;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.FeedbackForm;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Config;
using Brivevan.Cs.App.Zydesk.Features.MailSend;
using Brivevan.Cs.App.Zydesk.Features.MailSend.Components;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Components
{
    using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
    public class cHelpMenuStrip : FeatureComponent<cHelpMenuStrip>
    {
        #region Members
        private Config.Config config;

        private LanguageConfig lang;

        private ToolStripItemProvider help;

        private ZydeskForm mainform;

        private LicenseModuleMapProvider moduleMap;

        private ShortcutListForm shortcutForm;

        private ErrorReporting errorReporting;

        private SystemInfo systemInfo;

        private ToolStripItemProvider about;

        private FeedbackForm.FeedbackForm feedbackForm;

        private UserBaseProvider userBaseProvider;

        /// <summary>
        /// Stays null when the ContactCenter_Target module is licensed. Every use of it sits behind
        /// that same HasModule check.
        /// </summary>
        private ExtendedToolStripMenuItem showShortcuts;
        #endregion Members

        public cHelpMenuStrip()
            : base()
        {
            // Each Require call pairs a requested type with the component that supplies it. Init
            // and the click handlers read these back with GetArgument.
            this.RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            this.RequireFeatureComponent<Config.Config, cConfig>();
            this.RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            this.RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            this.RequireBackendComponent<ZydeskUserIdentifier, cZydeskUserIdentifier>();
            this.RequireBackendComponent<ZUserSource, cZUserSource>();
            this.RequireFeatureComponent<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler, Layout.Components.cLayoutHandler>();
            this.RequireFeatureComponent<ErrorReporting, cErrorReporting>();
            this.RequireFeatureComponent<SystemInfo, cSystemInfo>();
            this.RequireFeatureComponent<Brivevan.Cs.Lib.Windows.Forms.TrayIcon, cTrayIcon>();
            this.RequireBackendComponent<Brivevan.Cs.Lib.Configuration.ConfReader, cConfReader>();
            this.RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            this.RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
        }

        protected override void Init(out cHelpMenuStrip data)
        {
            // The component itself is published as its data object.
            data = this;

            this.moduleMap = this.GetArgument<LicenseModuleMapProvider>();
            // The registered IZydeskForm must be a ZydeskForm. Otherwise the cast yields null and
            // the menu registration below cannot work.
            this.mainform = this.GetArgument<IZydeskForm>() as ZydeskForm;
            this.config = this.GetArgument<Config.Config>();
            this.errorReporting = this.GetArgument<ErrorReporting>();
            systemInfo = this.GetArgument<SystemInfo>();
            this.userBaseProvider = this.GetArgument<UserBaseProvider>();
            this.lang = this.GetArgument<LanguageConfig>();

            // This is the keyboard shortcut shown for Help. It is read again on every
            // configuration Apply, so the tooltip follows later changes.
            var actions = this.config.HelpShortcutTerminal.Value;
            this.help = new ToolStripItemProvider("mainform_help_menu_strip_help",
                                            lang.EntryString(LanguageIdentifiers.shortcutgroup_misc),
                                            lang.EntryString(LanguageIdentifiers.menu_help_help), null, actions);
            this.help.CheckedChanged += new EventHandler(this.help_CheckedChanged);

            this.GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>().Apply += new EventHandler(cHelpMenuStrip_Apply);

            ExtendedToolStripMenuItem adminPortal = null;
            ExtendedToolStripMenuItem statPortal = null;
            // The portal items exist only for contact or service center licenses. The identical
            // check before registration keeps the null variables from being registered.
            if (this.moduleMap.HasModule(FeatureModule.ContactCenter_Target) || this.moduleMap.HasModule(FeatureModule.ServiceCenter_Target))
            {
                adminPortal = new ExtendedToolStripMenuItem("mainform_help_menu_strip_admin_portal", lang.EntryString(LanguageIdentifiers.menu_help_admin_portal), false);
                adminPortal.Click += new EventHandler(this.adminPortal_Click);

                statPortal = new ExtendedToolStripMenuItem("mainform_help_menu_strip_stat_portal", lang.EntryString(LanguageIdentifiers.menu_help_statistics_portal), false);
                statPortal.Click += new EventHandler(this.statPortal_Click);
            }

            this.about = new ToolStripItemProvider("mainform_help_menu_strip_about",
                                                   lang.EntryString(LanguageIdentifiers.shortcutgroup_misc),
                                                   lang.EntryString(LanguageIdentifiers.menu_help_about));

            this.about.CheckedChanged += new EventHandler(this.about_CheckedChanged);
            // About is reachable from the tray icon as well as from the menu.
            this.GetArgument<Brivevan.Cs.Lib.Windows.Forms.TrayIcon>().AddItem("about", this.about.ToToolStripMenuItem(), Brivevan.Cs.Lib.Windows.Forms.TrayIcon.Layer.Default);

            var shortcuts = new ExtendedToolStripMenuItem("mainform_help_menu_strip_shortcuts",
                                                lang.EntryString(LanguageIdentifiers.menu_help_shortcuts), false);
            shortcuts.Click += new EventHandler(this.shortcuts_Click);

            if (! this.moduleMap.HasModule(FeatureModule.ContactCenter_Target))
            {
                this.showShortcuts = new ExtendedToolStripMenuItem("mainform_help_menu_strip_show_shortcuts",
                                            lang.EntryString(LanguageIdentifiers.menu_help_show_shortcuts_in_buttons), false);
                this.showShortcuts.Click += new EventHandler(this.showShortcuts_Click);
            }
            
            var feedback = new ExtendedToolStripMenuItem("mainform_help_menu_strip_feedback",
                                            lang.EntryString(LanguageIdentifiers.menu_help_feedback, "Feedback"), false);
            feedback.Click += new EventHandler(this.feedback_Click);

            // register toolStripmenu
            this.mainform.RegisterToolStripMenuItem(MenuStripPath.Help, this.help.ToToolStripMenuItem());
            // The order of these calls sets the order of entries in the menu. That order is Help,
            // the portals, Shortcuts, Show shortcuts, Feedback, a separator and About.
            if (this.moduleMap.HasModule(FeatureModule.ContactCenter_Target) || this.moduleMap.HasModule(FeatureModule.ServiceCenter_Target))
            {
                this.mainform.RegisterToolStripMenuItem(MenuStripPath.Help, adminPortal);
                this.mainform.RegisterToolStripMenuItem(MenuStripPath.Help, statPortal);
            }
            this.mainform.RegisterToolStripMenuItem(MenuStripPath.Help, shortcuts);
            if (!this.moduleMap.HasModule(FeatureModule.ContactCenter_Target))
            {
                this.mainform.RegisterToolStripMenuItem(MenuStripPath.Help, this.showShortcuts);
            }
            this.mainform.RegisterToolStripMenuItem(MenuStripPath.Help, feedback);
            this.mainform.RegisterToolStripSeperator(MenuStripPath.Help, new ExtendedToolStripSeparator("help_top_menu_about_separator", "About separator"));
            this.mainform.RegisterToolStripMenuItem(MenuStripPath.Help, this.about.ToToolStripMenuItem());

            // Registering HelpLayout lets the layout system restore CustomToolstripButton.ShowInfo
            // before the label below is chosen.
            this.GetArgument<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler>().Register(new HelpLayout());
            this.about.Visible = true;
            if(!this.moduleMap.HasModule(FeatureModule.ContactCenter_Target))
            {
                // The label names the action a click will take. When hints are currently shown it
                // offers to hide them, and the other way round.
                this.showShortcuts.Text = CustomToolstripButton.ShowInfo ? this.lang.EntryString(LanguageIdentifiers.menu_help_hide_shortcuts_in_buttons) : this.lang.EntryString(LanguageIdentifiers.menu_help_show_shortcuts_in_buttons);
            }
        }
        #region Feedback
        /// <summary>
        /// Each click builds a new feedback form from the current user's SMTP address, the active
        /// profile's module name and the program version. The field keeps only the most recent
        /// form.
        /// </summary>
        private void feedback_Click(object sender, EventArgs e)
        {
            string userEmail = this.userBaseProvider.OwnUser.Smtp;
            string feature =  moduleMap.ActiveProfile.ModuleName;
            string version = Program.unifiedLoginData.ZyDeskVersion;
            this.feedbackForm = new FeedbackForm.FeedbackForm(userEmail, feature, version, this.lang);
            // The feedback form is a WPF window shown modelessly inside a Windows Forms
            // application. Without this interop call it would not receive keyboard input
            // correctly.
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(this.feedbackForm);
            this.feedbackForm.Show();
        }
        #endregion

        private void cHelpMenuStrip_Apply(object sender, EventArgs e)
        {
            // This runs after the configuration dialog applies its changes, so the Help tooltip
            // shows the newly configured shortcut.
            this.help.UpdateTooltipShortcut(this.config.HelpShortcutTerminal.Value);
        }
        
        /// <summary>
        /// The About provider is checkable, so it works through CheckedChanged. It acts only on a
        /// change to true and then resets Checked to false, which turns it into a one-shot command.
        /// The reset raises the event again with false, and the if ignores that.
        /// </summary>
        private void about_CheckedChanged(object sender, EventArgs e)
        {
            if (about.Checked)
            {
                this.about_Click(sender, e);
                about.Checked = false;
            }
        }

        private void showShortcuts_Click(object sender, EventArgs e)
        {
            // ShowInfo is static and shared by every CustomToolstripButton. HelpLayout reads and
            // writes the same flag when the layout is saved or loaded.
            CustomToolstripButton.ShowInfo = !CustomToolstripButton.ShowInfo;
            this.showShortcuts.Text = CustomToolstripButton.ShowInfo ? this.lang.EntryString(LanguageIdentifiers.menu_help_hide_shortcuts_in_buttons) : this.lang.EntryString(LanguageIdentifiers.menu_help_show_shortcuts_in_buttons);
        }

        private void statPortal_Click(object sender, EventArgs e)
        {
            // The interfaces configuration is read on every click, so an edited URL takes effect
            // without a restart.
            ConfSection<ConfInterfaces> interfaces = this.GetArgument<ConfReader>().GetInterfacesConfig();

            string url = interfaces[ConfInterfaces.statUrl];
            string empty = this.lang.EntryString(LanguageIdentifiers.menu_help_link_empty);
            string error = this.lang.EntryString(LanguageIdentifiers.menu_help_could_not_open_link);

            this.FollowUrl(url, empty, error);
        }

        private void adminPortal_Click(object sender, EventArgs e)
        {
            ConfSection<ConfInterfaces> interfaces = this.GetArgument<ConfReader>().GetInterfacesConfig();

            string url = interfaces[ConfInterfaces.adminUrl];
            string empty = this.lang.EntryString(LanguageIdentifiers.menu_help_link_empty);
            string error = this.lang.EntryString(LanguageIdentifiers.menu_help_could_not_open_link);

            this.FollowUrl(url, empty, error);
        }

        private void shortcuts_Click(object sender, EventArgs e)
        {
            // Replace removes the mnemonic ampersand from the menu caption, so "&Shortcuts"
            // becomes "Shortcuts" in the window title. Owner ties the window to the main form.
            this.shortcutForm = new ShortcutListForm(this.lang)
                {
                    Text = this.lang.EntryString(LanguageIdentifiers.menu_help_shortcuts).Replace("&", ""),
                    Owner = this.mainform,
                };
            this.shortcutForm.Init();

            this.shortcutForm.Show();
        }

        /// <summary>
        /// This uses the same one-shot pattern as About: it acts on true and immediately resets
        /// Checked to false.
        /// </summary>
        private void help_CheckedChanged(object sender, EventArgs e)
        {
            if (help.Checked)
            {
                this.help_Click();
                help.Checked = false;
            }
        }
        
        private void help_Click()
        {
            ConfSection<ConfInterfaces> interfaces = this.GetArgument<ConfReader>().GetInterfacesConfig();

            string url = interfaces[ConfInterfaces.helpUrl];
            string empty = this.lang.EntryString(LanguageIdentifiers.menu_help_link_empty);
            string error = this.lang.EntryString(LanguageIdentifiers.menu_help_could_not_open_link);

            this.FollowUrl(url, empty, error);
        }

        /// <summary>
        /// url must not be null because Trim is called on it directly. An empty or whitespace-only
        /// URL shows the "link empty" text as both message and caption. Otherwise Process.Start
        /// hands the URL to the system's default handler, and any exception is shown with its
        /// message appended to the localized error text.
        /// </summary>
        private void FollowUrl(string url, string empty, string error)
        {
            if (url.Trim().Length == 0)
            {
                MdiMessageBox.Show(empty, empty);
            }
            else
            {
                try
                {
                    Process.Start(url);
                }
                catch (Exception ex)
                {
                    MdiMessageBox.Show(error + " (" + ex.Message + ")", error);
                }
            }
        }

        private void releasenotes_Click(object sender, EventArgs e)
        {
            // Opens release.txt, a path relative to the current working directory, in a FileReader
            // window.
            FileReader fr = new FileReader("release.txt", this.lang);
            fr.Show();
        }

        private void about_Click(object sender, EventArgs e)
        {
            // Refreshes the system information before the About form reads it.
            this.systemInfo.UpdateInfo();

            AboutForm about = new AboutForm(this.lang, this.moduleMap, this.systemInfo, this.errorReporting)
                {
                    Owner = this.mainform,
                    TopMost = true
                };
            about.InvokeCenterToParent();

            // The title is the About caption without ampersands, followed by the main form's
            // title.
            about.Text = this.lang.EntryString(LanguageIdentifiers.menu_help_about)
                .Replace("&", "") + " " + this.mainform.Text;
            // Cursor.Show and Cursor.Hide are paired around the modal dialog. The cursor is
            // visible while About is open and the previous state returns after it closes. Activate
            // then hands focus back to the main form.
            System.Windows.Forms.Cursor.Show();
            about.ShowDialog();
            this.mainform.Activate();
            System.Windows.Forms.Cursor.Hide();
        }

        /// <summary>
        /// Persists the show-shortcuts flag in the user layout under the identifier
        /// "helpitemslayout". The layout system first sets LayoutParam or calls SetDefaultValues,
        /// which fills showHelp, and then calls Update to copy showHelp into
        /// CustomToolstripButton.ShowInfo.
        /// </summary>
        private class HelpLayout : ILayoutItem, IComparable<ILayoutItem>
        {
            private bool showHelp;

            string ILayoutItem.LayoutIdentifier
            {
                get
                {
                    return "helpitemslayout";
                }
            }

            string ILayoutItem.LayoutParam
            {
                get
                {
                    // Only the current flag is written, for example "showInfo=1" when hints are
                    // shown.
                    return "showInfo=" + (CustomToolstripButton.ShowInfo ? "1" : "0");
                }
                set
                {
                    // The value is split into ';'-separated "key=value" sections and only showInfo
                    // is used. For example, "a=2;showInfo=1" sets showHelp to true, while
                    // "showInfo=0" or a null or empty value leaves it false or unchanged.
                    if (!string.IsNullOrEmpty(value))
                    {
                        var sections = value.Split(';');
                        foreach (var section in sections)
                        {
                            string[] keyValue = section.Split('=');
                            if (keyValue[0] == "showInfo")
                            {
                                this.showHelp = keyValue[1] == "1";
                            }
                        }
                    }
                }
            }

            public LayoutFamily LayoutFamily
            {
                get
                {
                    return LayoutFamily.General;
                }
            }

            void ILayoutItem.SetDefaultValues()
            {
                this.showHelp = false;
            }

            void ILayoutItem.Update()
            {
                CustomToolstripButton.ShowInfo = this.showHelp;
            }

            /// <summary>
            /// Items of different families sort by LayoutFamily. Within one family they sort by the
            /// hash codes of their runtime types, so their relative order depends on those hash
            /// values.
            /// </summary>
            int IComparable<ILayoutItem>.CompareTo(ILayoutItem item)
            {
                if (this.LayoutFamily.Equals(item.LayoutFamily))
                {
                    return this.GetType().GetHashCode().CompareTo(item.GetType().GetHashCode());
                }

                return this.LayoutFamily.CompareTo(item.LayoutFamily);
            }
        }
    }
}
