/*
 * Holds a constructor that accepts the configuration controller, config entry handler and language
 * configuration but does nothing with them.
 */
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Misc;

namespace Brivevan.Cs.App.Zydesk.Config
{
	public class Global
	{
		public Global(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, MiscDbConfigEntryHandler configentryhandler, LanguageConfig langconfig)
		{
		}
	}
}
