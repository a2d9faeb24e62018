using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using System;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.File.ToolStripItems;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Time;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.Mod.Form;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Time.Components;
using Brivevan.Cs.App.Zydesk.Features.User.Components;

namespace Brivevan.Cs.App.Zydesk.Features.File.Components
{
    /// <summary>
    /// Assembles the File menu of the main form from the print, print preview and exit items. For
    /// Service Center licenses it also adds entries for time preferences and user details. Init
    /// reads the module license, sets localized captions on the items, then registers each item on
    /// the File path only when the licensed modules call for it. The component returns itself as
    /// its data and keeps the time preferences and user details components in fields for the click
    /// handlers that open them.
    /// </summary>
    public class cToolStripItems : FeatureComponent<cToolStripItems>
    {
        /// <summary>
        /// Set in Init and read by UserDetailsClicked and userDetails_VisibleChanged.
        /// </summary>
        UserDetails userDetails;
        /// <summary>
        /// Set in Init; TimePreferencesClicked shows it.
        /// </summary>
        TimeCustomization timePreferences;

        public cToolStripItems() : base(new FeatureLicense[] { FeatureLicense.Time }) 
        {
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<Features.File.ToolStripItems.Connections, cConnections>();
            RequireFeatureComponent<Features.File.ToolStripItems.Print, cPrint>();
            RequireFeatureComponent<Features.File.ToolStripItems.PrintPreview, cPrintPreview>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireFeatureComponent<TimeCustomization, cTimeCustomization>();
            RequireFeatureComponent<UserDetails, cUserDetails>();
        }

        protected override void Init(out cToolStripItems data)
        {
            data = this;
            IZydeskForm zydeskForm = this.GetArgument<IZydeskForm>();
            userDetails = this.GetArgument<UserDetails>();
            LicenseModuleMapProvider license = this.GetArgument<LicenseModuleMapProvider>();
            // Each flag tests one license module; the registration rules below combine them.
            bool licence_hasTime = license.HasModule(FeatureModule.Time_Target);
            bool licence_hasOperator = license.HasModule(FeatureModule.Operator_Target);
            bool licence_hasContactCenter = license.HasModule(FeatureModule.ContactCenter_Target);
            bool licence_hasServiceCenter = license.HasModule(FeatureModule.ServiceCenter_Target);
            bool licence_hasSoftphone = license.HasModule(FeatureModule.Operator_Softphone);
            var langconfig = this.GetArgument<LanguageConfig>();
            timePreferences = this.GetArgument<TimeCustomization>();

            Features.File.ToolStripItems.Print print = this.GetArgument<Features.File.ToolStripItems.Print>();
            Features.File.ToolStripItems.PrintPreview printPreview = this.GetArgument<Features.File.ToolStripItems.PrintPreview>();
            // Exit is built locally rather than required as a component, so this instance is
            // passed only to the menu.
            Features.File.ToolStripItems.Exit exit = new ToolStripItems.Exit("file_exit", langconfig.EntryString(LanguageIdentifiers.shortcutgroup_misc), zydeskForm);

            // These captions overwrite the defaults set by the item constructors, including the
            // localized text PrintPreview already set for itself.
            exit.Text = langconfig.EntryString(LanguageIdentifiers.menu_file_exit);
            print.Text = langconfig.EntryString(LanguageIdentifiers.menu_file_print);
            printPreview.Text = langconfig.EntryString(LanguageIdentifiers.menu_file_printpreview);

            // Print and Print Preview appear with the Operator or Time module; with neither, both
            // items are still built but stay off the menu.
            if (licence_hasOperator || licence_hasTime)
            {
                zydeskForm.RegisterToolStripMenuItem(MainForm.MenuStripPath.File, print.ToToolStripMenuItem());
                zydeskForm.RegisterToolStripMenuItem(MainForm.MenuStripPath.File, printPreview.ToToolStripMenuItem());
            }

            // Exit is left off when Contact Center or Softphone is licensed. Example: a license
            // with only Time registers Print, Print Preview and Exit and none of the Service
            // Center entries.
            if (!(licence_hasContactCenter || licence_hasSoftphone))
                zydeskForm.RegisterToolStripMenuItem(MainForm.MenuStripPath.File, exit.ToToolStripMenuItem());

            // Both Service Center entries are registered at the UPPER position and call back into
            // this instance when clicked.
            if (licence_hasServiceCenter)
            {
                zydeskForm.RegisterToolStripMenuItem(MainForm.MenuStripPath.File, 
                new ExtendedToolStripMenuItem(
                        "file_time_customization"
                            , langconfig.EntryString(LanguageIdentifiers.time_preferences)
                            ,null
                            ,new System.EventHandler(this.TimePreferencesClicked),false)
                    , MainForm.MenuStripItemPosition.UPPER);

                zydeskForm.RegisterToolStripMenuItem(MainForm.MenuStripPath.File,
 new ExtendedToolStripMenuItem(
                        "file_user_details"
                            , langconfig.EntryString(LanguageIdentifiers.user_details)
                            ,null
                            ,new System.EventHandler(this.UserDetailsClicked), false)
                    , MainForm.MenuStripItemPosition.UPPER);
            }
        }

        private void TimePreferencesClicked(object sender, EventArgs args)
        {
            timePreferences.Show();
        }

        private void UserDetailsClicked(object sender, EventArgs args)
        {
            userDetails.ActivateToggle();
        }

        /// <summary>
        /// When the user details window becomes hidden, it is made dockable again and the handler
        /// removes itself, so it runs once per subscription.
        /// </summary>
        void userDetails_VisibleChanged(object sender, EventArgs e)
        {
            if(!userDetails.Visible)
            {
                userDetails.IsDockable = true;
                userDetails.VisibleChanged -= new EventHandler(userDetails_VisibleChanged);
            }
        }
    }
}
