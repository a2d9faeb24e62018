/*
 * Takes the configuration controller and language settings, but registers nothing and keeps no
 * state.
 */
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.User.Settings
{
	public class ImportDiscGroups
	{
		public ImportDiscGroups(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, LanguageConfig langconf)
		{
		}
	}
}
