/*
 * Builds the SearchConfig from the ini data, the configuration structure, the language
 * configuration and the configurator controller. The constructor declares these through three
 * requirement kinds (pre, login and backend), and Init passes them on to SearchConfig.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Ini;

using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Search.Config;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.Search.Components
{
	/// <summary>
	/// Factoryclass for the search configuration.
	/// </summary>
	public class cSearchConfig : FeatureComponent<SearchConfig>
	{
		/// <summary>
		/// IniData is declared as a pre-component, the configurator and structure as login
		/// components, and the language config as a backend component.
		/// </summary>
		public cSearchConfig() : base(FeatureLicense.Time)
		{
			RequirePreComponent<IniData, Ini.Components.cIniData>();
	
			RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, Configuration.Components.cConfiguration>();
			RequireLoginComponent<ConfigurationStructure, Configuration.Components.cConfigurationStructure>();
			RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
		}
		
		/// <summary>
		/// The arguments reach SearchConfig as configurator, structure, language config and ini, in
		/// the order its constructor expects.
		/// </summary>
		protected override void Init (out SearchConfig data)
		{
			IniData ini = GetArgument<IniData>();
			ConfigurationStructure cs = GetArgument<ConfigurationStructure>();
			LanguageConfig langconf = GetArgument<LanguageConfig>();
			ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();


            data = new SearchConfig(configurator, cs, langconf, ini);
		}
	}
}
