/*
 * Holds the license administration settings: the services used by the profile, user account and
 * module editor forms, plus the list of license restrictions that other components add. The
 * constructor creates buttons for editing modules, user accounts and profiles, and registers the
 * profiles button with the configurator at license_profiles. Clicking that button first runs
 * updateModules, which loads and saves the module list built from the FeatureModule enum. It then
 * opens the profile editor with the collected restrictions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Configuration;
using static Brivevan.Cs.Lib.Data.Log;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.WpfControls;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.License.Config
{
	public class LicenseConfig
	{
		/// <summary>
		/// Called by components such as cTargetModuleRestrictions during their Init. Restrictions
		/// only accumulate; none are ever removed.
		/// </summary>
		public void AddLicenseRestriction(LicenseRestriction restriction)
		{
			licenseRestrictions.Add(restriction);
		}

		private List<LicenseRestriction> licenseRestrictions = new List<LicenseRestriction>();

		private MsSqlHandler sqlhandler;
		private ZydeskUserIdentifier zydeskuseridentifier;
		private ZydeskUserHandler zydeskuserhandler;
		private UserProvider userprovider;
		private LayoutHandler layouthandler;

		private LanguageConfig langconf;

        public LicenseConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, MsSqlHandler sqlhandler, GroupProvider groupprovider, ZydeskUserIdentifier zydeskuseridentifier, ZydeskUserHandler zydeskuserhandler, UserProvider userprovider, LayoutHandler layouthandler, LanguageConfig langconf)
		{
			this.sqlhandler = sqlhandler;

			this.zydeskuserhandler = zydeskuserhandler;
			this.zydeskuseridentifier = zydeskuseridentifier;
			this.userprovider = userprovider;
			this.layouthandler = layouthandler;

			this.langconf = langconf;
            
            Button button = new Button();
            button.Text = "Edit License Modules";
            button.Click += new EventHandler(modules_Click);

            Button accounts = new Button();
			// The captions of these two buttons come from the language config, so they follow the
			// selected language.
			accounts.Text = langconf.EntryString(LanguageIdentifiers.settings_administration_license_useraccounts_edit_user_accounts);
			accounts.Click += new EventHandler(zydeskusers_Click);

			Button profiles = new Button();
			profiles.Text = langconf.EntryString(LanguageIdentifiers.settings_administration_license_profiles_edit_profiles);
			profiles.Click += new EventHandler(profiles_Click);

            // The profiles button is wrapped as an empty-control terminal and registered at the
            // license_profiles endpoint.
            configuration.RegisterTerminal(ConfigEndpoint.license_profiles, new FormTerminals<ConfigEndpoint>.EmptyControl<Button>(ConfigEndpoint.license_profiles, profiles));
        }

		private void profiles_Click(object sender, EventArgs e)
		{
            // Runs the module load-and-save step before the editor opens. The same method is also
            // passed to the form as its UpdateModules callback.
            updateModules();

			ProfileEditorForm profileform = new ProfileEditorForm();
			profileform.Text = langconf.EntryString(LanguageIdentifiers.settings_administration_license_profiles_edit_profiles);
            profileform.LicenseRestrictions = licenseRestrictions;			
			// The last argument is true only when the active Zydesk user's authentication level is
			// MsSql.
			profileform.Init(layouthandler, new ProfileHandler(sqlhandler), sqlhandler, new ProfileLicenseModuleEditorForm.UpdateModules(updateModules) , zydeskuseridentifier.ZydeskUser.ActiveAuthLevel == AuthLevel.MsSql);
			profileform.ShowDialog();
		}

		private void zydeskusers_Click(object sender, EventArgs e)
		{
			ZydeskUserAdminForm zydeskadmin = new ZydeskUserAdminForm();
			zydeskadmin.Text = langconf.EntryString(LanguageIdentifiers.settings_administration_license_useraccounts_edit_user_accounts);
			zydeskadmin.Init(zydeskuserhandler, userprovider);
			zydeskadmin.ShowDialog();
		}
        
		private void modules_Click(object sender, EventArgs e)
		{

            List<LicenseModule> list = new List<LicenseModule>();
            foreach (string name in Enum.GetNames(typeof(FeatureModule)))
            {
                // The type is the text before the first underscore. For example, CallAction_All
                // produces the string "CallAction_All,CallAction" for FromStringRepresentation.
                string type = name.Substring(0, name.IndexOf("_"));
                list.Add(LicenseModule.FromStringRepresentation(string.Format("{0},{1}", name, type)));
            }

			// The editor receives every FeatureModule entry, not just the target ones.
			LicenseModulesEditorForm form = new LicenseModulesEditorForm(sqlhandler, list.ToArray());
			form.ShowDialog();
		}

        /// <summary>
        /// Builds the same name,type list as modules_Click but never shows the form. It uses the
        /// form only to call LoadModules and then save that result back with SaveModules.
        /// </summary>
        private void updateModules()
        {
            List<LicenseModule> list = new List<LicenseModule>();
            foreach (string name in Enum.GetNames(typeof(FeatureModule)))
            {
                string type = name.Substring(0, name.IndexOf("_"));
                list.Add(LicenseModule.FromStringRepresentation(string.Format("{0},{1}", name, type)));
            }

            LicenseModulesEditorForm form = new LicenseModulesEditorForm(sqlhandler, list.ToArray());
            
            var updatedList = form.LoadModules();

            form.SaveModules(updatedList);
        }
	}
}
