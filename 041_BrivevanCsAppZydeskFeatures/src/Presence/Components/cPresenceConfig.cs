/*
 * Builds the presence configuration from the configuration controller, the configuration structure
 * and the language settings. Its PresenceNode is the parent node that cPresenceAggregatorConfig
 * uses for its own settings.
 */
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
    public class cPresenceConfig : FeatureComponent<Config.PresenceConfig>
	{
		/// <summary>
		/// Calls the parameterless base constructor, whereas the other presence components in this
		/// namespace pass FeatureLicense.Time.
		/// </summary>
		public cPresenceConfig()
		{
			RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, Features.Configuration.Components.cConfiguration>();
			RequireLoginComponent<ConfigurationStructure, Configuration.Components.cConfigurationStructure>();
			RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
		}

		protected override void Init(out Config.PresenceConfig data)
		{
			LanguageConfig langconf = GetArgument<LanguageConfig>();
			ConfigurationStructure structure = GetArgument<ConfigurationStructure>();
			ConfiguratorController<ConfigEndpoint, ConfigIDs> controller = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();

			// The resulting PresenceConfig supplies the PresenceNode that
			// cPresenceAggregatorConfig reads.
			data = new Config.PresenceConfig(controller, structure, langconf);
		}
	}
}
