/*
 * Builds the main form's Config data from five dependencies: the configurator controller, the
 * configuration tree structure, the user identifier, the language config and the config endpoint
 * handler. The constructor declares each one as a login-level or backend-level requirement, and
 * Init fetches each through GetArgument and passes all five to the Config constructor.
 */
using Brivevan.Cs.App.Zydesk.Features.MainForm.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Components
{
	public class cConfig : Controller.FeatureComponent<Config.Config>
	{
		public cConfig()
			: base()
		{
			this.RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, Configuration.Components.cConfiguration>();
			this.RequireLoginComponent<Configuration.ConfigurationStructure, Configuration.Components.cConfigurationStructure>();
			this.RequireBackendComponent<ZydeskUserIdentifier, Zydesk.Components.cZydeskUserIdentifier>();
			this.RequireBackendComponent<Language.Config.LanguageConfig, Language.Components.cLanguageConfig>();
			this.RequireLoginComponent<ConfigEndpointHandler<ConfigEndpoint>, Configuration.Components.cConfigEndpointHandler>();
		}

		protected override void Init(out Config.Config data)
		{
			var langconf = GetArgument<Language.Config.LanguageConfig>();
			var confstruc = GetArgument<Configuration.ConfigurationStructure>();
			var configuration = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
			var zuserIdent = GetArgument<ZydeskUserIdentifier>();
			var configEndpointHandler = GetArgument<ConfigEndpointHandler<ConfigEndpoint>>();

			// The order of the arguments has to match the Config constructor: configurator,
			// structure, user identifier, language, then endpoint handler.
			data = new Brivevan.Cs.App.Zydesk.Features.MainForm.Config.Config(configuration, confstruc, zuserIdent, langconf, configEndpointHandler);
		}
	}
}
