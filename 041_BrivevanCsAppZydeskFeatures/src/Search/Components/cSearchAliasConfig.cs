/*
 * Fills the SearchAliasManager with alias symbols and searchable field labels. It then wraps the
 * manager, the configurator controller and the language configuration into a SearchAliasConfig.
 * Init stores the language config and the manager in fields first, because InitAliases and
 * InitFields read those fields. The manager is filled before SearchAliasConfig is built, so the
 * config receives it already populated.
 */
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Ini;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.EventIntent;
using Brivevan.Cs.App.Zydesk.Features.EventIntent.Config;
using Brivevan.Cs.App.Zydesk.Features.Search.Config;


using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.ZyCrypt;
using Brivevan.Cs.Mod.Calendar;

namespace Brivevan.Cs.App.Zydesk.Features.Search.Components
{
    public class cSearchAliasConfig : FeatureComponent<SearchAliasConfig>
    {
		/// <summary>
		/// Set in Init before InitAliases and InitFields run; both methods call it.
		/// </summary>
		private SearchAliasManager searchaliasmanager;
		/// <summary>
		/// Supplies the localized field labels that InitFields reads.
		/// </summary>
		private Language.Config.LanguageConfig langconf;

        public cSearchAliasConfig() : base(FeatureLicense.Time)
        {
            RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();

            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>,
                Configuration.Components.cConfiguration>();

			RequireFeatureComponent<SearchAliasManager, cSearchAliasManager>();
			RequireFeatureComponent<SearchConfig, cSearchConfig>();
        }

        /// <summary>
        /// Changing this order would make InitAliases or InitFields dereference null fields, since
        /// they run on the stored fields.
        /// </summary>
        protected override void Init(out SearchAliasConfig data)
        {
			ConfiguratorController<ConfigEndpoint, ConfigIDs> c = GetArgument<Lib.Configuration.ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
			langconf = GetArgument<LanguageConfig>();
			searchaliasmanager = GetArgument<SearchAliasManager>();
			
			InitAliases();
			InitFields(); 
			
			data = new SearchAliasConfig(c, searchaliasmanager, langconf);	
		}
		
		/// <summary>
		/// Indices come from post-increment starting at 0, so "#" gets 0, "%" gets 1 and "." gets
		/// 6, seven aliases in total. Inserting a line shifts the index of every alias after it.
		/// </summary>
		private void InitAliases()
		{
			int i = 0;
			searchaliasmanager.AddAlias(i++, "#");
			searchaliasmanager.AddAlias(i++, "%");
			searchaliasmanager.AddAlias(i++, "¤");
			searchaliasmanager.AddAlias(i++, "*");
			searchaliasmanager.AddAlias(i++, "&");
			searchaliasmanager.AddAlias(i++, ",");
			searchaliasmanager.AddAlias(i++, ".");
		}
		
		/// <summary>
		/// Each field id is a fixed literal, not taken from call order, so the ids stay the same if
		/// these lines are reordered. The labels are resolved through langconf when this runs, so
		/// they use the language loaded at Init time.
		/// </summary>
		private void InitFields()
		{
            searchaliasmanager.AddField(1, langconf.EntryString(LanguageIdentifiers.user_details_directory_displayname));
            searchaliasmanager.AddField(9, langconf.EntryString(LanguageIdentifiers.user_details_directory_alias));
			searchaliasmanager.AddField(2, langconf.EntryString(LanguageIdentifiers.user_details_name));
            searchaliasmanager.AddField(3, langconf.EntryString(LanguageIdentifiers.search_options_surname));
            searchaliasmanager.AddField(10, langconf.EntryString(LanguageIdentifiers.user_details_contacti_smtpaddress));
            searchaliasmanager.AddField(11, langconf.EntryString(LanguageIdentifiers.search_options_groups));
            searchaliasmanager.AddField(19, langconf.EntryString(LanguageIdentifiers.search_options_phonenumber));
            searchaliasmanager.AddField(6, langconf.EntryString(LanguageIdentifiers.user_details_contactii_department));
            searchaliasmanager.AddField(20, langconf.EntryString(LanguageIdentifiers.user_details_contactii_stateprovince));
            searchaliasmanager.AddField(7, langconf.EntryString(LanguageIdentifiers.user_details_contactii_country));
            searchaliasmanager.AddField(8, langconf.EntryString(LanguageIdentifiers.user_details_contactii_city));
            searchaliasmanager.AddField(13, langconf.EntryString(LanguageIdentifiers.search_options_subject));
            searchaliasmanager.AddField(12, langconf.EntryString(LanguageIdentifiers.search_options_userkeywords));
            searchaliasmanager.AddField(15, langconf.EntryString(LanguageIdentifiers.user_details_contacti_office));
            searchaliasmanager.AddField(16, langconf.EntryString(LanguageIdentifiers.user_details_personalinformation_company));
            searchaliasmanager.AddField(17, langconf.EntryString(LanguageIdentifiers.user_details_personalinformation_title));
            searchaliasmanager.AddField(21, langconf.EntryString(LanguageIdentifiers.user_details_contactii_streetaddress));
		}
	}
}
