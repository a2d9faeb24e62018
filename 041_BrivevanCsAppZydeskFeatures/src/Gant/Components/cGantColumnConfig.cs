/*
 * Builds the GantConfig object for the gantt. Init resolves the configurator, configuration
 * structure, current user identifier, language config, endpoint handler and gantt, and passes them
 * all to the GantConfig constructor, which becomes the component's data. The constructor declares
 * these dependencies as login, backend or feature components, and Init relies on each of them
 * being resolvable.
 */
using System.Windows.Forms;

using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Gant.Config;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Gant.Components
{
	using Brivevan.Cs.Mod.User;

	public class cGantColumnConfig: FeatureComponent<GantConfig>
	{
		protected override void Init(out GantConfig data)
		{
			LanguageConfig lauguageConfig = GetArgument<LanguageConfig>();
			ConfigurationStructure configurationStructure = GetArgument<ConfigurationStructure>();
			ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
			ZydeskUserIdentifier currentZydeskUserIdentifier = GetArgument<ZydeskUserIdentifier>();
			ConfigEndpointHandler<ConfigEndpoint> configEndpointHandler = GetArgument<ConfigEndpointHandler<ConfigEndpoint>>();
			// The gantt is also kept in a field, although in this class it is only read again when
			// it is passed to GantConfig.
			gant = GetArgument<IGant<User>>();
			// The arguments are passed in a fixed order that must match the GantConfig
			// constructor's parameter list.
			data = new GantConfig(configurator, configurationStructure, currentZydeskUserIdentifier, lauguageConfig, configEndpointHandler, gant);
		}

		IGant<User> gant;

		public cGantColumnConfig():
			base
			(
				FeatureLicense.Time
			)
		{
			this.RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
			this.RequireLoginComponent<ConfigurationStructure, cConfigurationStructure>();
			this.RequireBackendComponent<ZydeskUserIdentifier, Zydesk.Components.cZydeskUserIdentifier>();
			this.RequireBackendComponent<LanguageConfig, cLanguageConfig>();
			this.RequireLoginComponent<ConfigEndpointHandler<ConfigEndpoint>, cConfigEndpointHandler>();
			this.RequireFeatureComponent<IGant<User>, cGant>();
		}
	}
}
