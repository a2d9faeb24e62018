/*
 * Builds the configuration for presence aggregation. It collects the configuration controller, the
 * configuration structure, the language settings, the endpoint handler and the licence map,
 * together with the presence tree node from PresenceConfig. All of these are passed to a
 * PresenceAggregatorConfig. That object's UseMobile flag is what the mobile presence column reads
 * at Init and on each Apply, to decide whether it joins the aggregator.
 */
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
	public class cPresenceAggregatorConfig : FeatureComponent<Config.PresenceAggregatorConfig>
	{
		public cPresenceAggregatorConfig()
			: base(FeatureLicense.Time)
		{
			RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, Features.Configuration.Components.cConfiguration>();
			RequireLoginComponent<ConfigurationStructure, Configuration.Components.cConfigurationStructure>();
			RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
			RequireLoginComponent<ConfigEndpointHandler<ConfigEndpoint>, Brivevan.Cs.App.Zydesk.Features.Configuration.Components.cConfigEndpointHandler>();
			RequireBackendComponent<License.LicenseModuleMapProvider, License.Components.cLicenseModuleMapProvider>();
			// Requires PresenceConfig because its PresenceNode is the parent node for the
			// aggregation settings.
			RequireFeatureComponent<Config.PresenceConfig, cPresenceConfig>();
		}

		protected override void Init(out Config.PresenceAggregatorConfig data)
		{
			LanguageConfig langconf = GetArgument<LanguageConfig>();
			ConfigurationStructure configStructure = GetArgument<Configuration.ConfigurationStructure>();
			ConfiguratorController<ConfigEndpoint, ConfigIDs> configuratorController = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
			ConfigEndpointHandler<ConfigEndpoint> receiver = GetArgument<ConfigEndpointHandler<ConfigEndpoint>>();
			License.LicenseModuleMapProvider licProv = GetArgument<License.LicenseModuleMapProvider>();
			// The aggregation settings are placed under the presence node that PresenceConfig
			// created.
			TreeNode upperNode = GetArgument<Config.PresenceConfig>().PresenceNode;

			// The licence map is passed in along with the configuration objects.
			data = new Config.PresenceAggregatorConfig(configuratorController, configStructure, langconf, receiver, licProv, upperNode);
		}
	}
}
